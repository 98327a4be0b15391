/*
 * Restart button: subtracts minus from configGame.numberLevel, which touchHole advances after a
 * win, reloads Level, and counts restarts so an ad plays after several, its callback resetting the
 * count.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class restartGame : MonoBehaviour
{
	public int minus;
	private int count;
	
	void Awake()
    {
		Advertisement.Initialize("YOUR_ADS_GAME_ID", false);
	}
	
	public void restart()
    {
		configGame.numberLevel -= minus;
		Application.LoadLevel("Level");
		Time.timeScale = 1;
		configGame.countRestart++;
		if (configGame.countRestart++ >= 5)
        {
			ShowOptions options = new ShowOptions();
			options.resultCallback = result => {
					configGame.countRestart = 0;
					};
			Advertisement.Show(null, options);
		}
	}
}
