/*
 * Runs the in-game overlay from a single per-frame Update: a clickable logo, the pause menu, and
 * the win and fail screens, with isPC choosing between mouse checks and a loop over Input.touches.
 * State is shared through static flags on MovingPhone and MovingWeb (win, fail, isPaused), which
 * this component reads to pick the live panel and clears, together with MovingPhone.wheels, before
 * each scene load it starts. Saved progress comes from PlayerPrefs keys TimeRating1 to
 * TimeRating20, chosen by the loaded scene's name. It decides whether Next appears and which level
 * name is written under LoadingLevel. Buttons grow while pressed and act on release.
 */
using UnityEngine;

/// <summary>
/// Every handled release calls audio.Play(), so the GameObject carrying this component is expected
/// to have an AudioSource; the component's own fields are all assigned in the Inspector apart from
/// the two private flags.
/// </summary>
public class GUI : MonoBehaviour 
{
	/// <summary>
	/// Panel shown during normal play. Update may write its active state several times in one frame
	/// (on when nothing is set, off for pause, on again when not paused, off for win or fail), and
	/// the last write in that order is the one that stands.
	/// </summary>
	public GameObject gameplayGUI;
	/// <summary>
	/// Next button on the win screen. Its GameObject is switched on or off every winning frame from
	/// HaveNext, and a release over it advances only if the stored rating for the current level
	/// also passes the bar checked inside the click handler.
	/// </summary>
	public GUITexture next;
	/// <summary>
	/// retry and retryFail, like select/selectFail and moreGames/moreGamesFail below, are handled
	/// as pairs: a release over either member fires the same action, and on the touch path both
	/// members are rescaled together.
	/// </summary>
	public GUITexture retry;
	public GUITexture retryFail;
	public GUITexture select;
	public GUITexture selectFail;
	public GUITexture moreGames;
	public GUITexture moreGamesFail;
	/// <summary>
	/// resume, pauseRetry, pauseSelect and pauseMoreGames are only tested while
	/// MovingPhone.isPaused is true; they share the 0.420 x 0.160 resting and 0.430 x 0.170 pressed
	/// scales used by most buttons here.
	/// </summary>
	public GUITexture resume;
	public GUITexture pauseRetry;
	public GUITexture pauseSelect;
	public GUITexture pauseMoreGames;
	/// <summary>
	/// failGoogle, winGoogle and winArcade are only tested on the mouse path of the win/fail
	/// screen. winGoogle and winArcade use their own smaller scale pairs, so their sizes must not
	/// be copied from the other buttons.
	/// </summary>
	public GUITexture failGoogle;
	public GUITexture winGoogle;
	public GUITexture winArcade;
	/// <summary>
	/// Tested every frame with mouse input only, whatever the pause, win or fail state and whatever
	/// isPC holds.
	/// </summary>
	public GUITexture gameplayLogo;

	/// <summary>
	/// Set to true in Update once the current level's stored rating exceeds that level's bar.
	/// Nothing in this class sets it back to false, so once true it stays true for as long as this
	/// component exists.
	/// </summary>
	bool HaveNext;
	/// <summary>
	/// Chooses the input path for the pause menu, Next and the win/fail buttons: true reads the
	/// mouse position and left button, false walks Input.touches. It starts true.
	/// </summary>
	bool isPC = true;

