/*
 * Rotates the map around direction while left or right is held, by arrow key or a touch on that
 * half of the screen; touches in the top 70 pixels are ignored.
 */
using UnityEngine;

public class moveMap : MonoBehaviour
{
	public float speed;
	public Vector3 direction;

	void Start()
    {
		// Speed is boosted once at start: times 1.2 up to level 13 (100 becomes 120), times 1.1
		// for 14 to 21, unchanged above.
		if (configGame.numberLevel <= 13)
        {
			speed = speed * 1.2f;
        }
		else if (configGame.numberLevel <= 21)
        {
			speed = speed*1.1f;
        }
	}
	// Update is called once per frame
	void Update ()
    {
		if(!configGame.disableMoveMap){
		if(Input.GetKey(KeyCode.LeftArrow) || (Input.touchCount > 0 && Input.GetTouch(0).position.x < Screen.width/2 && Input.GetTouch(0).position.y < Screen.height - 70))
        {
		transform.Rotate(-speed*direction*Time.deltaTime);
			}
		if(Input.GetKey(KeyCode.RightArrow)||(Input.touchCount > 0 && Input.GetTouch(0).position.x > Screen.width/2 && Input.GetTouch(0).position.y < Screen.height - 70))
			{
		transform.Rotate(speed*direction*Time.deltaTime);
			}
        }
		if (Input.GetKey(KeyCode.Escape))
        {
			Time.timeScale = 1;
			Application.LoadLevel(0);
		}
	}
}
