/*
 * Menu controller that loads saved progress and starts levels. Awake initializes Unity Ads, calls
 * GameFunction.changeBg, then copies PlayerPrefs progress into the static configGame fields,
 * writing default keys on first run so later reads find them. Level buttons call StartLevel1 to
 * StartLevel21, which all go through validateUnlock; it stores the chosen number in
 * configGame.numberLevel before loading the "Level" scene, where mainLevel reads it to spawn that
 * level. The remaining public methods load the Character, MainMenu and About scenes.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class goLevel : MonoBehaviour
{
	void Awake()
    {
		Advertisement.Initialize("YOUR_ADS_GAME_ID", false);
		GameFunction.changeBg();
		allLevels();
	}	
		
    /// <summary>
    /// openLevel is the highest playable level number; a fresh save starts with level 1 open.
    /// </summary>
    public void allLevels()
    {
        if (PlayerPrefs.HasKey("CompleteLevel"))
        {
            configGame.openLevel = PlayerPrefs.GetInt("CompleteLevel");
        }
        else
        {
            PlayerPrefs.SetInt("CompleteLevel", 1);
            configGame.openLevel = PlayerPrefs.GetInt("CompleteLevel");
        }

        // The selected player and hole skins default to index 0 when nothing is saved.
        if (PlayerPrefs.HasKey("SelectedCharacter"))
        {
            configGame.numberSkinPlayer = PlayerPrefs.GetInt("SelectedCharacter");
        }
        else
        {
            PlayerPrefs.SetInt("SelectedCharacter", 0);
            configGame.numberSkinPlayer = PlayerPrefs.GetInt("SelectedCharacter");
        }

        if (PlayerPrefs.HasKey("SelectedHole"))
        {
            configGame.numberSkinHole = PlayerPrefs.GetInt("SelectedHole");
        }
        else
        {
            PlayerPrefs.SetInt("SelectedHole", 0);
            configGame.numberSkinHole = PlayerPrefs.GetInt("SelectedHole");
        }

        // Character1 and Hole1 are created unlocked (1), so one skin of each kind is available
        // from the start; every other key defaults to locked (0).
        if(!PlayerPrefs.HasKey("Character1"))
            PlayerPrefs.SetInt("Character1", 1);
        if (!PlayerPrefs.HasKey("Hole1"))
            PlayerPrefs.SetInt("Hole1", 1);
        configGame.arrayCharacters[0] = PlayerPrefs.GetInt("Character1");
        configGame.arrayHoles[0] = PlayerPrefs.GetInt("Hole1");
        
        // Key CharacterN maps to arrayCharacters[N-1], e.g. Character5 to index 4; this loop
        // covers Character2 to Character49, indices 1 to 48, matching how touchHole unlocks
        // CharacterN+1 at index N.
        for(int i = 2; i<50;i++)
        {
            if (!PlayerPrefs.HasKey("Character" + i.ToString()))
            {
                PlayerPrefs.SetInt("Character" + i.ToString(), 0);
                configGame.arrayCharacters[i-1] = 0;
                print(PlayerPrefs.GetInt("Character"+i.ToString()));
            }
            else
            {
                configGame.arrayCharacters[i-1] = PlayerPrefs.GetInt("Character" + i.ToString());
            }

        }
        // This loop starts at 1, so Hole1 is read again into index 0; keys Hole1 to Hole19 fill
        // indices 0 to 18.
        for(int i = 1; i<20;i++)
        {
            if (!PlayerPrefs.HasKey("Hole" + i.ToString()))
            {
                PlayerPrefs.SetInt("Hole" + i.ToString(), 0);
                configGame.arrayHoles[i-1] = 0;
                print(PlayerPrefs.GetInt("Hole"+i.ToString()));
            }
            else
            {
                configGame.arrayHoles[i-1] = PlayerPrefs.GetInt("Hole" + i.ToString());
            }
            
        }
        
    }
    // Use this for initialization
    void Start ()
    {
    }
    // Update is called once per frame
    void Update ()
    {
    }
    
    /// <summary>
    /// Scene loaders for UI buttons; each loads the named scene without touching saved state.
    /// </summary>
    public void GoCharacter()
    {
        Application.LoadLevel("Character");
    }
    public void GoMainMenu()
    {
        Application.LoadLevel("MainMenu");
    }
    public void GoAbout()
    {
        Application.LoadLevel("About");
    }

    /// <summary>
    /// A level above openLevel is ignored with no feedback. numberLevel must be set before the
    /// load, because the Level scene reads it in Start.
    /// </summary>
    void validateUnlock(int numberLevel)
    {
        if(configGame.openLevel >= numberLevel)
        {
            configGame.numberLevel = numberLevel;
            Application.LoadLevel("Level");
        }
    }
    //Скриты для добавления в кнопки активации уровней
    public void StartLevel1()
    {
        validateUnlock(1);
    }
    public void StartLevel2()
    {
        validateUnlock(2);
    }
    public void StartLevel3()
    {
        validateUnlock(3);
    }
    public void StartLevel4()
    {
        validateUnlock(4);
    }
    public void StartLevel5()
    {
        validateUnlock(5);
    }
    public void StartLevel6()
    {
        validateUnlock(6);
    }
    public void StartLevel7()
    {
        validateUnlock(7);
    }
    public void StartLevel8()
    {
        validateUnlock(8);
    }
    public void StartLevel9()
    {
        validateUnlock(9);
    }
    public void StartLevel10()
    {
        validateUnlock(10);
    }
    public void StartLevel11()
    {
        validateUnlock(11);
    }
    public void StartLevel12()
    {
        validateUnlock(12);
    }
    public void StartLevel13()
    {
        validateUnlock(13);
    }
    public void StartLevel14()
    {
        validateUnlock(14);
    }
    public void StartLevel15()
    {
        validateUnlock(15);
    }
    public void StartLevel16()
    {
        validateUnlock(16);
    }
    public void StartLevel17()
    {
        validateUnlock(17);
    }
    public void StartLevel18()
    {
        validateUnlock(18);
    }
    public void StartLevel19()
    {
        validateUnlock(19);
    }
    public void StartLevel20()
    {
        validateUnlock(20);
    }
    public void StartLevel21()
    {
        validateUnlock(21);
    }
}