	/// <summary>
	/// Steps run in a fixed order each frame: logo, HaveNext refresh, gameplay panel, pause menu,
	/// win-only Next, then the shared win/fail buttons. Later steps may overwrite earlier ones, so
	/// moving a block changes what is drawn; for example the panel switched on by the not-paused
	/// branch is switched off again by the win/fail block further down.
	/// </summary>
	void Update ()
	{
		// On the frame the left button is released over the logo, shrink it, open the external
		// page and play the click sound. The hover check further down runs later in the same frame
		// and sets the scale again from the pointer position, so that check decides the drawn
		// size.
		if (Input.GetMouseButtonUp(0) && gameplayLogo.HitTest(Input.mousePosition))
		{
			gameplayLogo.transform.localScale = new Vector3(0.200f, 0.130f, 0);
			Application.OpenURL("http://www.sample-studio.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=logo_SampleStudio");
			audio.Play();
		}
		
		// Pressed size 0.210 x 0.140; the hover check right after sets the same size whenever the
		// pointer is over the logo, so this only repeats it within the frame.
		if (Input.GetMouseButtonDown(0) && gameplayLogo.HitTest(Input.mousePosition))
		{
			gameplayLogo.transform.localScale = new Vector3(0.210f, 0.140f, 0);
		}
		
		// Hover sizing: 0.210 x 0.140 while the pointer is over the logo, 0.200 x 0.130 otherwise.
		// Because it runs unconditionally every frame after the press and release checks, it is
		// the last write to the logo's scale.
		if (gameplayLogo.HitTest(Input.mousePosition))
		{
			gameplayLogo.transform.localScale = new Vector3(0.210f, 0.140f, 0);
		}
		else
		{
			gameplayLogo.transform.localScale = new Vector3(0.200f, 0.130f, 0);
		}

        // Refresh HaveNext from the rating saved for the current scene; only the block whose name
        // equals loadedLevelName does anything. PlayerPrefs.GetFloat returns 0 for a missing key,
        // so a level with no saved rating never sets HaveNext. Level1's bar is a strict 40: a
        // stored 40 fails and 40.5 passes.
        if (Application.loadedLevelName == "Level1")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating1");
            if (rating > 40)
            {
                HaveNext = true;
            }
        }

