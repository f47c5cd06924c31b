/*
 * When an object named "player" collides, it marks the shared MovingPhone state as failed, spawns
 * exp here and destroys itself.
 */
using UnityEngine;

public class Exp : MonoBehaviour
{
	
	public GameObject exp;
	
	void  OnCollisionEnter ( Collision col  )
	{
		if(col.gameObject.name == "player")
        {
			MovingPhone.fail = true;
			MovingPhone.win = false;
			MovingPhone.areMoving = false;
	        Instantiate(exp, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
	}
	
}
