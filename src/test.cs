/*
 * Rewarded video button, shown only while an ad is ready; when the ad ends, any result grants two
 * extra seconds, which configLevels adds on Awake, and reloads Level.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class test : MonoBehaviour
{
	public GameObject button;
	
	void Awake()
    {
		Advertisement.Initialize("YOUR_ADS_GAME_ID", false);
	}
	void Start()
    {
	}
	// Update is called once per frame
	void Update()
	{
		if(!Advertisement.isReady(null))
				button.SetActive(false);
			else
				button.SetActive(true);
	}
	
	public void video()
    {
		if (Advertisement.isReady(null))
        {
			ShowOptions options = new ShowOptions ();
			options.resultCallback = result =>
            {
				configGame.extraTime = 2;
				Application.LoadLevel("Level");
				Time.timeScale = 1;
			};
			Advertisement.Show (null, options);
		}
	}
}
