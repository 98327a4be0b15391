/*
 * Background music that survives scene loads: the first instance plays and is kept, later copies
 * are destroyed. VolumeSound toggles mute through configGame.disableSound and updates the music
 * icon.
 */
using UnityEngine;

public class sound : MonoBehaviour
{
	public static AudioSource bgSound;
	public static bool firstCopy = true;

	// Use this for initialization
	void Awake()
    {
		if(firstCopy){
			GetComponent<AudioSource>().Play();
			firstCopy = false;
		}
		else
        {
			Destroy(gameObject);
			GetComponent<AudioSource>().Stop();
		}
		if (!configGame.disableSound)
        {
			GetComponent<AudioSource>().volume = 1;
		}
		else
        {
			GetComponent<AudioSource>().volume = 0;
		}
		
		DontDestroyOnLoad (transform.gameObject);
	}

	void Start()
    {
		bgSound = gameObject.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update (){
	}
	
	/// <summary>
	/// bgSound is assigned in Start, so this must not be called before the first music object has
	/// started.
	/// </summary>
	public static void VolumeSound()
    {
		if (!configGame.disableSound)
        {
			configGame.disableSound = true;
			bgSound.volume = 0;
        }
		else
        {
			configGame.disableSound = false;
			bgSound.volume = 1;
        }
        switchSoundSprite.MusicSprite();
	}
}
