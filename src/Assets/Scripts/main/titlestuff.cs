/*
 * Runs the title screen buttons, using shared game state from the globalvars component on the Main
 * Camera. Main finds that component and caches the credits panel and continue button before either
 * can be deactivated. After 0.1 seconds it shows the continue button only when a game is active
 * and applies the stored mute state. Start resets all shared variables before loading the intro
 * scene, while continue loads the main scene without resetting.
 */
using UnityEngine;
using UnityEngine.UI;

public class titlestuff : MonoBehaviour
{

	public globalvars global;
	public audiomanager play;

	Ray ray;
	RaycastHit hit;
	object clicked;

	bool startclicked = false;
	bool continueclicked = false;

	/// <summary>
	/// Kept as a field because GameObject.Find only returns active objects, so once hidden the
	/// panel cannot be found again by name.
	/// </summary>
	GameObject creditsbg; 


	public GameObject contButton;

	public Sprite muteoffImage;
	public Sprite muteonImage;
		
	/// <summary>
	/// Switches between a 1280x720 window and full screen at the display's current resolution.
	/// </summary>
	public void toggleFullScreen ()
	{
		if (Screen.fullScreen)
			Screen.SetResolution (1280, 720, false);
		else
			Screen.SetResolution (Screen.currentResolution.width, Screen.currentResolution.height, true);
	}

	public void SHOWCREDITS () {
		creditsbg.SetActive(true);
	}

	public void HIDECREDITS () {
		if (GameObject.Find("CREDITSBG") != null)
			creditsbg.SetActive(false);
	}

	public void TOGGLEFULLSCREEN () {
		if (Screen.fullScreen)
			Screen.SetResolution (1280, 720, false);
		else
			Screen.SetResolution (Screen.currentResolution.width, Screen.currentResolution.height, true);
	}

	public void PSICLICKED ()
	{
		print ("PSI LOGO CLICKED");
			Application.ExternalEval("window.open('http://www.studio.example','_blank')");

	}

	public void GOOGLECLICKED ()
	{
		print ("GOOGLE CLICKED");

			Application.ExternalEval("window.open('https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en_GB','_blank')");
	
	
	}

	public void AMAZONCLICKED ()
	{
		print ("AMAZON CLICKED");

			Application.ExternalEval("window.open('http://www.amazon.co.uk/s?ie=UTF8&field-keywords=Example%20Studio&index=mobile-apps&search-type=ss','_blank')");

	}

	public void STARTGAME ()
	{
		// The flag means repeated clicks while the level loads reset the variables and start the
		// load only once.
		if (startclicked == false) {
			startclicked = true;
			global.resetAllVars ();
			Application.LoadLevel ("2intro");
		}
	}



	public void CONTINUEGAME ()
	{


		if (!continueclicked)
			if (global.gameActive) {
				continueclicked = true;

				Application.LoadLevel ("main");
			}
	}

	/// <summary>
	/// Volume, the shared flag, the saved "muted" value and the button sprite change together so
	/// they stay consistent.
	/// </summary>
	public void MUTEONOFF () {
		if (global.muted != true) {
			AudioListener.volume = 0;
			global.muted = true;
			ES2.Save (true, "muted");
			GameObject.Find ("TITLEMUTEBUTTON").GetComponent<Image> ().sprite = muteonImage;
		} else {
			AudioListener.volume = 1;
			global.muted = false;
			ES2.Save (false, "muted");
			GameObject.Find ("TITLEMUTEBUTTON").GetComponent<Image> ().sprite = muteoffImage;
		}
	}

	public void CHECKIFMUTED () {

		if (global.muted) {
			AudioListener.volume = 0;
			GameObject.Find ("TITLEMUTEBUTTON").GetComponent<Image> ().sprite = muteonImage;

		} else {
			AudioListener.volume = 1;
			GameObject.Find ("TITLEMUTEBUTTON").GetComponent<Image> ().sprite = muteoffImage;

		}

	}
	
	public void checkContinue () {
		contButton.SetActive(global.gameActive);
	}
	
	public void Main () {
		



		Screen.showCursor = true;

		global = (globalvars)GameObject.Find ("Main Camera").GetComponent (typeof(globalvars));

		play = (audiomanager)gameObject.GetComponent (typeof(audiomanager));

		creditsbg = GameObject.Find("CREDITSBG");
		HIDECREDITS ();

		print ("GAME ACTIVE = " + global.gameActive);
		
		if (GameObject.Find("fullscreentext") != null)
				GameObject.Find("fullscreentext").SetActive(true);
				
				contButton = GameObject.Find ("continuebutton");

		Invoke ("checkContinue", 0.1f);
		Invoke ("CHECKIFMUTED", 0.1f);

	}
}
