/*
 * Builds the Level scene for configGame.numberLevel. Awake restores normal time scale, since the
 * win and lose paths set it to 0. Start re-enables map rotation, instantiates the matching level
 * prefab and sets moveHole.direction, whose magnitude grows as levels advance. Update locks map
 * rotation once configGame.leftTime reaches 0.1 or less, the same threshold at which timeManager
 * pauses and shows the lose screen.
 */
using UnityEngine;

public class mainLevel : MonoBehaviour
{
	public GameObject player;
	public GameObject hole;
	public GameObject DirectionGravity;
	
	/// <summary>
	/// One prefab per level, picked by the switch in Start from configGame.numberLevel; only the
	/// selected one is instantiated.
	/// </summary>
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject level11;
	public GameObject level12;
	public GameObject level13;
	public GameObject level14;
	public GameObject level15;
	public GameObject level16;
	public GameObject level17;
	public GameObject level18;
	public GameObject level19;
	public GameObject level20;
	public GameObject level21;
	
	/// <summary>
	/// Tutorial overlay, activated only for level 1.
	/// </summary>
	public GameObject Tutorial;
    void Awake()
    {
			Time.timeScale = 1;
	}
	// Use this for initialization
	void Start()
    {
        // disableMoveMap is static and stays true after a timed-out level, so it has to be cleared
        // before each new level.
        configGame.disableMoveMap = false;
        // A number outside 1 to 21 matches no case: no prefab spawns and moveHole.direction keeps
        // its previous value.
        switch (configGame.numberLevel)
        {
		case 1:
			print("Уровень: " + configGame.numberLevel);
           	Instantiate(level1);
			// Levels 1 to 5 use a y of -5; the z of -3 is the same for every level.
			moveHole.direction = new Vector3(0, -5, -3);
			Tutorial.SetActive(true);
			break;
        case 2:
            Instantiate(level2);
			moveHole.direction = new Vector3(0, -5, -3);
            break;
        case 3:
            Instantiate(level3);
			moveHole.direction = new Vector3(0, -5, -3);
            break;
		case 4:
            Instantiate(level4);
			moveHole.direction = new Vector3(0, -5, -3);
            break;
		case 5:
            Instantiate(level5);
			moveHole.direction = new Vector3(0, -5, -3);
            break;
		case 6:
            Instantiate(level6);
			// From level 6 the y component steps to -6, then -6.8 at level 10, -7.5 at 12, -10.5
			// at 16, -11.5 at 18 and -13.5 at 20.
			moveHole.direction = new Vector3(0, -6, -3);
            break;
		case 7:
            Instantiate(level7);
			moveHole.direction = new Vector3(0, -6, -3);
            break;
		case 8:
            Instantiate(level8);
			moveHole.direction = new Vector3(0, -6, -3);
            break;
		case 9:
            Instantiate(level9);
			moveHole.direction = new Vector3(0, -6, -3);
            break;
		case 10:
            Instantiate(level10);
			moveHole.direction = new Vector3(0, -6.8f, -3);
            break;
		case 11:
            Instantiate(level11);
			moveHole.direction = new Vector3(0, -6.8f, -3);
            break;
		case 12:
            Instantiate(level12);
			moveHole.direction = new Vector3(0, -7.5f, -3);
            break;
		case 13:
            Instantiate(level13);
			moveHole.direction = new Vector3(0, -7.5f, -3);
            break;
		case 14:
            Instantiate(level14);
			moveHole.direction = new Vector3(0, -7.5f, -3);
            break;
		case 15:
            Instantiate(level15);
			moveHole.direction = new Vector3(0, -7.5f, -3);
            break;
		case 16:
            Instantiate(level16);
			moveHole.direction = new Vector3(0, -10.5f, -3);
            break;
		case 17:
            Instantiate(level17);
			moveHole.direction = new Vector3(0, -10.5f, -3);
            break;
		case 18:
            Instantiate(level18);
			moveHole.direction = new Vector3(0, -11.5f, -3);
            break;
		case 19:
            Instantiate(level19);
			moveHole.direction = new Vector3(0, -11.5f, -3);
            break;
		case 20:
            Instantiate(level20);
			moveHole.direction = new Vector3(0, -13.5f, -3);
            break;
		case 21:
            Instantiate(level21);
			moveHole.direction = new Vector3(0, -13.5f, -3);
            break;
		}
	}
	// Update is called once per frame
	void Update ()
    {
		// Compared against 0.1 rather than 0 because timeManager stops decreasing leftTime once it
		// is no longer above 0.1, so it may never reach 0.
		if (configGame.leftTime <= 0.1)
        {
			configGame.disableMoveMap = true;
        }
	}
	
}
