using UnityEngine;
using UnityEngine.UI;

public class GetWinTime : MonoBehaviour
{
    static Text timePlayer;

    void Awake()
    {
        // Stored in a static field so the static GetTime can reach it; the last Text to wake wins.
        timePlayer = GetComponent<Text> ();
    }

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
    }
    public static void GetTime(string time)
    {
        timePlayer.text = time;
    }

}
