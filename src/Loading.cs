/*
 * On start, enables LoadingRo rotation, then loads the scene named by the LoadingLevel preference.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	
	private string currentLevel;
	
	void  Start ()
	{
		currentLevel = PlayerPrefs.GetString("LoadingLevel");
		LoadingRo.canRotate = true;
		Application.LoadLevel (currentLevel);
	}

}
