using UnityEngine;

public class configGame : MonoBehaviour
{
	//Номер уровня
	public static int numberLevel ;
	//Минимальный открытый уровень
	public static int openLevel;
	// Время урока
	public static float leftTime;
	//Дополнительное время, при получении на прерамой клама
	public static float extraTime;
	
	//Номер скина игрока
	public static int numberSkinPlayer;
	//Номер сина дыры
	public static int numberSkinHole;

	//Номер карусели
	public static int numberBg;
	//Отключение движение карты
	public static bool disableMoveMap = false;
	//Открытые персонажи
	public static int[] arrayCharacters = new int[51];
	/// <summary>
	/// The sizes must exceed the highest index written: 48 for characters, through numberLevel up
	/// to 21, and 18 for holes.
	/// </summary>
	public static int[] arrayHoles = new int[21];
	//Отключить музыку и звуки
	public static bool disableSound = false;
	
	/// <summary>
	/// Increased by restartGame and cleared when the restart ad finishes.
	/// </summary>
	public static int countRestart = 0; 

}
