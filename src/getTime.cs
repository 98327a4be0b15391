using UnityEngine;
using UnityEngine.UI;

public class getTime : MonoBehaviour
{
	public int numberLevel;
	
	Text text;

	void Awake()
    {
		text = GetComponent<Text> ();
	}

	// Use this for initialization
	void Start ()
    {
		// Shows the stored best time in whole seconds, or zeros if the level was never beaten.
		if (PlayerPrefs.HasKey("TimeLevel_"+numberLevel.ToString()))
        {
			text.text = GameFunction.formatTime(PlayerPrefs.GetInt("TimeLevel_"+numberLevel.ToString()));
		}
		else
        {
			text.text = "00:00";
		}
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
}
