using UnityEngine;

public class LoadingRo : MonoBehaviour
{
	/// <summary>
	/// Static so other scripts can start the spin. It turns about one degree per second.
	/// </summary>
	public static bool canRotate=false;
	// Update is called once per frame
	void Update ()
	{
		if(canRotate)
		{
			transform.Rotate(Vector3.right*Time.deltaTime);
		}
	}
}
