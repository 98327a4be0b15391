using UnityEngine;

public class CallCompleteLevelScene : MonoBehaviour
{
	static Animator anim;

	void Awake()
    {
		// Stored in a static field so the static WinSceneStandart can reach this screen's Animator.
		anim = GetComponent<Animator> ();
	}
	public static void WinSceneStandart()
    {
		// The trigger name must match the Animator controller's parameter; setting it again is harmless.
		anim.SetTrigger ("WinSceneStandart");
	}
}
