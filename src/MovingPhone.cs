/*
 * Drives the player vehicle each frame from keyboard or touch input, and runs the countdown,
 * camera switching, pausing and the win or fail outcome. Update calls CameraChange, Engine,
 * MenuGUI, Pause, Timer and GetTime in that order, applies coasting, then moves the vehicle
 * forward by tankSpeed. Round state lives in statics (win, fail, areMoving, isPaused,
 * pauseNumbers, time, wheels) so that other scripts such as Exp and Wheel can end the round or
 * feed it. Start resets those statics and picks the time limit from the scene's build index. isPC
 * starts true, which selects the keyboard branches in Engine and Pause.
 */
using UnityEngine;
using System.Collections;

public class MovingPhone : MonoBehaviour
{
	/// <summary>
	/// 1 is forward and 2 is reverse; Update wraps any value above 2 back to 1.
	/// </summary>
	public int gearShift = 1;
	/// <summary>
	/// 1 shows the back camera, 2 the front and 3 the above camera; CameraChange wraps values above
	/// 3 to 1.
	/// </summary>
	public int whichCamera = 1;
	/// <summary>
	/// Forward speed in units per second along the local z axis; negative while reversing.
	/// </summary>
	public float tankSpeed;
	/// <summary>
	/// While false, Update lets tankSpeed coast toward zero and lowers the engine pitch.
	/// </summary>
	private bool isPressed; 
	
	private bool canSwitch1 = true;
	private bool canSwitch2 = true;
	private bool canGear = true;
	
	/// <summary>
	/// 1 means running and 2 means paused; Pause wraps 3 back to 1.
	/// </summary>
	public static int pauseNumbers = 1;
	public static bool isPaused;
	/// <summary>
	/// Cleared when the round ends by win or fail; this stops the timer and input, and MenuGUI then
	/// holds tankSpeed at 0.
	/// </summary>
	public static bool areMoving = true;
	public GameObject cameraBack;
	public GameObject cameraAbove;
	public GameObject cameraFront;
	public GUITexture gasPedal;
	public GUITexture brakePedal;
	public GUITexture left;
	public GUITexture right;
	public GUITexture gear;
	public GUITexture cameraButton;
	public GUITexture pauseButton;
	public Texture2D gearShift1;
	public Texture2D gearShift2;
	public static bool win;
	public static bool fail;
	private int currentLevel;
	private int nextLevel;
	
	public GameObject winGUI;
	public GameObject failGUI;
	public GameObject pauseGUI;
	
	private float transparency;
    public GUIText timer;
	/// <summary>
	/// Remaining seconds. Because it is static, its value survives scene loads until Start sets it
	/// again.
	/// </summary>
	public static float time = 60;
	private float currentTime = 0;
	
	private bool didRate=false;
	
	private float lastBestTime = 0;
	
	public string decide;
	
	private bool isPC = true;
	
	public static int wheels;
	
	/// <summary>
	/// Only its AudioSource pitch is used, as an engine sound kept roughly between 0.5 and 1.5.
	/// </summary>
	public GameObject turret;
	
	/// <summary>
	/// Counts m presses: 0 is sound on, 1 is muted, and 2 is reset to 0 by Engine.
	/// </summary>
	private float muteOrNot =0;

	/// <summary>
	/// Statics keep their values across scene loads, so each round clears the outcome flags here.
	/// </summary>
	void Start () 
	{
		win = false;
		fail = false;
		areMoving = true;
		
		// Limits by build index: 1 gets 60 s, 2 gets 120 s, 3 to 10 get 140 s, 11 and above get
		// 160 s. Index 0 matches no branch and keeps whatever time is left from before.
		if (Application.loadedLevel ==1) 
		{
			time = 60f;
		}
		
		if (Application.loadedLevel == 2) 
		{
			time = 120f;
		}
		
		if (Application.loadedLevel > 2&&Application.loadedLevel <11) 
		{
			time = 140f;
		}
		
		if (Application.loadedLevel >= 11) 
		{
			time= 160f;
		}
	 				
	}
	
