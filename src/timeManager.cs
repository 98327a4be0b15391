/*
 * Counts configGame.leftTime down each frame and shows it rounded to whole seconds (12.6 shows as
 * 13); at 0.1 or less it pauses and shows the lose screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class timeManager: MonoBehaviour
{
	int secondsLeft;
	Text text;

	void Awake()
   	{
		text = GetComponent<Text>();
	}

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(configGame.leftTime > 0.1)
        {
			configGame.leftTime -= Time.deltaTime;
			secondsLeft = Mathf.RoundToInt(configGame.leftTime);
			text.text = GameFunction.formatTime(secondsLeft);
		}
		else
        {
			Time.timeScale = 0;
			CallLoseScreen.LoseScene();
		}
	}
}
