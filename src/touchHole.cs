/*
 * Handles reaching the hole: any 2D collider entering this trigger is destroyed and the level
 * counts as won. Win unlocks the next level, saves the best rounded time per level, pauses the
 * game and picks a screen: beating the level's top time also unlocks a character and shows the win
 * scene, otherwise the standard completion scene. It ends by advancing configGame.numberLevel,
 * which restartGame offsets with its minus value.
 */
using UnityEngine;
using UnityEngine.UI;

public class touchHole : MonoBehaviour
{
	//vremya urovnya no nachalo urovnya
	public static float levelTime;
	//vremya po okonchaniyu urovnya
	public static float finishTime;

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    void OnTriggerEnter2D(Collider2D other)
    {
		Destroy(other.gameObject);
		Win();
	}
    void Win()
    {
        // Only winning the highest open level raises openLevel; replaying an earlier level leaves
        // it unchanged.
        if(configGame.openLevel == configGame.numberLevel)
            configGame.openLevel++;
        
        // levelTime is set by configLevels.Awake; e.g. 60 minus 22.4 left gives 37.6, stored and
        // compared as 38.
        finishTime = levelTime - configGame.leftTime;
        
        if (PlayerPrefs.HasKey("TimeLevel_" + configGame.numberLevel.ToString()))
        {
            // An equal time also overwrites; a slower time keeps the old best.
            if (Mathf.RoundToInt(finishTime) <= PlayerPrefs.GetInt("TimeLevel_" + configGame.numberLevel.ToString()))
                PlayerPrefs.SetInt("TimeLevel_" + configGame.numberLevel.ToString(), Mathf.RoundToInt(finishTime));
        }
        else
        {
            PlayerPrefs.SetInt("TimeLevel_" + configGame.numberLevel.ToString(), Mathf.RoundToInt(finishTime));
        }
        print(configGame.openLevel);
        PlayerPrefs.SetInt("CompleteLevel", configGame.openLevel);
        Time.timeScale = 0;
        // The top time already includes any extra time from a rewarded ad, because configLevels
        // adds it to both values.
        if (Mathf.RoundToInt(finishTime) <= configLevels.LevelTopTime)
        {
            // Level N unlocks key CharacterN+1, stored at arrayCharacters[N] by the same N-1
            // mapping goLevel uses.
            PlayerPrefs.SetInt("Character" + (configGame.numberLevel+1).ToString(), 1);
            configGame.arrayCharacters[configGame.numberLevel] = 1;
            GetWinTime.GetTime(GameFunction.formatTime(Mathf.RoundToInt(finishTime)));
            getwintime1.GetTime(GameFunction.formatTime(Mathf.RoundToInt(finishTime)));
            GetTopTimeLevel.GetTime(GameFunction.formatTime(Mathf.RoundToInt(configLevels.LevelTopTime)));
            getwintimetop1.GetTime(GameFunction.formatTime(Mathf.RoundToInt(configLevels.LevelTopTime)));   
            Destroy(GameObject.Find("player"));
            CallWinScreen.WinScene();
        }
        else
        {
            GetWinTime.GetTime(GameFunction.formatTime(Mathf.RoundToInt(finishTime)));
            getwintime1.GetTime(GameFunction.formatTime(Mathf.RoundToInt(finishTime)));
            GetTopTimeLevel.GetTime(GameFunction.formatTime(Mathf.RoundToInt(configLevels.LevelTopTime)));
            getwintimetop1.GetTime(GameFunction.formatTime(Mathf.RoundToInt(configLevels.LevelTopTime)));
            CallCompleteLevelScene.WinSceneStandart();
            
        }
        // Advanced only after saving, so every key above uses the level just played.
        configGame.numberLevel++;
    }
}