	void Update () 
	{
        
        currentLevel = Application.loadedLevel;
		nextLevel = Application.loadedLevel + 1;
		
		// Engine, MenuGUI and Pause run before the Translate below, so a speed they zero out is
		// already 0 when the vehicle moves this frame.
		CameraChange ();
		Engine ();
		MenuGUI ();
		Pause ();
		Timer ();
		GetTime ();
		
		transform.Translate (Vector3.forward * tankSpeed * Time.deltaTime);
		
		decide =PlayerPrefs.GetString("Did decide");
		
		// Any speed below 0.1 counts as stopped, including reverse speeds. wheels is counted by
		// the Wheel script on each of the four wheels.
		if (wheels==4&&tankSpeed<0.1f&&!fail) 
		{
			win = true;
			fail = false;
			areMoving = false;
		}
		
		// A gear tap that makes gearShift 3 lands back on forward gear here.
		if (gearShift > 2) 
		{
			gearShift = 1;
			
		}
		
		// These steps are per frame, not per second: each frame moves speed 0.1 toward zero in
		// either gear.
		if (!isPressed) 
		{
			if (gearShift == 1 && tankSpeed > 0) 
			{
				tankSpeed -= 0.1f;
			}
			else if (gearShift == 1 && tankSpeed < 0) 
			{
				tankSpeed += 0.1f;
			}
			
			if (gearShift == 2 && tankSpeed < 0) 
			{
				tankSpeed += 0.1f;
			}
			else if (gearShift == 2 && tankSpeed >0) 
			{
				tankSpeed -= 0.1f;
			}
			// The pitch falls 0.05 per frame until it is no longer above 0.5.
			if(turret.audio.pitch >0.5f)
			{
				turret.audio.pitch -= 0.05f;
			}
		}
	}
	
	/// <summary>
	/// Counts down only while the round is live and not paused, so time freezes on pause and after
	/// any outcome.
	/// </summary>
	void Timer ()
	{
		if (areMoving && !isPaused) 
		{
			// The text is written before the decrement and rounded by the "0" format, so 9.6 s
			// left shows "10".
			timer.text = time.ToString("0");
			time -=Time.deltaTime;
			
			if(time >10)
			{
				timer.color = Color.white;
			}
			if(time <=10)
			{
				timer.color = Color.red;
			}
			
			
			// Running out of time is a loss; MenuGUI then shows the fail panel.
			if (time < 0) 
			{
				win = false;
				fail = true;
				areMoving = false;
			}
		}
	}
	
