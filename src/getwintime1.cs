using UnityEngine;
using UnityEngine.UI;

public class getwintime1 : MonoBehaviour
{
    static Text timePlayer;

    void Awake()
    {
        // Stored in a static field so the static GetTime can reach it, as in GetWinTime.
        timePlayer = GetComponent<Text> ();
    }
    public static void GetTime(string time)
    {
        timePlayer.text = time;
    }
}
