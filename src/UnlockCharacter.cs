using UnityEngine;
using UnityEngine.UI;

public class UnlockCharacter : MonoBehaviour
{
	public int numberLevel;

	// Use this for initialization
	void Start ()
    {
		// numberLevel here is an index into arrayCharacters. A locked entry hides the image.
		if (configGame.arrayCharacters[numberLevel] == 0)
        {
			gameObject.GetComponent<Image>().color = new Color(255,255,255,0);
		}
	}
	// Update is called once per frame
	void Update ()
    {

	}
}
