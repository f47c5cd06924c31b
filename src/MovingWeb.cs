/*
 * A keyboard-and-mouse version of the vehicle controller. Here the pause state and time are
 * per-instance fields, and a trigger tagged Finish is how the round is won. Update moves the
 * vehicle first, then runs CameraChange, Moving, MenuGUI, Pause, Timer and the coasting step. win
 * and fail are static, while areMoving is private, so only this script's triggers and timer end
 * the round.
 */
using UnityEngine;

public class MovingWeb : MonoBehaviour
{
	public int gearShift = 1;
	public int whichCamera = 1;
	public float tankSpeed;
	public bool isPressed; 
	
	private bool areMoving = true;
	
	public GameObject cameraBack;
	public GameObject cameraAbove;
	public GameObject cameraFront;
	public GUITexture pause;
	
	public static bool win = false;
	public static bool fail;
	private int currentLevel;
	private int nextLevel;
	
	public int pauseNumbers =1;
	public bool isPaused;
	
	public GameObject winGUI;
	public GameObject failGUI;
	
    public GUIText timer;
	
	/// <summary>
	/// Set from outside this script. Timer fails the round once it drops below 1, so a display of
	/// "1" is the last one shown.
	/// </summary>
	public float time;
	
	void Update () 
	{
        
        currentLevel = Application.loadedLevel;
		nextLevel = Application.loadedLevel + 1;
				
		// Moving happens before input is read, so speed changes from this frame and zeroing by
		// MenuGUI or Pause take effect on the next frame.
		transform.Translate(Vector3.forward* tankSpeed*Time.deltaTime);
				
		CameraChange ();
		Moving();
		MenuGUI ();
		Pause ();
		Timer ();
		
		// Coasting here steps only 0.05 per frame, and only toward zero in the current gear. The
		// last step stops at zero.
		if (!isPressed) 
		{
			if (gearShift == 1 && tankSpeed > 0) 
			{
				tankSpeed = tankSpeed > 0.05f ? tankSpeed - 0.05f : 0;
			}
			
			if (gearShift == 2 && tankSpeed < 0) 
			{
				tankSpeed = tankSpeed < -0.05f ? tankSpeed + 0.05f : 0;
			}
			
		}
     			 
	}
	
	void Timer ()
	{
		if (areMoving && !isPaused) 
		{
			timer.text = time.ToString("0");
			time -=Time.deltaTime;
			if (time < 1) 
			{
				win = false;
				fail = true;
				areMoving = false;
			}
		}
	}
	/// <summary>
	/// Forward keys take priority over reverse because of the else-if. Forward adds 0.15 per frame
	/// up to about 10; reverse subtracts 0.05 down to about −6. Either key sets isPressed, which
	/// suppresses coasting.
	/// </summary>
	void Moving()
	{			
			if(areMoving && !isPaused)
			{
			if(Input.GetKey("w") ||Input.GetKey("up"))
			{
				isPressed = true;
				gearShift = 1;
				if (gearShift == 1 && tankSpeed < 10)
				{
					tankSpeed += 0.15f;
				} 
			}
			else if(Input.GetKey("s") ||Input.GetKey("down"))
			{
				isPressed = true;
				gearShift = 2;
				if (gearShift == 2 && tankSpeed > -6)
				{
					tankSpeed -= 0.05f;
				} 
			}
			else
			{
				isPressed = false;
			}
			
			if(Input.GetKey(KeyCode.Space))
			{
				if (gearShift == 1 && tankSpeed > 0) 
				{
					// Space brakes 0.1 per frame and clamps at zero: 0.07 becomes 0 and does not
					// flip the direction.
					tankSpeed = tankSpeed > 0.1f ? tankSpeed - 0.1f : 0;
				}
				if (gearShift == 2 && tankSpeed < 0) 
				{
					tankSpeed = tankSpeed < -0.1f ? tankSpeed + 0.1f : 0;
				}
			}
				
			if(Input.GetKey("a")  || Input.GetKey("left"))
			{
				transform.Rotate(new Vector3(0,-45*Time.deltaTime,0));
			}
			if(Input.GetKey("d")  || Input.GetKey("right"))
			{
				transform.Rotate(new Vector3(0,45*Time.deltaTime,0));
			}
				
			// Unlike MovingPhone, this wraps the camera immediately, so CameraChange only ever
			// sees 1 to 3.
			if(Input.GetKeyDown("c"))
			{
				whichCamera +=1;
				if (whichCamera > 3) 
				{
					whichCamera = 1;
				}
			}
			}
	}
	
	void MenuGUI ()
	{
		if (!areMoving) 
		{
			Vector3 offScreen = new Vector3 (1, 1, 1);
			Vector3 onScreen = new Vector3 (0, 0, 0);
			
			tankSpeed = 0;
			
            if(win)
			{
				winGUI.active = true;
				failGUI.active = false;
				
				winGUI.transform.position += onScreen;
                failGUI.transform.position += offScreen;
			}
			
			if(fail)
			{
				winGUI.active = false;
				failGUI.active = true;
				
				winGUI.transform.position += offScreen;
                failGUI.transform.position += onScreen;
			}
		}
	}
	
	/// <summary>
	/// The else-if chain means a value outside 1 to 3 leaves the cameras as they were.
	/// </summary>
	void CameraChange ()//simply changes camera by switching them on and off 
	{
		if (whichCamera == 1) 
		{
			cameraBack.active = true;
			cameraAbove.active = false;
			cameraFront.active = false;
		}
		else if (whichCamera == 2) 
		{
			cameraBack.active = false;
			cameraAbove.active = false;
			cameraFront.active = true;
		}
		else if (whichCamera == 3) 
		{
			cameraBack.active = false;
			cameraAbove.active = true;
			cameraFront.active = false;
		}
	}
	
	/// <summary>
	/// A left click on the pause texture advances the state: 2 becomes 3, the next frame wraps it
	/// to 1, and the frame after that clears isPaused. While paused, Moving and Timer are skipped
	/// and speed is held at 0.
	/// </summary>
	void Pause ()
	{
		if (pauseNumbers == 1) 
		{
			isPaused = false;
		}
				
		if (pauseNumbers == 2) 
		{
			isPaused = true;
			tankSpeed = 0;
		}
		
		if (pauseNumbers > 2) 
		{
			pauseNumbers = 1;
		}
		
		if(pause.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			pauseNumbers +=1;
		}
		
	}
	
	/// <summary>
	/// Finish wins and BadCollision loses; either one ends the round by clearing areMoving.
	/// </summary>
	void  OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Finish")
		{
			win = true;
			fail = false;
			areMoving = false;
		}
		
		if(col.gameObject.tag == "BadCollision")
		{
			win= false;
			fail= true;
			areMoving =false;
		}			
	}	
		

}
