using UnityEngine;
using UnityEngine.UI;

public class SlideToLevels : MonoBehaviour
{
	private Animator anim;
	void Awake()
    {
		anim = GetComponent<Animator> ();
	}
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	public void SlideLevels()
    {
		// The trigger names must match the Animator controller's parameters.
		anim.SetTrigger ("GoToLevels");
	}
	public void SlideMainMenu()
    {
		anim.SetTrigger ("GoToMainMenu");
	}
}
