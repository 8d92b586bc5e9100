/*
 * Runs the intro scene's point-and-click play around the house. Each frame it first opens the
 * front door once five pentacle switches are done, then casts a ray from the mouse. On a
 * left-button release it routes the hit collider's name by the current camera position: it moves
 * the camera, plays sounds, animates props or updates shared flags. Otherwise it fills the hover
 * text for that position. Most state lives in the globalvars component on the Main Camera, which
 * Main must wire up, together with the audio and camera helpers, before Update can run. Clicking
 * the open doorway from position 4 sets position 5 and loads the "main" scene five seconds later.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class introstuff : MonoBehaviour
{
	/// <summary>
	/// Shared state from the Main Camera; CAMPOSITION picks which click branch and which hover
	/// handler run, and description and itemMode carry the hover text.
	/// </summary>
	public globalvars global;

	public audiomanager play;

	public cameramovetools cameratools;

	public Ray pointerRay;

	public RaycastHit hit;

	/// <summary>
	/// Holds the hovered collider's name as an object, compared against string names with
	/// RuntimeServices.EqualityOperator.
	/// </summary>
	public object overStuff;

	/// <summary>
	/// Name of the collider hit on the last click, or null when the ray missed, so that no name
	/// comparison matches.
	/// </summary>
	public object clicked;

	public bool overActive;

	public GameObject overTEXT;

	public GameObject Spotlight;

	public Transform LookAtTarget;

	public Vector3 MouseCoords;

	public float MouseX;

	public float MouseY;

	/// <summary>
	/// One-shot flags: they let the grate and tombstone animations and sounds play only on the
	/// first click, and they switch which hover text is shown.
	/// </summary>
	public bool sidegrateopened;

	public bool tombstonefell;

	public ParticleSystem batEmitter;

	/// <summary>
	/// While true, Update ignores clicks and skips hover handling and spotlight aiming; it starts
	/// true and is cleared half a second after HIDEINTRO.
	/// </summary>
	public bool INTROTEXTON;

	public AudioClip intromusic;

	public AudioClip opengrate;

	public introstuff()
	{
		INTROTEXTON = true;
	}

	public virtual void HIDEINTRO()
	{
		// Clearing INTROTEXTON through Invoke rather than at once keeps clicks and hover ignored
		// for another 0.5 s.
		Invoke("waitintro", 0.5f);
		global.description = "What a creepy old house!";
		GameObject.Find("undertext").guiTexture.enabled = true;
		print("HIDE INTRO CANVAS");
		// GameObject.Find returns null when the canvas is absent or already inactive, so the guard
		// stops a second call from failing.
		if (GameObject.Find("introtextcanvas") != null)
		{
			GameObject.Find("introtextcanvas").SetActive(false);
		}
	}

	public virtual void waitintro()
	{
		INTROTEXTON = false;
	}

	public virtual void playIntromusic()
	{
		// Plays the clip from a temporary source placed at the main camera's position.
		AudioSource.PlayClipAtPoint(intromusic, Camera.main.transform.position);
	}

	public virtual void playOpengrate()
	{
		AudioSource.PlayClipAtPoint(opengrate, Camera.main.transform.position);
	}

	public virtual void Update()
	{
		// The door check runs before click handling, so a fifth switch set on one frame opens the
		// door at the start of the next.
		checkifdooropen();
		pointerRay = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Clicks act only on button release, only while the camera is not moving and only once the
		// intro text is gone.
		if (Input.GetMouseButtonUp(0) && !cameratools.cameramoving && !INTROTEXTON)
		{
			clicked = null;
			if (Physics.Raycast(pointerRay, out hit))
			{
				Debug.Log(hit.collider.name);
				clicked = hit.collider.name;
			}
			// An if/else chain handles one position per click, so a handler that changes
			// CAMPOSITION cannot trigger a second branch on the same click.
			if (global.CAMPOSITION == 0)
			{
				if (RuntimeServices.EqualityOperator(clicked, "steps") && global.CAMPOSITION == 0)
				{
					Debug.Log("STEPS CLICKED");
					// The first move runs at four times camspeed and starts the intro music,
					// taking the position from 0 to 1.
					cameratools.Movetotarget("CAM1", global.camspeed * 4);
					global.CAMPOSITION = 1;
					resetText();
					playIntromusic();
				}
			}
			else if (global.CAMPOSITION == 1)
			{
				if (RuntimeServices.EqualityOperator(clicked, "overright"))
				{
					Debug.Log("RIGHT CLICKED");
					cameratools.Movetotarget("CAM2", global.camspeed);
					global.CAMPOSITION = 2;
					resetText();
				}
				if (RuntimeServices.EqualityOperator(clicked, "overleft"))
				{
					Debug.Log("LEFT CLICKED");
					cameratools.Movetotarget("CAM3", global.camspeed);
					global.CAMPOSITION = 3;
					resetText();
				}
				if (RuntimeServices.EqualityOperator(clicked, "door1"))
				{
					Debug.Log("DOOR1 CLICKED");
					cameratools.Movetotarget("CAM4", global.camspeed);
					global.CAMPOSITION = 4;
					resetText();
				}
				// The open doorway also leads to position 4, but only after introdooropen is set.
				if (RuntimeServices.EqualityOperator(clicked, "enterthehouse") && global.introdooropen)
				{
					Debug.Log("DOOR1 CLICKED");
					cameratools.Movetotarget("CAM4", global.camspeed);
					global.CAMPOSITION = 4;
					resetText();
				}
			}
			else if (global.CAMPOSITION == 2)
			{
				// The sidegrateopened guard makes a repeat click do nothing, so the grate sound
				// and animation play once.
				if (RuntimeServices.EqualityOperator(clicked, "sidegrate") && !sidegrateopened)
				{
					Debug.Log("GRATE CLICKED");
					sidegrateopened = true;
					play.playOpengrate();
					GameObject.Find("anim-sidegrate").animation.Play("sidegrateopen");
				}
				if (RuntimeServices.EqualityOperator(clicked, "overright"))
				{
					Debug.Log("RIGHT CLICKED");
					cameratools.Movetotarget("CAM1", global.camspeed);
					global.CAMPOSITION = 1;
					resetText();
				}
				// Each pentacle's done flag stops a repeat click from counting twice. The five
				// switches (pent4 and pent5 here, pent3 at position 3, pent1 and pent2 at position
				// 4) bring pswitchesdone to exactly 5, which checkifdooropen waits for.
				if (RuntimeServices.EqualityOperator(clicked, "pent4") && !global.pswitch4done)
				{
					global.pswitch4done = true;
					global.pswitchesdone += 1;
					play.playLock1();
					// Turns the pentacle to local z 180 over one second at a linear pace.
					iTween.RotateTo(GameObject.Find("pent4"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
				}
				if (RuntimeServices.EqualityOperator(clicked, "pent5") && !global.pswitch5done)
				{
					global.pswitch5done = true;
					global.pswitchesdone += 1;
					play.playLock1();
					iTween.RotateTo(GameObject.Find("pent5"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
				}
			}
			else if (global.CAMPOSITION == 3)
			{
				if (RuntimeServices.EqualityOperator(clicked, "tombstonefall") && !tombstonefell)
				{
					Debug.Log("GRATE CLICKED");
					tombstonefell = true;
					play.playKnockover();
					GameObject.Find("tombstone").animation.Play("tfall");
				}
				if (RuntimeServices.EqualityOperator(clicked, "overleft"))
				{
					Debug.Log("LEFT CLICKED");
					cameratools.Movetotarget("CAM1", global.camspeed);
					global.CAMPOSITION = 1;
					resetText();
				}
				if (RuntimeServices.EqualityOperator(clicked, "pent3") && !global.pswitch3done)
				{
					global.pswitch3done = true;
					global.pswitchesdone += 1;
					play.playLock1();
					iTween.RotateTo(GameObject.Find("pent3"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
				}
			}
			else if (global.CAMPOSITION == 4)
			{
				if (RuntimeServices.EqualityOperator(clicked, "overback"))
				{
					Debug.Log("BACK CLICKED");
					cameratools.Movetotarget("CAM1", global.camspeed);
					global.CAMPOSITION = 1;
					resetText();
				}
				// Needs the door open, and introcompleted makes this fire once. It plays bats,
				// moves to CAM5 at four times speed with a shake and schedules loadmaingame in 5
				// s. Position 5 has no branch, so later clicks and hovers do nothing.
				if (RuntimeServices.EqualityOperator(clicked, "enterthehouse") && global.introdooropen && !global.introcompleted)
				{
					Debug.Log("INTRO COMPLETED");
					global.introcompleted = true;
					play.playBats();
					batEmitter.particleSystem.Play();
					Invoke("loadmaingame", 5);
					cameratools.Movetotarget("CAM5", global.camspeed * 4);
					cameratools.Camerashake(0.5f, 0.5f, 0.5f, 0.5f);
					global.CAMPOSITION = 5;
					resetText();
				}
				if (RuntimeServices.EqualityOperator(clicked, "pent1") && !global.pswitch1done)
				{
					global.pswitch1done = true;
					global.pswitchesdone += 1;
					play.playLock1();
					iTween.RotateTo(GameObject.Find("pent1"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
				}
				if (RuntimeServices.EqualityOperator(clicked, "pent2") && !global.pswitch2done)
				{
					Debug.Log("PENT 22222222222222222222");
					global.pswitch2done = true;
					global.pswitchesdone += 1;
					play.playLock1();
					iTween.RotateTo(GameObject.Find("pent2"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
				}
			}
		}
		// Hover handling runs every frame, click or not; on a miss it returns early, leaving the
		// spotlight aimed and the hover text as they were.
		if (!Physics.Raycast(pointerRay, out hit))
		{
			return;
		}
		// While the camera moves, hover text is not updated, but the spotlight still follows the
		// pointer.
		if (!cameratools.cameramoving)
		{
			if (INTROTEXTON)
			{
				// This return also skips the spotlight aim while the intro text is up.
				return;
			}
			overStuff = hit.collider.name;
			if (global.CAMPOSITION == 0)
			{
				cam0overs();
			}
			else if (global.CAMPOSITION == 1)
			{
				cam1overs();
			}
			else if (global.CAMPOSITION == 2)
			{
				cam2overs();
			}
			else if (global.CAMPOSITION == 3)
			{
				cam3overs();
			}
			else if (global.CAMPOSITION == 4)
			{
				cam4overs();
			}
		}
		// Points the spotlight at the world point under the mouse.
		Spotlight.transform.LookAt(hit.point);
	}

	/// <summary>
	/// Called after each camera move so no hover text from the old view is left on screen; it sets
	/// itemActive and itemMode to 1 and hides overTEXT.
	/// </summary>
	public virtual void resetText()
	{
		global.itemActive = 1;
		global.itemMode = 1;
		global.description = string.Empty;
		overTEXT.SetActive(false);
	}

	/// <summary>
	/// Shows overTEXT first, then hides it again in the final else when the name is not listed.
	/// Unlike the other hover handlers, it does not reset itemMode to 1 first, so scenery names
	/// keep the last mode set.
	/// </summary>
	public virtual void cam0overs()
	{
		overTEXT.SetActive(true);
		if (RuntimeServices.EqualityOperator(overStuff, "steps"))
		{
			// itemMode 2 is set for names that move the camera when clicked.
			global.itemMode = 2;
			global.description = "Take a closer look at the house?";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overtomb1"))
		{
			global.description = "Tombstones in the front yard?";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overtomb2"))
		{
			global.description = "This place is surrounded by the dead?";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overtree1"))
		{
			global.description = "The trees are all twisted and malformed!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overtree2"))
		{
			global.description = "These trees are so distorted!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overhouse"))
		{
			global.description = "The house looks run-down and abandoned!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overfloor"))
		{
			global.description = "The floor is muddy and it hasn't even rained for days!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "oversky"))
		{
			global.description = "Crows are circling ominously overhead.";
		}
		else
		{
			// Any other collider clears the text and hides overTEXT.
			global.itemMode = 1;
			global.description = string.Empty;
			overTEXT.SetActive(false);
		}
	}

	public virtual void cam1overs()
	{
		overTEXT.SetActive(true);
		global.itemMode = 1;
		if (RuntimeServices.EqualityOperator(overStuff, "steps"))
		{
			global.description = "Even the bugs are fleeing this place!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overright"))
		{
			// Camera-move targets get itemMode 2; plain scenery keeps the 1 set above.
			global.itemMode = 2;
			global.description = "Take a closer look?";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overleft"))
		{
			global.itemMode = 2;
			global.description = "Look around here?";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overfront"))
		{
			global.description = "The locals whisper about many disturbing things happening here!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overfrontleft"))
		{
			global.description = "I am surprised this place hasn't been demolished!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "overfrontright"))
		{
			global.description = "It is rumoured that this place is haunted!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "door1"))
		{
			global.itemMode = 2;
			global.description = "Look closer at the door?";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "enterthehouse"))
		{
			global.itemMode = 2;
			global.description = "Look closer at the open doorway?";
		}
		else
		{
			global.itemMode = 1;
			global.description = string.Empty;
			overTEXT.SetActive(false);
		}
	}

	public virtual void cam2overs()
	{
		overTEXT.SetActive(true);
		global.itemMode = 1;
		if (RuntimeServices.EqualityOperator(overStuff, "overright"))
		{
			global.itemMode = 2;
			global.description = "Head back to the front of the house?";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "sidegrate") && !sidegrateopened)
		{
			global.itemMode = 3;
			global.description = "A rotten old door!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "sidegrate") && sidegrateopened)
		{
			global.description = "Door opened!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "pot5"))
		{
			global.description = "These plants look dead!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "pent4"))
		{
			// An unturned pentacle shows mode 3; once turned it drops back to mode 1 with fixed
			// text.
			if (!global.pswitch4done)
			{
				global.itemMode = 3;
				global.description = "A pentacle?";
			}
			else
			{
				global.itemMode = 1;
				global.description = "Pentacle Inverted!";
			}
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "pent5"))
		{
			if (!global.pswitch5done)
			{
				global.itemMode = 3;
				global.description = "A pentacle?";
			}
			else
			{
				global.itemMode = 1;
				global.description = "Pentacle Inverted!";
			}
		}
		else
		{
			global.itemMode = 1;
			global.description = string.Empty;
			overTEXT.SetActive(false);
		}
	}

	public virtual void cam3overs()
	{
		overTEXT.SetActive(true);
		global.itemMode = 1;
		if (RuntimeServices.EqualityOperator(overStuff, "overleft"))
		{
			global.itemMode = 2;
			global.description = "Go back?";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "pot1"))
		{
			global.description = "These plants are diseased!";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "tombstonefall"))
		{
			// Mode 3 is set before the tombstone falls; after that, mode 1 and a fixed message.
			if (!tombstonefell)
			{
				global.itemMode = 3;
				global.description = "Move this gravestone out of the way?";
			}
			else
			{
				global.itemMode = 1;
				global.description = "Gravestone moved!";
			}
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "pent3"))
		{
			if (!global.pswitch3done)
			{
				global.itemMode = 3;
				global.description = "A pentacle?";
			}
			else
			{
				global.itemMode = 1;
				global.description = "Pentacle Inverted!";
			}
		}
		else
		{
			global.itemMode = 1;
			global.description = string.Empty;
			overTEXT.SetActive(false);
		}
	}

	public virtual void cam4overs()
	{
		overTEXT.SetActive(true);
		global.itemMode = 1;
		if (RuntimeServices.EqualityOperator(overStuff, "overback"))
		{
			// overback is the only name given itemMode 4.
			global.itemMode = 4;
			global.description = "Go back down the steps?";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "enterthehouse"))
		{
			global.itemMode = 2;
			global.description = "Enter the house?";
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "door1"))
		{
			// Door1 is not clickable at position 4, so its mode stays 1 and only the text reflects
			// introdooropen.
			if (!global.introdooropen)
			{
				global.itemMode = 1;
				global.description = "This door is locked solid somehow?";
			}
			else
			{
				global.itemMode = 1;
				global.description = "Door is open!";
			}
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "pent1"))
		{
			if (!global.pswitch1done)
			{
				global.itemMode = 3;
				global.description = "Maybe I could turn this?";
			}
			else
			{
				global.itemMode = 1;
				global.description = "Pentacle Inverted!";
			}
		}
		else if (RuntimeServices.EqualityOperator(overStuff, "pent2"))
		{
			if (!global.pswitch2done)
			{
				global.itemMode = 3;
				global.description = "A pentacle?";
			}
			else
			{
				global.itemMode = 1;
				global.description = "Pentacle Inverted!";
			}
		}
		else
		{
			global.itemMode = 1;
			global.description = string.Empty;
			overTEXT.SetActive(false);
		}
	}

	public virtual void checkifdooropen()
	{
		// The introdooropen check makes this run once; a count of 5 or more opens the door.
		if (global.pswitchesdone >= 5 && !global.introdooropen)
		{
			global.introdooropen = true;
			play.playCreakdoor1();
			// Swings the door to local y -85 over one second.
			iTween.RotateTo(GameObject.Find("door1"), iTween.Hash("y", -85, "islocal", true, "time", 1, "easetype", "linear"));
		}
	}

	public virtual void loadmaingame()
	{
		Debug.Log("LOAD MAIN GAME HERE");
		// Loads the scene named "main", replacing this one.
		Application.LoadLevel("main");
	}

	public virtual void Main()
	{
		// Wires global from the Main Camera and the audio and camera helpers from this object. It
		// hides undertext until HIDEINTRO and starts at position 0. Update dereferences these
		// fields, so this must run first.
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		play = (audiomanager)gameObject.GetComponent(typeof(audiomanager));
		cameratools = (cameramovetools)gameObject.GetComponent(typeof(cameramovetools));
		GameObject.Find("undertext").guiTexture.enabled = false;
		global.CAMPOSITION = 0;
	}
}
