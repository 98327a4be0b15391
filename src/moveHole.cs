using UnityEngine;

public class moveHole : MonoBehaviour
{
	// The hole's position, set by mainLevel for each level before the hole starts.
	public static Vector3 direction;

	// Use this for initialization
	void Start ()
    {
		transform.position = direction;
	}
}
