using UnityEngine;

public class CallLoseScreen : MonoBehaviour
{
	static Animator anim;

	void Awake()
    {
		// Stored in a static field so the static LoseScene can reach this screen's Animator.
		anim = GetComponent<Animator> ();
	}
	public static void LoseScene()
    {
		// The trigger name must match the Animator controller's parameter; setting it again is harmless.
		anim.SetTrigger ("LoseScene");
	}
}
