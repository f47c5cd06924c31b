using UnityEngine;

/// <summary>
/// Sits on each of the tank's four wheels and counts the wheels inside the finish zone in
/// MovingPhone.wheels, which MovingPhone reads for its parking win.
/// </summary>
public class Wheel : MonoBehaviour
{
	void  OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Finish")
		{
			MovingPhone.wheels += 1;
		}
	}
	
	void  OnTriggerExit (Collider col)
	{
		if(col.gameObject.tag == "Finish")
		{
			MovingPhone.wheels -= 1;
		}
	}
}
