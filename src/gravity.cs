using UnityEngine;

public class gravity : MonoBehaviour {
	void Start ()
    {
	}
	// Update is called once per frame
	void Update ()
    {
		// The world gravity vector is this object's position, so moving or rotating its parent
		// steers the ball.
		Physics2D.gravity = new Vector2 (transform.position.x, transform.position.y);
	}
}
