public class GameFunction
{
	// Number of menu backgrounds that changeBg cycles through.
	const int countBg = 3;

	// Seconds as minutes and seconds, for example 75 gives "01:15".
	public static string formatTime(int seconds)
	{
		return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
	}

	// Each visit to the menu moves on to the next background, after the last back to the first.
	public static void changeBg()
	{
		configGame.numberBg = (configGame.numberBg + 1) % countBg;
	}
}
