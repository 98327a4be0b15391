/*
 * Music toggle icon: Start caches sprites[0] as on and sprites[1] as off in statics so
 * sound.VolumeSound can call MusicSprite to match configGame.disableSound; Start must run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class switchSoundSprite : MonoBehaviour
{
    public Sprite[] sprites = new Sprite[0];

	public static Sprite musicOn;
	public static Sprite musicOff;
	public static Image spriteMusic;
	
	// Use this for initialization
	void Start ()
    {
        musicOn = sprites[0];
        musicOff = sprites[1];
        spriteMusic = GetComponent<Image> ();
		spriteMusic.sprite = musicOn;
        MusicSprite();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void MusicSprite()
    {
		if (!configGame.disableSound)
        {
			spriteMusic.sprite = musicOn;
		}
		else {
			spriteMusic.sprite = musicOff;
		}
	}
}
