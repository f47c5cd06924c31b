/*
 * Drives a two-screen menu: a main screen with a play button and link buttons, and a level-select
 * screen with back, link and twenty level buttons. Two static flags, mainMenu and levelSelect,
 * hold which screen is current. Each frame, Update first shows or hides the two GUI roots from
 * those flags, then reads input that may change them. Input comes from touches or from the mouse,
 * chosen by isPC, and button feedback swaps each GUITexture's localScale between a rest size and a
 * slightly larger pressed size. Choosing a level writes its name to PlayerPrefs under
 * "LoadingLevel" and loads a fixed scene index; levels after the first respond only when a stored
 * rating of the previous level lies in a set range.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Most state is static, so the current screen survives scene loads and is shared by every MainMenu
/// instance; any instance's Start overwrites selectGUI and menuGUI for all of them.
/// </summary>
public class MainMenu : MonoBehaviour {
	/// <summary>
	/// True while the level-select screen is current. It is set by the selectWait coroutine after
	/// play is released, and cleared by back and Escape; every shown assignment flips it together
	/// with mainMenu.
	/// </summary>
	public static bool levelSelect;
	
	/// <summary>
	/// Root of the level-select GUI, copied from selectObject in Start. MenuCore dereferences it
	/// every frame, so the inspector slot must be filled before the scene runs.
	/// </summary>
	public static GameObject selectGUI;
	/// <summary>
	/// Root of the main-menu GUI, copied from menuObject in Start and always toggled opposite to
	/// selectGUI by MenuCore.
	/// </summary>
	public static GameObject menuGUI;
	
	/// <summary>
	/// Inspector slots whose only use in the shown code is to feed the static roots above.
	/// </summary>
	public GameObject menuObject;
	/// <summary>
	/// Must reference the level-select root, the object that holds the back, link and level
	/// buttons, because MenuCore turns it on whenever levelSelect is true.
	/// </summary>
	public GameObject selectObject;
	
	/// <summary>
	/// Play button on the main screen. Its rest scale is 0.21 by 0.10 and its pressed or hovered
	/// scale is 0.22 by 0.11; backButton uses the same pair.
	/// </summary>
	public GUITexture playButton;
	public Texture2D play;
	public Texture2D playHover;
	
	/// <summary>
	/// Main-screen link button; rest scale 0.27 by 0.10, pressed or hovered 0.28 by 0.11, the same
	/// pair as moreGamesSelectButton.
	/// </summary>
	public GUITexture moreGamesButton;
	public Texture2D moreGames;
	public Texture2D moreGamesHover;
	
	/// <summary>
	/// Level buttons in order, one per level. Each rests at 0.10 by 0.13 and grows to 0.11 by 0.14
	/// when pressed or hovered. The button for level N, where N is 2 or more, reacts only while the
	/// PlayerPrefs float "TimeRating" followed by N-1 lies in its range.
	/// </summary>
	public GUITexture levelFirst;
	public GUITexture levelSecond;
	public GUITexture levelThird;
	public GUITexture levelForth;
	public GUITexture levelFifth;
	public GUITexture levelSix;
	public GUITexture levelSeven;
	public GUITexture levelEight;
	public GUITexture levelNine;
	public GUITexture levelTen;
	public GUITexture levelEleven;
	public GUITexture levelTwelve;
	public GUITexture levelThirteen;
	public GUITexture levelFourteen;
	public GUITexture levelFifteen;
	public GUITexture levelSixteen;
	public GUITexture levelSeventeen;
	public GUITexture levelEighteen;
	public GUITexture levelNineteen;
	public GUITexture levelTwenty;
	
	/// <summary>
	/// Back button on the select screen; it returns to the main screen immediately, with no
	/// coroutine delay.
	/// </summary>
	public GUITexture backButton;
	public Texture2D back;
	public Texture2D backHover;
	
	/// <summary>
	/// Link button on the select screen, counterpart of moreGamesButton with the same scale pair.
	/// </summary>
	public GUITexture moreGamesSelectButton;
	public Texture2D moreGamesLevel;
	public Texture2D moreGamesHoverLevel;	
	
	/// <summary>
	/// These four buttons are read only in the mouse path; the touch path never tests them. google
	/// and googleSelect rest at 0.25 by 0.13 and grow to 0.26 by 0.14; logo and logoSelect rest at
	/// 0.20 by 0.13 and grow to 0.21 by 0.14.
	/// </summary>
	public GUITexture google;
	public GUITexture logo;
	public GUITexture googleSelect;
	public GUITexture logoSelect;
	
	/// <summary>
	/// Chooses the input path in MenuHandling. When false, it reads Input.touches. When true, it
	/// reads mouse button 0 and the pointer position, and also scales buttons on hover.
	/// </summary>
	public bool isPC;
	
	/// <summary>
	/// Starts true so the first frame shows the main screen. Because it is static, it keeps its
	/// value when this scene is loaded again in the same run; if levelSelect is still true at that
	/// point, MenuCore reopens the select screen.
	/// </summary>
	public static bool mainMenu = true;
	
	/// <summary>
	/// Runs once before this object's first Update. It resets a fixed set of PlayerPrefs integers
	/// every time this component starts, then publishes the inspector roots into the statics that
	/// MenuCore reads.
	/// </summary>
	void Start() {
		// Seven keys are forced to 0 on every start of this menu, discarding any value stored
		// since the last start.
		PlayerPrefs.SetInt("spawnAd1", 0);
		PlayerPrefs.SetInt("spawnAd2", 0);
		PlayerPrefs.SetInt("spawnAd3", 0);
		PlayerPrefs.SetInt("spawnAd4", 0);
		PlayerPrefs.SetInt("spawnAd5", 0);
		PlayerPrefs.SetInt("spawnAd6", 0);
		PlayerPrefs.SetInt("spawnAd7", 0);
		
		// Twenty keys are forced to 1. "spawnAd01" is a different key from "spawnAd1" above, so
		// the two groups never overwrite each other.
		PlayerPrefs.SetInt("spawnAd01", 1);
		PlayerPrefs.SetInt("spawnAd02", 1);
		PlayerPrefs.SetInt("spawnAd03", 1);
		PlayerPrefs.SetInt("spawnAd04", 1);
		PlayerPrefs.SetInt("spawnAd05", 1);
		PlayerPrefs.SetInt("spawnAd06", 1);
		PlayerPrefs.SetInt("spawnAd07", 1);
		PlayerPrefs.SetInt("spawnAd08", 1);
		PlayerPrefs.SetInt("spawnAd09", 1);
		PlayerPrefs.SetInt("spawnAd010", 1);
		PlayerPrefs.SetInt("spawnAd011", 1);
		PlayerPrefs.SetInt("spawnAd012", 1);
		PlayerPrefs.SetInt("spawnAd013", 1);
		PlayerPrefs.SetInt("spawnAd014", 1);
		PlayerPrefs.SetInt("spawnAd015", 1);
		PlayerPrefs.SetInt("spawnAd016", 1);
		PlayerPrefs.SetInt("spawnAd017", 1);
		PlayerPrefs.SetInt("spawnAd018", 1);
		PlayerPrefs.SetInt("spawnAd019", 1);
		PlayerPrefs.SetInt("spawnAd020", 1);
		
		// Must happen before the first MenuCore call. Unity runs Start before this object's first
		// Update, so the statics are set in time as long as both inspector slots are filled.
		selectGUI = selectObject;
		menuGUI = menuObject;
	}
	
	/// <summary>
	/// Order matters. MenuCore applies the flags as they stand at the start of the frame, then
	/// MenuHandling may change them, so a screen switch caused by input shows on the next frame.
	/// </summary>
	void Update() {
		MenuCore();
		MenuHandling();
	}
	
	/// <summary>
	/// Applies the flags to the two roots. The levelSelect check runs second, so if both flags were
	/// true the select screen would win; if both were false, neither root is touched and the last
	/// visibility stays.
	/// </summary>
	void MenuCore() {
		if (mainMenu) {
			selectGUI.SetActive(false);
			menuGUI.SetActive(true);
		}
		if (levelSelect) {
			selectGUI.SetActive(true);
			menuGUI.SetActive(false);
		}
	}
	
	/// <summary>
	/// Reads all menu input for the frame. The Escape handling runs on both paths; after it,
	/// exactly one of the touch block and the mouse block runs, depending on isPC. Each button
	/// action changes the two flags, opens a URL or loads a scene, and plays this object's
	/// AudioSource.
	/// </summary>
	void MenuHandling() {
		// Escape on the main screen quits the application; Application.Quit is ignored when
		// running in the editor.
		if (mainMenu && !levelSelect) {
			if (Input.GetKeyDown(KeyCode.Escape)) {
				Application.Quit();
			}
		}
		// Escape on the select screen goes back. This runs before the per-path blocks, so those
		// blocks already see the updated flags in the same frame.
		if (!mainMenu && levelSelect) {
			if (Input.GetKeyDown(KeyCode.Escape)) {
				mainMenu = true;
				levelSelect = false;
			}
		}
		
		if (!isPC) {
			// Every active touch is tested against every button independently, so two fingers can
			// trigger two buttons in one frame. Began usually enlarges a button, and Ended
			// performs its action and restores the rest scale.
			foreach(Touch touch in Input.touches) {
				// This link opens on touch Began, that is on press, while play, back and the level
				// buttons act on Ended.
				if (touch.phase == TouchPhase.Began && moreGamesButton.HitTest(touch.position) && mainMenu) {
					moreGamesButton.transform.localScale = new Vector3(0.28f, 0.11f, 0);
					Application.OpenURL("https://play.google.com/store/apps/developer?id=GamePortalStudio");
				}
				// Releasing over the button restores its rest scale and plays the click. No URL
				// opens here, because it was already opened on press.
				if (touch.phase == TouchPhase.Ended && moreGamesButton.HitTest(touch.position) && mainMenu) {
					moreGamesButton.transform.localScale = new Vector3(0.27f, 0.1f, 0);
					audio.Play();
				}
				// Play acts on release. The coroutine delays the screen switch by 0.1 s, and
				// mainMenu stays true meanwhile, so another release on play starts a second
				// coroutine that only sets the same flags again.
				if (touch.phase == TouchPhase.Ended && playButton.HitTest(touch.position) && mainMenu) {
					playButton.transform.localScale = new Vector3(0.21f, 0.1f, 0);
					audio.Play();
					StartCoroutine(selectWait());
				}
				// A touch has one phase per frame, so at most one of this Began check and the
				// Ended check above fires for a given touch.
				if (touch.phase == TouchPhase.Began && playButton.HitTest(touch.position) && mainMenu) {
					playButton.transform.localScale = new Vector3(0.22f, 0.11f, 0);
				}
				
				// Runs once per touch inside the loop, so it is reached only on frames with at
				// least one touch; it assigns the same values as the Escape handling above.
				if (Input.GetKeyDown("escape")) {
					levelSelect = false;
					mainMenu = true;
				}
				// The select-screen link enlarges on press and opens its URL on release, the
				// reverse of the main-screen link.
				if (touch.phase == TouchPhase.Began && moreGamesSelectButton.HitTest(touch.position) && levelSelect) {
					moreGamesSelectButton.transform.localScale = new Vector3(0.28f, 0.11f, 0);
				}
				if (touch.phase == TouchPhase.Ended && moreGamesSelectButton.HitTest(touch.position) && levelSelect) {
					audio.Play();
					moreGamesSelectButton.transform.localScale = new Vector3(0.27f, 0.1f, 0);
					Application.OpenURL("https://play.google.com/store/apps/developer?id=GamePortalStudio");
				}
				// Back on release restores the rest scale, plays the click and flips both flags
				// directly, without the delay used by play.
				if (touch.phase == TouchPhase.Ended && backButton.HitTest(touch.position) && levelSelect) {
					backButton.transform.localScale = new Vector3(0.21f, 0.1f, 0);
					audio.Play();
					levelSelect = false;
					mainMenu = true;
				}
				if (touch.phase == TouchPhase.Began && backButton.HitTest(touch.position) && levelSelect) {
					backButton.transform.localScale = new Vector3(0.22f, 0.11f, 0);
				}
				
				// Level 1 has no unlock condition and is always available. As with the
				// other level-select buttons, a level button takes touches only while levelSelect
				// is true.
				if (touch.phase == TouchPhase.Ended && levelFirst.HitTest(touch.position) && levelSelect) {
					levelFirst.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
					audio.Play();
					// The level name is stored before the load call. The touch path loads scene
					// index 22, while the mouse path below loads index 21 for the same levels.
					// Application.LoadLevel returns normally, so the remaining checks in this loop
					// iteration still run in the same frame.
					PlayerPrefs.SetString("LoadingLevel", "Level1");
					Application.LoadLevel(22);
				}
				if (touch.phase == TouchPhase.Began && levelFirst.HitTest(touch.position) && levelSelect) {
					levelFirst.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
				}
				
				// Gate for level 2: TimeRating1 must be at least 40 and below 59. For example, 45
				// unlocks the level, while 39.9 and 59 do not. A key never written reads as 0 from
				// GetFloat, which keeps the level locked. While locked, the button gets neither
				// the press scale nor a load.
				if (PlayerPrefs.GetFloat("TimeRating1") >= 40 && PlayerPrefs.GetFloat("TimeRating1") < 59) {
					if (touch.phase == TouchPhase.Ended && levelSecond.HitTest(touch.position) && levelSelect) {
						levelSecond.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level2");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelSecond.HitTest(touch.position) && levelSelect) {
						levelSecond.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				// Gate for level 3 on TimeRating2: from 80 up to but not including 119. For
				// example, 100 passes and 119 fails.
				if (PlayerPrefs.GetFloat("TimeRating2") >= 80 && PlayerPrefs.GetFloat("TimeRating2") < 119) {
					if (touch.phase == TouchPhase.Ended && levelThird.HitTest(touch.position) && levelSelect) {
						levelThird.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level3");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelThird.HitTest(touch.position) && levelSelect) {
						levelThird.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				// Levels 4 through 11 share the range from 100 up to but not including 139, each
				// tested on the previous level's key. For example, a TimeRating3 of 138.5 unlocks
				// level 4.
				if (PlayerPrefs.GetFloat("TimeRating3") >= 100 && PlayerPrefs.GetFloat("TimeRating3") < 139) {
					if (touch.phase == TouchPhase.Ended && levelForth.HitTest(touch.position) && levelSelect) {
						levelForth.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level4");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelForth.HitTest(touch.position) && levelSelect) {
						levelForth.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				// Same range as the level 4 gate, now tested on TimeRating4 for level 5.
				if (PlayerPrefs.GetFloat("TimeRating4") >= 100 && PlayerPrefs.GetFloat("TimeRating4") < 139) {
					if (touch.phase == TouchPhase.Ended && levelFifth.HitTest(touch.position) && levelSelect) {
						levelFifth.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level5");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelFifth.HitTest(touch.position) && levelSelect) {
						levelFifth.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating5") >= 100 && PlayerPrefs.GetFloat("TimeRating5") < 139) {
					if (touch.phase == TouchPhase.Ended && levelSix.HitTest(touch.position) && levelSelect) {
						levelSix.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level6");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelSix.HitTest(touch.position) && levelSelect) {
						levelSix.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating6") >= 100 && PlayerPrefs.GetFloat("TimeRating6") < 139) {
					if (touch.phase == TouchPhase.Ended && levelSeven.HitTest(touch.position) && levelSelect) {
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level7");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelSeven.HitTest(touch.position) && levelSelect) {
						levelSeven.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating7") >= 100 && PlayerPrefs.GetFloat("TimeRating7") < 139) {
					if (touch.phase == TouchPhase.Ended && levelEight.HitTest(touch.position) && levelSelect) {
						levelEight.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level8");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelEight.HitTest(touch.position) && levelSelect) {
						levelEight.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating8") >= 100 && PlayerPrefs.GetFloat("TimeRating8") < 139) {
					if (touch.phase == TouchPhase.Ended && levelNine.HitTest(touch.position) && levelSelect) {
						levelNine.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level9");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelNine.HitTest(touch.position) && levelSelect) {
						levelNine.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating9") >= 100 && PlayerPrefs.GetFloat("TimeRating9") < 139) {
					if (touch.phase == TouchPhase.Ended && levelTen.HitTest(touch.position) && levelSelect) {
						levelTen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level10");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelTen.HitTest(touch.position) && levelSelect) {
						levelTen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating10") >= 100 && PlayerPrefs.GetFloat("TimeRating10") < 139) {
					if (touch.phase == TouchPhase.Ended && levelEleven.HitTest(touch.position) && levelSelect) {
						levelEleven.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level11");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelEleven.HitTest(touch.position) && levelSelect) {
						levelEleven.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				// From level 12 to level 20 the upper bound is 159 instead of 139. A TimeRating11
				// of 150 unlocks level 12, while the same value would unlock none of levels 4 to
				// 11.
				if (PlayerPrefs.GetFloat("TimeRating11") >= 100 && PlayerPrefs.GetFloat("TimeRating11") < 159) {
					if (touch.phase == TouchPhase.Ended && levelTwelve.HitTest(touch.position) && levelSelect) {
						levelTwelve.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level12");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelTwelve.HitTest(touch.position) && levelSelect) {
						levelTwelve.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating12") >= 100 && PlayerPrefs.GetFloat("TimeRating12") < 159) {
					if (touch.phase == TouchPhase.Ended && levelThirteen.HitTest(touch.position) && levelSelect) {
						levelThirteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level13");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelThirteen.HitTest(touch.position) && levelSelect) {
						levelThirteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating13") >= 100 && PlayerPrefs.GetFloat("TimeRating13") < 159) {
					if (touch.phase == TouchPhase.Ended && levelFourteen.HitTest(touch.position) && levelSelect) {
						levelFourteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level14");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelFourteen.HitTest(touch.position) && levelSelect) {
						levelFourteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating14") >= 100 && PlayerPrefs.GetFloat("TimeRating14") < 159) {
					if (touch.phase == TouchPhase.Ended && levelFifteen.HitTest(touch.position) && levelSelect) {
						levelFifteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level15");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelFifteen.HitTest(touch.position) && levelSelect) {
						levelFifteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating15") >= 100 && PlayerPrefs.GetFloat("TimeRating15") < 159) {
					if (touch.phase == TouchPhase.Ended && levelSixteen.HitTest(touch.position) && levelSelect) {
						levelSixteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level16");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelSixteen.HitTest(touch.position) && levelSelect) {
						levelSixteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating16") >= 100 && PlayerPrefs.GetFloat("TimeRating16") < 159) {
					if (touch.phase == TouchPhase.Ended && levelSeventeen.HitTest(touch.position) && levelSelect) {
						levelSeventeen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level17");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelSeventeen.HitTest(touch.position) && levelSelect) {
						levelSeventeen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating17") >= 100 && PlayerPrefs.GetFloat("TimeRating17") < 159) {
					if (touch.phase == TouchPhase.Ended && levelEighteen.HitTest(touch.position) && levelSelect) {
						levelEighteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level18");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelEighteen.HitTest(touch.position) && levelSelect) {
						levelEighteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating18") >= 100 && PlayerPrefs.GetFloat("TimeRating18") < 159) {
					if (touch.phase == TouchPhase.Ended && levelNineteen.HitTest(touch.position) && levelSelect) {
						levelNineteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level19");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelNineteen.HitTest(touch.position) && levelSelect) {
						levelNineteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
				
				// Last gate: level 20 depends on TimeRating19 with the same 100 to 159 range; no
				// level depends on a TimeRating20 key.
				if (PlayerPrefs.GetFloat("TimeRating19") >= 100 && PlayerPrefs.GetFloat("TimeRating19") < 159) {
					if (touch.phase == TouchPhase.Ended && levelTwenty.HitTest(touch.position) && levelSelect) {
						levelTwenty.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level20");
						Application.LoadLevel(22);
					}
					if (touch.phase == TouchPhase.Began && levelTwenty.HitTest(touch.position) && levelSelect) {
						levelTwenty.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
				}
			}
		}
		
		// Mouse path. Each button block uses GetMouseButtonUp for the action and
		// GetMouseButtonDown for the press scale, then a plain HitTest for the hover scale.
		if (isPC) {
			// Main-screen buttons are tested only while mainMenu is true. The select-screen block
			// below needs the opposite flags, so one frame never handles both screens unless the
			// flags change between the two checks.
			if (mainMenu) {
				// Unlike on the touch path, this link opens on release, and the click plays after
				// the URL call.
				if (Input.GetMouseButtonUp(0) && moreGamesButton.HitTest(Input.mousePosition)) {
					moreGamesButton.transform.localScale = new Vector3(0.27f, 0.1f, 0);
					Application.OpenURL("http://www.game-portal.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=moregames_button");
					audio.Play();
				}
				if (Input.GetMouseButtonDown(0) && moreGamesButton.HitTest(Input.mousePosition)) {
					moreGamesButton.transform.localScale = new Vector3(0.28f, 0.11f, 0);
				}
				// This hover check runs last in the block and decides the scale that remains: 0.28
				// by 0.11 while the pointer is over the button, otherwise 0.27 by 0.10. The scale
				// set on press or release is overwritten in the same frame.
				if (moreGamesButton.HitTest(Input.mousePosition)) {
					moreGamesButton.transform.localScale = new Vector3(0.28f, 0.11f, 0);
				}
				else {
					moreGamesButton.transform.localScale = new Vector3(0.27f, 0.1f, 0);
				}
				
				// Opens an external URL and plays the click on release; its scale follows the same
				// press, release and hover order as the button above.
				if (Input.GetMouseButtonUp(0) && google.HitTest(Input.mousePosition)) {
					google.transform.localScale = new Vector3(0.25f, 0.13f, 0);
					Application.OpenURL("https://play.google.com/store/apps/developer?id=GamePortalStudio");
					audio.Play();
				}
				if (Input.GetMouseButtonDown(0) && google.HitTest(Input.mousePosition)) {
					google.transform.localScale = new Vector3(0.26f, 0.14f, 0);
				}
				// As above, hover decides the final scale, so a click that ends over the button
				// leaves it at 0.26 by 0.14.
				if (google.HitTest(Input.mousePosition)) {
					google.transform.localScale = new Vector3(0.26f, 0.14f, 0);
				}
				else {
					google.transform.localScale = new Vector3(0.25f, 0.13f, 0);
				}
				
				// Same pattern as the button above, with its own scale pair and URL.
				if (Input.GetMouseButtonUp(0) && logo.HitTest(Input.mousePosition)) {
					logo.transform.localScale = new Vector3(0.2f, 0.13f, 0);
					Application.OpenURL("http://www.game-portal.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=logo_GamePortal");
					audio.Play();
				}
				if (Input.GetMouseButtonDown(0) && logo.HitTest(Input.mousePosition)) {
					logo.transform.localScale = new Vector3(0.21f, 0.14f, 0);
				}
				if (logo.HitTest(Input.mousePosition)) {
					logo.transform.localScale = new Vector3(0.21f, 0.14f, 0);
				}
				else {
					logo.transform.localScale = new Vector3(0.2f, 0.13f, 0);
				}
				
				// As on the touch path, release starts the 0.1 s coroutine. mainMenu stays true
				// until the coroutine finishes, so hover scaling on this screen keeps running in
				// the meantime.
				if (Input.GetMouseButtonUp(0) && playButton.HitTest(Input.mousePosition)) {
					playButton.transform.localScale = new Vector3(0.21f, 0.1f, 0);
					audio.Play();
					StartCoroutine(selectWait());
				}
				if (Input.GetMouseButtonDown(0) && playButton.HitTest(Input.mousePosition)) {
					playButton.transform.localScale = new Vector3(0.22f, 0.11f, 0);
				}
				if (playButton.HitTest(Input.mousePosition)) {
					playButton.transform.localScale = new Vector3(0.22f, 0.11f, 0);
				}
				else {
					playButton.transform.localScale = new Vector3(0.21f, 0.1f, 0);
				}
			}
			// Every level-select control here requires levelSelect to be true and mainMenu false.
			// The touch path checks levelSelect alone.
			if (levelSelect && !mainMenu) {
				if (Input.GetKeyDown("escape")) {
					levelSelect = false;
					mainMenu = true;
				}
				
				// The select-screen link acts on release here, and the click plays before the URL
				// call.
				if (Input.GetMouseButtonUp(0) && moreGamesSelectButton.HitTest(Input.mousePosition)) {
					audio.Play();
					moreGamesSelectButton.transform.localScale = new Vector3(0.27f, 0.1f, 0);
					Application.OpenURL("http://www.game-portal.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=moregames_button");
				}
				if (Input.GetMouseButtonDown(0) && moreGamesSelectButton.HitTest(Input.mousePosition)) {
					moreGamesSelectButton.transform.localScale = new Vector3(0.28f, 0.11f, 0);
				}
				if (moreGamesSelectButton.HitTest(Input.mousePosition)) {
					moreGamesSelectButton.transform.localScale = new Vector3(0.28f, 0.11f, 0);
				}
				else {
					moreGamesSelectButton.transform.localScale = new Vector3(0.27f, 0.1f, 0);
				}
				
				// googleSelect and logoSelect mirror google and logo on the main screen, with the
				// same scales and the same URLs.
				if (Input.GetMouseButtonUp(0) && googleSelect.HitTest(Input.mousePosition)) {
					googleSelect.transform.localScale = new Vector3(0.25f, 0.13f, 0);
					Application.OpenURL("https://play.google.com/store/apps/developer?id=GamePortalStudio");
					audio.Play();
				}
				if (Input.GetMouseButtonDown(0) && googleSelect.HitTest(Input.mousePosition)) {
					googleSelect.transform.localScale = new Vector3(0.26f, 0.14f, 0);
				}
				if (googleSelect.HitTest(Input.mousePosition)) {
					googleSelect.transform.localScale = new Vector3(0.26f, 0.14f, 0);
				}
				else {
					googleSelect.transform.localScale = new Vector3(0.25f, 0.13f, 0);
				}
				
				if (Input.GetMouseButtonUp(0) && logoSelect.HitTest(Input.mousePosition)) {
					logoSelect.transform.localScale = new Vector3(0.2f, 0.13f, 0);
					Application.OpenURL("http://www.game-portal.example/?utm_source=app1_tank&utm_medium=app1_tank&utm_campaign=app1_tank&utm_content=logo_GamePortal");
					audio.Play();
				}
				if (Input.GetMouseButtonDown(0) && logoSelect.HitTest(Input.mousePosition)) {
					logoSelect.transform.localScale = new Vector3(0.21f, 0.14f, 0);
				}
				if (logoSelect.HitTest(Input.mousePosition)) {
					logoSelect.transform.localScale = new Vector3(0.21f, 0.14f, 0);
				}
				else {
					logoSelect.transform.localScale = new Vector3(0.2f, 0.13f, 0);
				}
				
				// The enclosing condition was checked once on entry, so after back flips the flags
				// the level checks below still run for the rest of this frame.
				if (Input.GetMouseButtonUp(0) && backButton.HitTest(Input.mousePosition)) {
					backButton.transform.localScale = new Vector3(0.21f, 0.1f, 0);
					audio.Play();
					levelSelect = false;
					mainMenu = true;
				}
				if (Input.GetMouseButtonDown(0) && backButton.HitTest(Input.mousePosition)) {
					backButton.transform.localScale = new Vector3(0.22f, 0.11f, 0);
				}
				if (backButton.HitTest(Input.mousePosition)) {
					backButton.transform.localScale = new Vector3(0.22f, 0.11f, 0);
				}
				else {
					backButton.transform.localScale = new Vector3(0.21f, 0.1f, 0);
				}
				
				// Level 1 has no gate in the mouse path either; it loads scene index 21.
				if (Input.GetMouseButtonUp(0) && levelFirst.HitTest(Input.mousePosition)) {
					levelFirst.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
					audio.Play();
					PlayerPrefs.SetString("LoadingLevel", "Level1");
					Application.LoadLevel(21);
				}
				if (Input.GetMouseButtonDown(0) && levelFirst.HitTest(Input.mousePosition)) {
					levelFirst.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
				}
				// The hover rule runs after the press and release lines, so the button leaves the
				// frame enlarged while the pointer is over it.
				if (levelFirst.HitTest(Input.mousePosition)) {
					levelFirst.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
				}
				else {
					levelFirst.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
				}
				
				// The gates match the touch path, key by key. When a gate fails, the button's
				// scale is not updated at all, so it keeps whatever size it last had.
				if (PlayerPrefs.GetFloat("TimeRating1") >= 40 && PlayerPrefs.GetFloat("TimeRating1") < 59) {
					if (Input.GetMouseButtonUp(0) && levelSecond.HitTest(Input.mousePosition)) {
						levelSecond.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level2");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelSecond.HitTest(Input.mousePosition)) {
						levelSecond.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelSecond.HitTest(Input.mousePosition)) {
						levelSecond.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelSecond.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				// Level 3 gate on TimeRating2, 80 up to but not including 119, as on the touch
				// path.
				if (PlayerPrefs.GetFloat("TimeRating2") >= 80 && PlayerPrefs.GetFloat("TimeRating2") < 119) {
					if (Input.GetMouseButtonUp(0) && levelThird.HitTest(Input.mousePosition)) {
						levelThird.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level3");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelThird.HitTest(Input.mousePosition)) {
						levelThird.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelThird.HitTest(Input.mousePosition)) {
						levelThird.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelThird.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				// Levels 4 to 11 use the 100 to 139 range here too; for example, 139 exactly keeps
				// level 4 locked.
				if (PlayerPrefs.GetFloat("TimeRating3") >= 100 && PlayerPrefs.GetFloat("TimeRating3") < 139) {
					if (Input.GetMouseButtonUp(0) && levelForth.HitTest(Input.mousePosition)) {
						levelForth.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level4");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelForth.HitTest(Input.mousePosition)) {
						levelForth.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelForth.HitTest(Input.mousePosition)) {
						levelForth.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelForth.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating4") >= 100 && PlayerPrefs.GetFloat("TimeRating4") < 139) {
					if (Input.GetMouseButtonUp(0) && levelFifth.HitTest(Input.mousePosition)) {
						levelFifth.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level5");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelFifth.HitTest(Input.mousePosition)) {
						levelFifth.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelFifth.HitTest(Input.mousePosition)) {
						levelFifth.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelFifth.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating5") >= 100 && PlayerPrefs.GetFloat("TimeRating5") < 139) {
					if (Input.GetMouseButtonUp(0) && levelSix.HitTest(Input.mousePosition)) {
						levelSix.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level6");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelSix.HitTest(Input.mousePosition)) {
						levelSix.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelSix.HitTest(Input.mousePosition)) {
						levelSix.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelSix.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating6") >= 100 && PlayerPrefs.GetFloat("TimeRating6") < 139) {
					if (Input.GetMouseButtonUp(0) && levelSeven.HitTest(Input.mousePosition)) {
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level7");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelSeven.HitTest(Input.mousePosition)) {
						levelSeven.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelSeven.HitTest(Input.mousePosition)) {
						levelSeven.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelSeven.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating7") >= 100 && PlayerPrefs.GetFloat("TimeRating7") < 139) {
					if (Input.GetMouseButtonUp(0) && levelEight.HitTest(Input.mousePosition)) {
						levelEight.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level8");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelEight.HitTest(Input.mousePosition)) {
						levelEight.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelEight.HitTest(Input.mousePosition)) {
						levelEight.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelEight.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating8") >= 100 && PlayerPrefs.GetFloat("TimeRating8") < 139) {
					if (Input.GetMouseButtonUp(0) && levelNine.HitTest(Input.mousePosition)) {
						levelNine.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level9");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelNine.HitTest(Input.mousePosition)) {
						levelNine.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelNine.HitTest(Input.mousePosition)) {
						levelNine.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelNine.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating9") >= 100 && PlayerPrefs.GetFloat("TimeRating9") < 139) {
					if (Input.GetMouseButtonUp(0) && levelTen.HitTest(Input.mousePosition)) {
						levelTen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level10");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelTen.HitTest(Input.mousePosition)) {
						levelTen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelTen.HitTest(Input.mousePosition)) {
						levelTen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelTen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating10") >= 100 && PlayerPrefs.GetFloat("TimeRating10") < 139) {
					if (Input.GetMouseButtonUp(0) && levelEleven.HitTest(Input.mousePosition)) {
						levelEleven.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level11");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelEleven.HitTest(Input.mousePosition)) {
						levelEleven.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelEleven.HitTest(Input.mousePosition)) {
						levelEleven.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelEleven.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				// From here to level 20 the upper bound is 159, again matching the touch path.
				if (PlayerPrefs.GetFloat("TimeRating11") >= 100 && PlayerPrefs.GetFloat("TimeRating11") < 159) {
					if (Input.GetMouseButtonUp(0) && levelTwelve.HitTest(Input.mousePosition)) {
						levelTwelve.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level12");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelTwelve.HitTest(Input.mousePosition)) {
						levelTwelve.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelTwelve.HitTest(Input.mousePosition)) {
						levelTwelve.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelTwelve.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating12") >= 100 && PlayerPrefs.GetFloat("TimeRating12") < 159) {
					if (Input.GetMouseButtonUp(0) && levelThirteen.HitTest(Input.mousePosition)) {
						levelThirteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level13");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelThirteen.HitTest(Input.mousePosition)) {
						levelThirteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelThirteen.HitTest(Input.mousePosition)) {
						levelThirteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelThirteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating13") >= 100 && PlayerPrefs.GetFloat("TimeRating13") < 159) {
					if (Input.GetMouseButtonUp(0) && levelFourteen.HitTest(Input.mousePosition)) {
						levelFourteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level14");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelFourteen.HitTest(Input.mousePosition)) {
						levelFourteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelFourteen.HitTest(Input.mousePosition)) {
						levelFourteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelFourteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating14") >= 100 && PlayerPrefs.GetFloat("TimeRating14") < 159) {
					if (Input.GetMouseButtonUp(0) && levelFifteen.HitTest(Input.mousePosition)) {
						levelFifteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level15");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelFifteen.HitTest(Input.mousePosition)) {
						levelFifteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelFifteen.HitTest(Input.mousePosition)) {
						levelFifteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelFifteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating15") >= 100 && PlayerPrefs.GetFloat("TimeRating15") < 159) {
					if (Input.GetMouseButtonUp(0) && levelSixteen.HitTest(Input.mousePosition)) {
						levelSixteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level16");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelSixteen.HitTest(Input.mousePosition)) {
						levelSixteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelSixteen.HitTest(Input.mousePosition)) {
						levelSixteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelSixteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating16") >= 100 && PlayerPrefs.GetFloat("TimeRating16") < 159) {
					if (Input.GetMouseButtonUp(0) && levelSeventeen.HitTest(Input.mousePosition)) {
						levelSeventeen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level17");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelSeventeen.HitTest(Input.mousePosition)) {
						levelSeventeen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelSeventeen.HitTest(Input.mousePosition)) {
						levelSeventeen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelSeventeen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating17") >= 100 && PlayerPrefs.GetFloat("TimeRating17") < 159) {
					if (Input.GetMouseButtonUp(0) && levelEighteen.HitTest(Input.mousePosition)) {
						levelEighteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level18");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelEighteen.HitTest(Input.mousePosition)) {
						levelEighteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelEighteen.HitTest(Input.mousePosition)) {
						levelEighteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelEighteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				if (PlayerPrefs.GetFloat("TimeRating18") >= 100 && PlayerPrefs.GetFloat("TimeRating18") < 159) {
					if (Input.GetMouseButtonUp(0) && levelNineteen.HitTest(Input.mousePosition)) {
						levelNineteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level19");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelNineteen.HitTest(Input.mousePosition)) {
						levelNineteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelNineteen.HitTest(Input.mousePosition)) {
						levelNineteen.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelNineteen.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
				
				// Level 20 is gated on TimeRating19, from 100 up to but not including 159.
				if (PlayerPrefs.GetFloat("TimeRating19") >= 100 && PlayerPrefs.GetFloat("TimeRating19") < 159) {
					if (Input.GetMouseButtonUp(0) && levelTwenty.HitTest(Input.mousePosition)) {
						levelTwenty.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel", "Level20");
						Application.LoadLevel(21);
					}
					if (Input.GetMouseButtonDown(0) && levelTwenty.HitTest(Input.mousePosition)) {
						levelTwenty.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);
					}
					if (levelTwenty.HitTest(Input.mousePosition)) {
						levelTwenty.transform.localScale = new Vector3(0.11f, 0.14f, 0.0f);	
					}
					else {
						levelTwenty.transform.localScale = new Vector3(0.1f, 0.13f, 0.0f);	
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Delays the switch to level select by 0.1 s of scaled game time; if Time.timeScale were 0,
	/// the wait would not finish and the flags would not flip.
	/// </summary>
	IEnumerator selectWait() {
		yield return new WaitForSeconds(0.1f);
		// Both flags are set together, so the next MenuCore call shows only the select root and
		// hides the menu root.
		levelSelect = true;
		mainMenu = false;
		StopCoroutine("selectWait");
	}
}
