/*
 * Styles a level button from configGame.openLevel: later levels get a non-interactable toggle, the
 * open level's completed mark turns fully transparent (alpha 0), and earlier levels stay
 * interactable.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComletedLevel : MonoBehaviour
{
	public int numberLevel;
	public GameObject CompletedObject; 
	
	// Use this for initialization
	void Start ()
    {
		if (numberLevel > configGame.openLevel)
        {
			CompletedObject.GetComponent<Toggle> ().interactable = false;
		}
		else if (numberLevel == configGame.openLevel)
        {
			CompletedObject.GetComponent<Image> ().color = new Color (255, 255, 255, 0);
		}
		else
        {
			CompletedObject.GetComponent<Toggle> ().interactable = true;
		}
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
}
