using UnityEngine;

public class configLevels : MonoBehaviour
{
	//Время на момент начала уровня
	public float timeLevel;
	//Топ время уровня 
	public float topTime;
	
	//Переменая для трансляции топ-время в маленькое окно
	public static float LevelTopTime;
	
	void Awake()
    {
		// Bonus time from a watched ad is added to both the level clock and the target time.
		timeLevel = timeLevel + configGame.extraTime;
		topTime = topTime + configGame.extraTime;
		LevelTopTime = topTime;
		// The countdown and the win timer both start from the same adjusted value.
		configGame.leftTime = timeLevel;
		touchHole.levelTime = timeLevel;
		// Reset so the bonus applies to one level load only.
		configGame.extraTime = 0;
	}

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