	/// <summary>
	/// Runs every frame while win is true. It stores the remaining time as the record for scenes
	/// Level1 to Level20 under TimeRating plus the level number, and more time left counts as
	/// better. Timer has stopped by then, so time stays constant: with a record of 30 and 42.5 s
	/// left, 42.5 is saved once, and on the next frame 42.5 &gt; 42.5 fails. Other scene names save
	/// nothing.
	/// </summary>
	void GetTime ()
	{
		if (win == true) 
		{
			if(Application.loadedLevelName =="Level1")
			{
				// With no saved key, the fallback is lastBestTime, which starts at 0, so any
				// positive remaining time becomes the first record.
				float recordNow =PlayerPrefs.GetFloat("TimeRating1",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating1",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level2")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating2",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating2",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level3")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating3",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating3",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level4")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating4",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating4",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level5")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating5",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating5",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level6")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating6",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating6",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level7")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating7",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating7",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level8")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating8",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating8",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level9")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating9",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating9",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level10")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating10",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating10",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level11")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating11",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating11",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level12")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating12",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating12",lastBestTime);
				}
			}
			if(Application.loadedLevelName =="Level13")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating13",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating13",lastBestTime);
				}
			}
			
			if(Application.loadedLevelName =="Level14")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating14",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating14",lastBestTime);
				}
			}
			
			if(Application.loadedLevelName =="Level15")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating15",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating15",lastBestTime);
				}
			}
			
			
			
			if(Application.loadedLevelName =="Level16")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating16",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating16",lastBestTime);
				}
			}
			
			if(Application.loadedLevelName =="Level17")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating17",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating17",lastBestTime);
				}
			}
			
			if(Application.loadedLevelName =="Level18")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating18",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating18",lastBestTime);
				}
			}
			
			if(Application.loadedLevelName =="Level19")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating19",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating19",lastBestTime);
				}
			}
			
			if(Application.loadedLevelName =="Level20")
			{
				float recordNow =PlayerPrefs.GetFloat("TimeRating20",lastBestTime);
				if(time> recordNow)
				{
					lastBestTime = time;
					PlayerPrefs.SetFloat("TimeRating20",lastBestTime);
				}
			}
		}
	}
	
	/// <summary>
	/// Updates the gear icon, reads touch or keyboard controls, and changes tankSpeed, heading,
	/// gear, camera and mute state.
	/// </summary>
	void Engine ()
	{		
		if (gearShift == 1) 
		{
			gear.texture = gearShift1;
		}
		
		if (gearShift == 2) 
		{
			gear.texture = gearShift2;
		}
		
		// Escape sets the paused state directly instead of toggling, so holding it while paused
		// does nothing.
		if(areMoving && !isPaused &&Input.GetKey(KeyCode.Escape))
		{
			pauseNumbers = 2;
		}
		
		//phone controls
	if (!isPC) 
		{
		isPressed = false;
		foreach(Touch touch in Input.touches)
		{
			if(areMoving && !isPaused)
			{			

			// isPressed is worked out afresh each frame from the touches on the gas, and a touch
			// elsewhere leaves it alone. A touch on the gas that isn't a new press clears it, and
			// a stationary one sets it again below, so a finger that moves on the pedal lets the
			// vehicle coast.
			if(touch.phase == TouchPhase.Began && gasPedal.HitTest(touch.position))
			{	
					gasPedal.color = new Color (0.5f,0.5f,0.5f,1);
					gasPedal.transform.localScale = new Vector3(0.1f,0.39f,0);
					isPressed = true;

			}
			else if (gasPedal.HitTest(touch.position))
			{
				isPressed = false;
			}
				
			if(touch.phase == TouchPhase.Ended && gasPedal.HitTest(touch.position))
			{
				gasPedal.color = new Color (0.5f,0.5f,0.5f,0.3f);
				gasPedal.transform.localScale = new Vector3(0.09f,0.38f,0);
				isPressed = false;
			}
			
			if(touch.phase == TouchPhase.Stationary && gasPedal.HitTest(touch.position) )
			{
				isPressed = true;
				
				// The cap is checked before adding, so speed can pass 10 by one step: from 9.9 it
				// reaches 10.05 and then stops rising.
				if (gearShift == 1 && tankSpeed < 10)
				{
					tankSpeed += 0.15f;
				} 
				// Reverse adds −0.1 per frame until speed is no longer above −6.
				if (gearShift == 2 && tankSpeed > -6)
				{
					tankSpeed -= 0.1f;
				} 
				
				if(turret.audio.pitch <1.5f)
				{
					turret.audio.pitch +=0.08f;
				}
			}
			
			if(touch.phase == TouchPhase.Began && brakePedal.HitTest(touch.position))
			{
				
				brakePedal.color = new Color (0.5f,0.5f,0.5f,1);
				brakePedal.transform.localScale = new Vector3(0.13f,0.26f,0);
				
			}
			if(touch.phase == TouchPhase.Ended && brakePedal.HitTest(touch.position))
			{
				brakePedal.color = new Color (0.5f,0.5f,0.5f,0.3f);
				brakePedal.transform.localScale = new Vector3(0.12f,0.25f,0);
			}
			
			// Braking moves speed 0.2 per frame toward zero, and only in the direction of the
			// current gear.
			if(touch.phase == TouchPhase.Stationary && brakePedal.HitTest(touch.position))
			{
				if (gearShift == 1 && tankSpeed > 0) 
				{
					tankSpeed -= 0.2f;
				}
				if (gearShift == 2 && tankSpeed < 0) 
				{
					tankSpeed += 0.2f;
				}
				
			}
			
			if(touch.phase == TouchPhase.Began && left.HitTest(touch.position))
			{
				left.color = new Color (0.5f,0.5f,0.5f,1);
				left.transform.localScale = new Vector3(0.14f,0.19f,0);
			}
			if(touch.phase == TouchPhase.Ended && left.HitTest(touch.position))
			{
				left.color = new Color (0.5f,0.5f,0.5f,0.3f);
				left.transform.localScale = new Vector3(0.13f,0.18f,0);
			}
			
			// Steering turns 45 degrees per second around the vertical axis.
			if(touch.phase == TouchPhase.Stationary && left.HitTest(touch.position))
			{
				transform.Rotate(new Vector3(0,-45*Time.deltaTime,0));
			}
			
			if(touch.phase == TouchPhase.Began && right.HitTest(touch.position))
			{
				right.color = new Color (0.5f,0.5f,0.5f,1);
				right.transform.localScale = new Vector3(0.14f,0.19f,0);
			}
			if(touch.phase == TouchPhase.Ended && right.HitTest(touch.position))
			{
				right.color = new Color (0.5f,0.5f,0.5f,0.3f);
				right.transform.localScale = new Vector3(0.13f,0.18f,0);
			}
			
			if(touch.phase == TouchPhase.Stationary && right.HitTest(touch.position))
			{
				transform.Rotate(new Vector3(0,45*Time.deltaTime,0));
			}
			
			// Gear changes only on a new tap while the gas is not held; isPressed here reflects
			// only touches handled earlier in this loop.
			if(touch.phase == TouchPhase.Began && gear.HitTest(touch.position) && isPressed == false)
			{
				gearShift += 1;
			}
			
			// CameraChange wraps the counter on the next frame.
			if(touch.phase == TouchPhase.Began && cameraButton.HitTest(touch.position))
			{
				cameraButton.color = new Color (0.5f,0.5f,0.5f,1);
				whichCamera +=1;
			}
			if(touch.phase == TouchPhase.Ended && cameraButton.HitTest(touch.position))
			{
				cameraButton.color = new Color (0.5f,0.5f,0.5f,0.3f);
			}
			
			}
		}
	}
		
		//pc controls
		if (isPC) 
		{
			// The on-screen touch controls are hidden every frame while in keyboard mode.
			left.gameObject.SetActive(false);
			right.gameObject.SetActive(false);
			gear.gameObject.SetActive(false);
			pauseButton.gameObject.SetActive(false);
			cameraButton.gameObject.SetActive(false);
			gasPedal.gameObject.SetActive(false);
			brakePedal.gameObject.SetActive(false);
			
			if(areMoving && !isPaused)
			{
				// Up or w forces forward gear, so the gear check below always passes. Only this
				// key sets isPressed; holding down alone leaves it false.
				if(Input.GetKey(KeyCode.UpArrow) || Input.GetKey("w"))
				{
					gearShift = 1;
					isPressed = true;
					if (gearShift == 1 && tankSpeed < 10)
					{
						tankSpeed += 0.15f;
					}
					if(turret.audio.pitch <1.5f)
					{
						turret.audio.pitch +=0.08f;
					}
				}
				else
				{
					isPressed = false;
				}
				// With down held alone, this subtracts 0.2 and Update's coasting adds back 0.1, a
				// net change of −0.1 per frame. The pitch rises 0.08 here and falls 0.05 in
				// Update, a net gain of 0.03.
				if(Input.GetKey(KeyCode.DownArrow) || Input.GetKey("s"))
				{
					gearShift = 2;
					if (gearShift == 2 && tankSpeed > -6)
					{
						tankSpeed -= 0.2f;
					} 
					if(turret.audio.pitch <1.5f)
					{
						turret.audio.pitch +=0.08f;
					}
				}
				// First m press: the count goes 0→1 and the volume drops to 0. Second press: the
				// count goes to 2 and is reset to 0 the same frame, so the volume returns to 1 on
				// the next frame. These keys work only while moving and not paused.
				if(Input.GetKeyDown("m"))
				{
					muteOrNot +=1;
				}
				if(muteOrNot==0)
				{
					AudioListener.volume =1;
				}
				if(muteOrNot==1)
				{
					AudioListener.volume =0;
				}
				if(muteOrNot==2)
				{
					muteOrNot =0;
				}
				if(Input.GetKey(KeyCode.LeftArrow) || Input.GetKey("a"))
				{
					transform.Rotate(new Vector3(0,-45*Time.deltaTime,0));
				}
				if(Input.GetKey(KeyCode.RightArrow)|| Input.GetKey("d"))
				{
					transform.Rotate(new Vector3(0,45*Time.deltaTime,0));
				}
				// Space brakes 0.5 per frame, and only against the current gear's direction of
				// travel.
				if(Input.GetKey(KeyCode.Space))
				{
					if (gearShift == 1 && tankSpeed > 0) 
					{
						tankSpeed -= 0.5f;
					}
					if (gearShift == 2 && tankSpeed < 0) 
					{
						tankSpeed += 0.5f;
					}
				}
				if(Input.GetKeyDown("c"))
				{
					whichCamera +=1;
				}
			}
		}		
	}
	
	/// <summary>
	/// Sets canGear back to true one second after the coroutine is started.
	/// </summary>
	IEnumerator gearWait ()
	{
		yield return new WaitForSeconds(1);
		canGear = true;
		StopCoroutine ("gearWait");	
	}
	
	/// <summary>
	/// Once the round is over, holds speed at 0 and shows the panel for the outcome. Fail is
	/// checked second, so if both flags were set the fail panel would win.
	/// </summary>
	void MenuGUI ()
	{
		if (!areMoving) 
		{
			Vector3 offScreen = new Vector3 (1, 1, 1);
			Vector3 onScreen = new Vector3 (0, 0, 0);
			
			tankSpeed = 0;
			
            if(win)
			{
				winGUI.SetActive(true);
				failGUI.SetActive(false);
				
				// onScreen is zero, so the shown panel keeps its position.
				winGUI.transform.position += onScreen;
                failGUI.transform.position += offScreen;
			}
			
			if(fail)
			{
				winGUI.SetActive(false);
				failGUI.SetActive(true);
				
				winGUI.transform.position += offScreen;
                failGUI.transform.position += onScreen;
			}
		}
	}
	
	void CameraChange ()//simply changes camera by switching them on and off 
	{
		if (whichCamera == 1) 
		{
			cameraBack.SetActive(true);
			cameraAbove.SetActive(false);
			cameraFront.SetActive(false);
		}
		if (whichCamera == 2) 
		{
			cameraBack.SetActive(false);
			cameraAbove.SetActive(false);
			cameraFront.SetActive(true);
		}
		if (whichCamera == 3) 
		{
			cameraBack.SetActive(false);
			cameraAbove.SetActive(true);
			cameraFront.SetActive(false);
		}
		// The wrap happens after the checks, so a count of 4 leaves the cameras unchanged for one
		// frame and shows camera 1 on the next.
		if (whichCamera > 3) 
		{
			whichCamera = 1;
		}
			
	}
	
	/// <summary>
	/// Applies the current state before reading input. Pressing p while paused turns 2 into 3; the
	/// next frame wraps it to 1, and only the frame after that unpauses. Escape sets 2 in Engine,
	/// which runs earlier, so that pause takes effect in the same frame.
	/// </summary>
	void Pause ()
	{
		if (pauseNumbers == 1) 
		{
			isPaused = false;
			pauseGUI.SetActive(false);
		}
				
		if (pauseNumbers == 2) 
		{
			// Speed is zeroed on every paused frame, so nothing drifts when play resumes.
			tankSpeed = 0;
			isPaused = true;
			pauseGUI.SetActive(true);
		}
		
		if (pauseNumbers > 2) 
		{
			pauseNumbers = 1;
		}
		
		if (!isPC) 
		{
		foreach(Touch touch in Input.touches)
		{			
			if(touch.phase == TouchPhase.Began && pauseButton.HitTest(touch.position))
			{
				pauseNumbers +=1;
			}	
		}
		}
		
		if (isPC)
		{
			if(Input.GetKeyDown("p"))
			{
				pauseNumbers +=1;
			}
		}
	}
	
	/// <summary>
	/// A BadCollision trigger ends the round as a loss.
	/// </summary>
	void  OnTriggerEnter (Collider col)
	{	
		
		if (col.gameObject.tag == "BadCollision") 
		{
			win = false;
			fail = true;
			areMoving = false;
		}
		
		if (col.gameObject.tag == "cone") 
		{
			// Each cone costs 3 seconds once because it is destroyed right after.
			time -= 3;
			
			Destroy (col.gameObject);
		}
	}
}
