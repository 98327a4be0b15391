/*
 * From level 12 on, moves this object onto the "player" object's x and y each frame while keeping
 * its own z; the huge speed makes Lerp snap there at once.
 */
using UnityEngine;

public class lookPlayer : MonoBehaviour
{
	private Transform target;
	
	private float trackSpeed = 1000000;
	// Use this for initialization
	
	void Start() 
	{
		if (configGame.numberLevel >= 12)
        {
			target = GameObject.Find("player").transform;
		}
	}
	// Update is called once per frame
	void Update ()
    {
		if (target)
        {
			Vector3 targetPos = transform.position;
			targetPos.x = target.position.x;
			targetPos.y = target.position.y;
			transform.position = Vector3.Lerp(transform.position, targetPos, trackSpeed * Time.deltaTime);
		}
	}
}