        // Level2's bar is a strict 80: a stored 80 leaves HaveNext untouched, while 80.5 sets it.
        if (Application.loadedLevelName == "Level2")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating2");
            if (rating > 80)
            {
                HaveNext = true;
            }
        }

        // From Level3 through Level20 each bar is a strict 100, so a stored 100 is not enough and
        // 100.5 is. For example, Level7 with TimeRating7 at 120 sets HaveNext, since 120 > 100.
        if (Application.loadedLevelName == "Level3")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating3");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level4")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating4");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level5")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating5");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level6")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating6");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level7")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating7");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level8")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating8");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level9")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating9");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level10")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating10");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level11")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating11");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level12")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating12");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level13")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating13");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level14")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating14");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level15")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating15");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level16")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating16");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level17")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating17");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level18")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating18");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level19")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating19");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        // Level20 also sets HaveNext, so Next can appear on its win screen; unlike the other
        // levels, its click handler loads build index 0 instead of writing a following level name.
        if (Application.loadedLevelName == "Level20")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating20");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        // Panel on only when MovingPhone reports no win, no fail and no pause. MovingWeb's flags
        // are not read here; the shared win/fail block further down checks them and hides the
        // panel again later in the same frame.
        if (MovingPhone.win == false && MovingPhone.fail == false && MovingPhone.isPaused == false)
        {
            gameplayGUI.SetActive(true);
        }

        // While paused, hide the gameplay panel and run the pause menu. The touch and mouse
        // branches offer the same four actions: resume, retry, select and more games.
        if (MovingPhone.isPaused == true)
        {
            gameplayGUI.SetActive(false);

            // Touch path: each active touch is checked against every pause button. Began enlarges
            // the button under the finger, and Ended restores it and performs its action, so a
            // finger that lands on one button and lifts on another triggers only the one where it
            // lifts.
            if (isPC == false)
            {
                foreach (Touch touch in Input.touches)
                {
                    // Resume only writes 1 to MovingPhone.pauseNumbers and plays the sound;
                    // isPaused is not cleared here, so leaving the pause state depends on whatever
                    // reads pauseNumbers.
                    if ((touch.phase == TouchPhase.Ended) && (resume.HitTest(touch.position)))
                    {
                        resume.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        audio.Play();

                        MovingPhone.pauseNumbers = 1;
                    }

                    if ((touch.phase == TouchPhase.Began) && (resume.HitTest(touch.position)))
                    {
                        resume.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                    }

                    // Retry from pause: reset wheels and both controllers' win/fail flags, set
                    // pauseNumbers to 1, then load build index 22. Static fields keep their values
                    // through a scene load, which is why they are cleared first. LoadingLevel in
                    // PlayerPrefs is not written, so whatever name it last held is still stored.
                    if ((touch.phase == TouchPhase.Ended) && (pauseRetry.HitTest(touch.position)))
                    {
                        pauseRetry.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        MovingPhone.wheels = 0;
                        MovingPhone.win = false;
                        MovingPhone.fail = false;

                        MovingWeb.win = false;
                        MovingWeb.fail = false;

                        MovingPhone.pauseNumbers = 1;
                        audio.Play();
                        Application.LoadLevel(22);
                    }

                    if ((touch.phase == TouchPhase.Began) && (pauseRetry.HitTest(touch.position)))
                    {
                        pauseRetry.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                    }

                    // Same resets as the pause Retry, including pauseNumbers, but the scene loaded
                    // is build index 0.
                    if ((touch.phase == TouchPhase.Ended) && (pauseSelect.HitTest(touch.position)))
                    {
                        pauseSelect.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        MovingPhone.wheels = 0;
                        MovingPhone.win = false;
                        MovingPhone.fail = false;

                        MovingWeb.win = false;
                        MovingWeb.fail = false;

                        MovingPhone.pauseNumbers = 1;
                        audio.Play();
                        Application.LoadLevel(0);
                    }

                    if ((touch.phase == TouchPhase.Began) && (pauseSelect.HitTest(touch.position)))
                    {
                        pauseSelect.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                    }

                    // On the touch path this opens the store developer page; the mouse path below
                    // opens a different address for the same button.
                    if ((touch.phase == TouchPhase.Ended) && (pauseMoreGames.HitTest(touch.position)))
                    {
                        pauseMoreGames.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
                        audio.Play();
                    }

                    if ((touch.phase == TouchPhase.Began) && (pauseMoreGames.HitTest(touch.position)))
                    {
                        pauseMoreGames.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                    }
                }
            }

            // Mouse path: each button gets three checks per frame. Release acts, press enlarges,
            // and hover sets the final scale. Because the hover check comes last, a held button
            // stays enlarged only while the pointer remains over it.
            if (isPC == true)
            {
                // Mouse resume: same effect as the touch version, writing 1 to pauseNumbers
                // without touching isPaused.
                if (Input.GetMouseButtonUp(0) && (resume.HitTest(Input.mousePosition)))
                {
                    resume.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                    audio.Play();

                    MovingPhone.pauseNumbers = 1;
                }

                if (Input.GetMouseButtonDown(0) && (resume.HitTest(Input.mousePosition)))
                {
                    resume.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                }

                if ((resume.HitTest(Input.mousePosition)))
                {
                    resume.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                }
                else
                {
                    resume.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                }
    


                // Mouse retry from pause: the resets and the pauseNumbers write happen before
                // LoadLevel, matching the touch branch, so both input paths leave the shared
                // statics in the same state before build index 22 loads.
                if (Input.GetMouseButtonUp(0) && (pauseRetry.HitTest(Input.mousePosition)))
                {
                    pauseRetry.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                    MovingPhone.wheels = 0;
                    MovingPhone.win = false;
                    MovingPhone.fail = false;

                    MovingWeb.win = false;
                    MovingWeb.fail = false;

                    MovingPhone.pauseNumbers = 1;
                    audio.Play();
                    Application.LoadLevel(22);
                }

                if (Input.GetMouseButtonDown(0) && (pauseRetry.HitTest(Input.mousePosition)))
                {
                    pauseRetry.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                }

                if ((pauseRetry.HitTest(Input.mousePosition)))
                {
                    pauseRetry.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                }
                else
                {
                    pauseRetry.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                }



                // Mouse select from pause: the resets match the retry above, but the scene loaded
                // is build index 0.
                if (Input.GetMouseButtonUp(0) && (pauseSelect.HitTest(Input.mousePosition)))
                {
                    pauseSelect.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                    MovingPhone.wheels = 0;
                    MovingPhone.win = false;
                    MovingPhone.fail = false;

                    MovingWeb.win = false;
                    MovingWeb.fail = false;

                    MovingPhone.pauseNumbers = 1;
                    audio.Play();
                    Application.LoadLevel(0);
                }

                if (Input.GetMouseButtonDown(0) && (pauseSelect.HitTest(Input.mousePosition)))
                {
                    pauseSelect.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                }

                if ((pauseSelect.HitTest(Input.mousePosition)))
                {
                    pauseSelect.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                }
                else
                {
                    pauseSelect.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                }



                // Opens the external site address here rather than the store page used by the
                // touch branch for this button.
                if (Input.GetMouseButtonUp(0) && (pauseMoreGames.HitTest(Input.mousePosition)))
                {
                    pauseMoreGames.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                    Application.OpenURL("http://www.sample-studio.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=moregames_button");
                    audio.Play();
                }

                if (Input.GetMouseButtonDown(0) && (pauseMoreGames.HitTest(Input.mousePosition)))
                {
                    pauseMoreGames.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                }

                if ((pauseMoreGames.HitTest(Input.mousePosition)))
                {
                    pauseMoreGames.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                }
                else
                {
                    pauseMoreGames.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                }
            }
        }

        else if (MovingPhone.isPaused == false)
        {
            // Reached whenever the game is not paused, including on win or fail frames; the win
            // and fail blocks below run afterwards and switch the panel off again, so they must
            // stay after this step.
            gameplayGUI.SetActive(true);
        }

        // The result screens are only handled while not paused; if isPaused is true during a win
        // or fail, the pause menu alone takes input that frame.
        if (MovingPhone.isPaused == false)
        {
            // Win-only part: decide whether Next is shown and handle it. The shared
            // Retry/Select/More-games block below also runs on a win, because its condition
            // includes MovingPhone.win.
            if (MovingPhone.win == true)
            {
                gameplayGUI.SetActive(false);
                // Next appears only after the refresh near the top of Update has seen the current
                // level's rating pass its bar.
                if (HaveNext == true)
                {
                    next.gameObject.SetActive(true);

                    if (isPC == false)
                    {
                        foreach (Touch touch in Input.touches)
                        {
                            // On release over Next, the per-level chain rechecks the stored rating
                            // against its own bar. On a pass it clears the flags, stores the
                            // following level's name under LoadingLevel and loads build index 22.
                            // Level1 needs at least 40, Level2 at least 60, and Level3 onward at
                            // least 100. For example, on Level5 with a stored 100, 100 >= 100
                            // passes and LoadingLevel becomes Level6.
                            if ((touch.phase == TouchPhase.Ended) && (next.HitTest(touch.position)))
                            {
                                next.transform.localScale = new Vector3(0.420f, 0.160f, 0);

                                if (Application.loadedLevelName == "Level1")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating1");
                                    if (rating >= 40)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        // The destination goes through PlayerPrefs rather than a
                                        // scene index: every successful Next loads the same build
                                        // index 22, and only the stored string differs.
                                        PlayerPrefs.SetString("LoadingLevel", "Level2");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level2")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating2");
                                    if (rating >= 60)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level3");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level3")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating3");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level4");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level4")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating4");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level5");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level5")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating5");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level6");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level6")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating6");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level7");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level7")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating7");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level8");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level8")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating8");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level9");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level9")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating9");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level10");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level10")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating10");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level11");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level11")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating11");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level12");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level12")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating12");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level13");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level13")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating13");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level14");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level14")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating14");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level15");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level15")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating15");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level16");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level16")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating16");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level17");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level17")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating17");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level18");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level18")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating18");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level19");
                                        Application.LoadLevel(22);
                                    }
                                }

                                if (Application.loadedLevelName == "Level19")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating19");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;

                                        PlayerPrefs.SetString("LoadingLevel", "Level20");
                                        Application.LoadLevel(22);
                                    }
                                }

                                // Last level: no LoadingLevel write; a passing rating resets the
                                // flags and loads build index 0 directly.
                                if (Application.loadedLevelName == "Level20")
                                {
                                    float rating = PlayerPrefs.GetFloat("TimeRating20");
                                    if (rating >= 100)
                                    {
                                        MovingPhone.wheels = 0;
                                        MovingPhone.win = false;
                                        MovingPhone.fail = false;

                                        MovingWeb.win = false;
                                        MovingWeb.fail = false;
                                        Application.LoadLevel(0);
                                    }
                                }
                                
                                // Played on every release over Next, even when the rating check
                                // failed and no scene was loaded.
                                audio.Play();
                            }
                            
                            // Press feedback for Next on touch; there is no hover state on this
                            // path, so the button keeps this size until a touch ends over it.
                            if ((touch.phase == TouchPhase.Began) && (next.HitTest(touch.position)))
                            {
                                next.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                            }
                        }
                    }
                    
                    // The mouse path repeats the touch chain level by level with the same bars and
                    // destinations, so a change to one level's bar or target has to be made in
                    // both chains and in the HaveNext refresh.
                    if (isPC == true)
                    {
                        // On a passing rating the win flags are cleared, so the shared win/fail
                        // block later in this frame sees no flag set and does not run its Retry or
                        // Select checks.
                        if (next.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0))
                        {
                            next.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            
                            if (Application.loadedLevelName == "Level1")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating1");
                                if (rating >= 40)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    // Level1 advances to Level2 when TimeRating1 is 40 or more;
                                    // for example, 40 passes here.
                                    PlayerPrefs.SetString("LoadingLevel", "Level2");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level2")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating2");
                                if (rating >= 60)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level3");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level3")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating3");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level4");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level4")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating4");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level5");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level5")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating5");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level6");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level6")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating6");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level7");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level7")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating7");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level8");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level8")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating8");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level9");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level9")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating9");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level10");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level10")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating10");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level11");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level11")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating11");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level12");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level12")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating12");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level13");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level13")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating13");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level14");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level14")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating14");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level15");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level15")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating15");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level16");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level16")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating16");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level17");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level17")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating17");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level18");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level18")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating18");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level19");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level19")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating19");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    
                                    PlayerPrefs.SetString("LoadingLevel", "Level20");
                                    Application.LoadLevel(22);
                                }
                            }
                            
                            if (Application.loadedLevelName == "Level20")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating20");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;
                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;

                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    // As on the touch path, Level20 skips LoadingLevel and goes to
                                    // build index 0.
                                    Application.LoadLevel(0);
                                }
                            }
                            
                            // Plays for any release over Next, whether or not a level was loaded.
                            audio.Play();
                        }
                        
                        if (next.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0))
                        {
                            next.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        
                        // The hover check runs after the press check, so the final size follows
                        // the pointer position alone: 0.430 x 0.170 over Next, 0.420 x 0.160
                        // otherwise.
                        if (next.HitTest(Input.mousePosition))
                        {
                            next.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        else
                        {
                            next.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        }
                    }
                }
                
                // When no bar has been passed, Next's GameObject is switched off, so it is neither
                // drawn nor hit-tested on the win screen.
                if (HaveNext == false)
                {
                    next.gameObject.SetActive(false);
                }
            }

            // Shared result screen: any win or fail flag on either controller hides the gameplay
            // panel and enables Retry, Select and More games. On a MovingPhone win this runs after
            // the Next handling in the same frame.
            if (MovingPhone.win == true || MovingWeb.win == true || MovingWeb.fail == true || MovingPhone.fail == true)
            {
                gameplayGUI.SetActive(false);

                if (isPC == false)
                {
                    foreach (Touch touch in Input.touches)
                    {
                        // Since && binds tighter than ||, this reads as (Ended over retry) or
                        // (Ended over retryFail), so lifting a finger on either button of the pair
                        // triggers the same retry.
                        if ((touch.phase == TouchPhase.Ended) && (retry.HitTest(touch.position)) || ((touch.phase == TouchPhase.Ended) && (retryFail.HitTest(touch.position))))
                        {
                            retry.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            retryFail.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            // The flags on both controllers are cleared before this retry, so
                            // none of them keeps its value across the load.
                            MovingPhone.wheels = 0;
                            MovingPhone.win = false;
                            MovingPhone.fail = false;

                            MovingWeb.win = false;
                            MovingWeb.fail = false;
                            audio.Play();
                            // Unlike the pause Retry, pauseNumbers is not written before this
                            // load, and LoadingLevel is left as it was.
                            Application.LoadLevel(22);
                        }
                        
                        // Began over either retry button enlarges both, so the pair always shows
                        // the same size on touch.
                        if ((touch.phase == TouchPhase.Began) && (retry.HitTest(touch.position)) || ((touch.phase == TouchPhase.Began) && (retryFail.HitTest(touch.position))))
                        {
                            retry.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                            retryFail.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        
                        // Select on touch: the same resets as Retry, but the scene loaded is build
                        // index 0.
                        if ((touch.phase == TouchPhase.Ended) && (select.HitTest(touch.position)) || ((touch.phase == TouchPhase.Ended) && (selectFail.HitTest(touch.position))))
                        {
                            select.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            selectFail.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            MovingPhone.wheels = 0;
                            MovingPhone.win = false;
                            MovingPhone.fail = false;

                            MovingWeb.win = false;
                            MovingWeb.fail = false;
                            audio.Play();
                            Application.LoadLevel(0);
                        }
                        
                        if ((touch.phase == TouchPhase.Began) && (select.HitTest(touch.position)) || ((touch.phase == TouchPhase.Began) && (selectFail.HitTest(touch.position))))
                        {
                            select.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                            selectFail.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        
                        // On touch, either More-games button opens the store developer page before
                        // both are shrunk back.
                        if ((touch.phase == TouchPhase.Ended) && (moreGames.HitTest(touch.position)) || ((touch.phase == TouchPhase.Ended) && (moreGamesFail.HitTest(touch.position))))
                        {
                            Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
                            moreGames.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            moreGamesFail.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            audio.Play();
                        }
                        
                        if ((touch.phase == TouchPhase.Began) && (moreGames.HitTest(touch.position)) || ((touch.phase == TouchPhase.Began) && (moreGamesFail.HitTest(touch.position))))
                        {
                            moreGames.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                            moreGamesFail.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                    }
                }

                // Mouse path for the result screen; it also covers failGoogle, winGoogle and
                // winArcade, which the touch loop does not test.
                if (isPC == true)
                {
                    if (MovingPhone.win == true || MovingWeb.win == true || MovingWeb.fail == true || MovingPhone.fail == true)
                    {
                        // Release on either Retry button. As in the touch branch, the flags on
                        // both controllers are reset before scene 22 loads.
                        if (retry.HitTest(Input.mousePosition) &&  Input.GetMouseButtonUp(0) ||  retryFail.HitTest(Input.mousePosition) &&  Input.GetMouseButtonUp(0))
                        {
                            // Both retry buttons are shrunk even though the release was over only
                            // one; the per-button hover checks below then resize each from the
                            // pointer.
                            retry.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            retryFail.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            MovingPhone.wheels = 0;
                            MovingPhone.win = false;
                            MovingPhone.fail = false;

                            MovingWeb.win = false;
                            MovingWeb.fail = false;
                            audio.Play();
                            Application.LoadLevel(22);
                        }
                        
                        // Press over either retry button enlarges both; the separate hover checks
                        // right after override this for the one the pointer is not over.
                        if (retry.HitTest(Input.mousePosition) &&  Input.GetMouseButtonDown(0) ||  retryFail.HitTest(Input.mousePosition) &&  Input.GetMouseButtonDown(0))
                        {
                            retry.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                            retryFail.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        
                        // Each member of the pair has its own hover check, so with the mouse only
                        // the button under the pointer stays enlarged.
                        if (retry.HitTest(Input.mousePosition))
                        {
                            retry.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        else
                        {
                            retry.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        }
                        
                        if (retryFail.HitTest(Input.mousePosition))
                        {
                            retryFail.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        else
                        {
                            retryFail.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        }
                        
                        // Release over failGoogle opens the store developer page; its sizes are
                        // the shared 0.420/0.160 resting and 0.430/0.170 pressed pair.
                        if (failGoogle.HitTest(Input.mousePosition) &&  Input.GetMouseButtonUp(0))
                        {
                            failGoogle.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
                            audio.Play();
                        }
                        
                        if (failGoogle.HitTest(Input.mousePosition) &&  Input.GetMouseButtonDown(0))
                        {
                            failGoogle.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        
                        if (failGoogle.HitTest(Input.mousePosition))
                        {
                            failGoogle.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        else
                        {
                            failGoogle.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        }
                        
                        // winGoogle rests at 0.230 x 0.130 and grows to 0.240 x 0.140, smaller
                        // than the shared button pair, so its release handler, press handler and
                        // hover check all use these values.
                        if (winGoogle.HitTest(Input.mousePosition) &&  Input.GetMouseButtonUp(0))
                        {
                            winGoogle.transform.localScale = new Vector3(0.230f, 0.130f, 0);
                            Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
                            audio.Play();
                        }
                        
                        if (winGoogle.HitTest(Input.mousePosition) &&  Input.GetMouseButtonDown(0))
                        {
                            winGoogle.transform.localScale = new Vector3(0.240f, 0.140f, 0);
                        }
                        
                        if (winGoogle.HitTest(Input.mousePosition))
                        {
                            winGoogle.transform.localScale = new Vector3(0.240f, 0.140f, 0);
                        }
                        else
                        {
                            winGoogle.transform.localScale = new Vector3(0.230f, 0.130f, 0);
                        }
                        
                        // winArcade opens the same page as the logo. Its sizes are 0.230 x 0.140
                        // resting and 0.240 x 0.150 pressed, and the release, press and hover
                        // steps must agree or the button will jump between sizes.
                        if (winArcade.HitTest(Input.mousePosition) &&  Input.GetMouseButtonUp(0))
                        {
                            winArcade.transform.localScale = new Vector3(0.230f, 0.140f, 0);
                            Application.OpenURL("http://www.sample-studio.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=logo_SampleStudio");
                            audio.Play();
                        }
                        
                        if (winArcade.HitTest(Input.mousePosition) &&  Input.GetMouseButtonDown(0))
                        {
                            winArcade.transform.localScale = new Vector3(0.240f, 0.150f, 0);
                        }
                        
                        if (winArcade.HitTest(Input.mousePosition))
                        {
                            winArcade.transform.localScale = new Vector3(0.240f, 0.150f, 0);
                        }
                        else
                        {
                            winArcade.transform.localScale = new Vector3(0.230f, 0.140f, 0);
                        }

                        // Mouse select: the same resets as the retry above, then build index 0 is
                        // loaded, with LoadingLevel left as stored.
                        if (select.HitTest(Input.mousePosition) &&  Input.GetMouseButtonUp(0) ||  selectFail.HitTest(Input.mousePosition) &&  Input.GetMouseButtonUp(0))
                        {
                            select.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            selectFail.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            MovingPhone.wheels = 0;
                            MovingPhone.win = false;
                            MovingPhone.fail = false;

                            MovingWeb.win = false;
                            MovingWeb.fail = false;
                            audio.Play();
                            Application.LoadLevel(0);
                        }
                        
                        if (select.HitTest(Input.mousePosition) &&  Input.GetMouseButtonDown(0) ||  selectFail.HitTest(Input.mousePosition) &&  Input.GetMouseButtonDown(0))
                        {
                            select.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                            selectFail.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        
                        // The hover check decides select's final scale for the frame, whatever the
                        // press or release steps set just before.
                        if (select.HitTest(Input.mousePosition))
                        {
                            select.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        else
                        {
                            select.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        }
                        
                        // The hover check for selectFail is separate, so only the button under the
                        // pointer is enlarged.
                        if (selectFail.HitTest(Input.mousePosition))
                        {
                            selectFail.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        else
                        {
                            selectFail.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        }

                        // On the mouse path either More-games button opens the external site
                        // address rather than the store page used on touch, and both buttons are
                        // then shrunk.
                        if (moreGames.HitTest(Input.mousePosition) &&  Input.GetMouseButtonUp(0) ||  moreGamesFail.HitTest(Input.mousePosition) &&  Input.GetMouseButtonUp(0))
                        {
                            Application.OpenURL("http://www.sample-studio.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=moregames_button");
                            moreGames.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            moreGamesFail.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                            audio.Play();
                        }
                        
                        // Press over either More-games button enlarges both, and the per-button
                        // hover checks after this then set each one's size from the pointer.
                        if (moreGames.HitTest(Input.mousePosition) &&  Input.GetMouseButtonDown(0) ||  moreGamesFail.HitTest(Input.mousePosition) &&  Input.GetMouseButtonDown(0))
                        {
                            moreGames.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                            moreGamesFail.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        
                        // Final hover sizing for moreGames: 0.430 x 0.170 under the pointer, 0.420
                        // x 0.160 otherwise.
                        if (moreGames.HitTest(Input.mousePosition))
                        {
                            moreGames.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        else
                        {
                            moreGames.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        }
                        
                        // moreGamesFail gets its own hover check, the last scale write to this
                        // pair each frame.
                        if (moreGamesFail.HitTest(Input.mousePosition))
                        {
                            moreGamesFail.transform.localScale = new Vector3(0.430f, 0.170f, 0);
                        }
                        else
                        {
                            moreGamesFail.transform.localScale = new Vector3(0.420f, 0.160f, 0);
                        }
                    }
                }
            }
        }
    }
}
