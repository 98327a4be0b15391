using UnityEngine;

public class CallWinScreen : MonoBehaviour
{
	static Animator anim;

	void Awake()
    {
		// Stored in a static field so the static WinScene can reach this screen's Animator.
		anim = GetComponent<Animator> ();
	}
	public static void WinScene()
    {
		// The trigger name must match the Animator controller's parameter; setting it again is harmless.
		anim.SetTrigger ("WinScene");
	}
}
