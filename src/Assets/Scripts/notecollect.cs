/*
 * Lets the player pick up one of five scattered notes by clicking it. Each instance is tied to one
 * note by ID and to the camera spot CAM where that note can be taken. Main fetches the shared
 * globalvars, audiomanager and cameramovetools from the Main Camera and removes notes already
 * collected. LateUpdate raycasts from the mouse each frame, sending hovers to checkOvers and
 * released clicks to checkClicks, which match the hit collider's name against this instance's
 * note. Collecting a note sets its flag and bumps notesgot on globalvars, saving both through ES2.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class notecollect : MonoBehaviour
{
	private globalvars global;

	private audiomanager play;

	private cameramovetools cameratools;

	/// <summary>
	/// Picks which note this instance handles, 1 to 5; any other value makes every branch in
	/// checkClicks and checkOvers fail.
	/// </summary>
	public int ID;

	/// <summary>
	/// The globalvars.CAMPOSITION value the camera must be at for this note to react to a hover or
	/// a click.
	/// </summary>
	public int CAM;

	private GameObject overTEXTbox;

	private Ray ray;

	private RaycastHit hit;

	private object overStuff;

	private object clicked;

	public virtual void showitemCollected()
	{
		global.itemCollected("New item acquired - Old scribbled note!", global.messagelength);
	}

	public virtual void LateUpdate()
	{
		// Both checks below reuse one ray from the current mouse position. Nothing reacts while
		// cameramoving is set, so a click released mid-move is ignored rather than deferred.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// A click counts only on the frame the left button is released and the ray hits some
		// collider; that collider's name is what checkClicks matches.
		if (Input.GetMouseButtonUp(0) && !cameratools.cameramoving && Physics.Raycast(ray, out hit))
		{
			clicked = hit.collider.name;
			checkClicks();
		}
		if (Physics.Raycast(ray, out hit) && !cameratools.cameramoving)
		{
			overStuff = hit.collider.name;
			checkOvers();
		}
	}

	public virtual void checkClicks()
	{
		// A click collects the note only when the name matches this instance's ID, the camera is
		// at CAM and the note's flag is still false, so repeat clicks do nothing.
		if (ID == 1 && RuntimeServices.EqualityOperator(clicked, "notecollect1") && global.CAMPOSITION == CAM && !global.note1got)
		{
			play.playPaper();
			global.note1got = true;
			ES2.Save(true, "note1got");
			// The running total is saved right after the per-note flag, so a reload sees the note
			// gone and the count kept.
			global.notesgot = global.notesgot + 1;
			ES2.Save(global.notesgot, "notesgot");
			Debug.Log(RuntimeServices.op_Addition("NOTESGOT = ", global.notesgot));
			UnityEngine.Object.Destroy(GameObject.Find("notecollect1"));
			showitemCollected();
		}
		else if (ID == 2 && RuntimeServices.EqualityOperator(clicked, "notecollect2") && global.CAMPOSITION == CAM && !global.note2got)
		{
			play.playPaper();
			global.note2got = true;
			ES2.Save(true, "note2got");
			global.notesgot = global.notesgot + 1;
			ES2.Save(global.notesgot, "notesgot");
			Debug.Log(RuntimeServices.op_Addition("NOTESGOT = ", global.notesgot));
			UnityEngine.Object.Destroy(GameObject.Find("notecollect2"));
			// Taking note 2 also turns on the collider of boxmesh1, so that object can be hit by
			// the ray only after this note is taken.
			GameObject.Find("boxmesh1").collider.enabled = true;
			showitemCollected();
		}
		else if (ID == 3 && RuntimeServices.EqualityOperator(clicked, "notecollect3") && global.CAMPOSITION == CAM && !global.note3got)
		{
			play.playPaper();
			global.note3got = true;
			ES2.Save(true, "note3got");
			global.notesgot = global.notesgot + 1;
			ES2.Save(global.notesgot, "notesgot");
			Debug.Log(RuntimeServices.op_Addition("NOTESGOT = ", global.notesgot));
			UnityEngine.Object.Destroy(GameObject.Find("notecollect3"));
			showitemCollected();
		}
		else if (ID == 4 && RuntimeServices.EqualityOperator(clicked, "notecollect4") && global.CAMPOSITION == CAM && !global.note4got)
		{
			play.playPaper();
			global.note4got = true;
			ES2.Save(true, "note4got");
			global.notesgot = global.notesgot + 1;
			ES2.Save(global.notesgot, "notesgot");
			Debug.Log(RuntimeServices.op_Addition("NOTESGOT = ", global.notesgot));
			UnityEngine.Object.Destroy(GameObject.Find("notecollect4"));
			showitemCollected();
		}
		else if (ID == 5 && RuntimeServices.EqualityOperator(clicked, "notecollect5") && global.CAMPOSITION == CAM && !global.note5got && global.bathempty)
		{
			play.playPaper();
			global.note5got = true;
			ES2.Save(true, "note5got");
			global.notesgot = global.notesgot + 1;
			ES2.Save(global.notesgot, "notesgot");
			Debug.Log(RuntimeServices.op_Addition("NOTESGOT = ", global.notesgot));
			UnityEngine.Object.Destroy(GameObject.Find("notecollect5"));
			showitemCollected();
		}
	}

	public virtual void checkOvers()
	{
		if (ID == 1 && RuntimeServices.EqualityOperator(overStuff, "notecollect1") && global.CAMPOSITION == CAM)
		{
			// Hovering a matching note at CAM writes itemMode 6 and a per-note description into
			// globalvars; nothing in this class clears them when the pointer moves off.
			global.itemMode = 6;
			global.description = "An old note!";
		}
		else if (ID == 2 && RuntimeServices.EqualityOperator(overStuff, "notecollect2") && global.CAMPOSITION == CAM)
		{
			global.itemMode = 6;
			global.description = "A mouldy old note!";
		}
		else if (ID == 3 && RuntimeServices.EqualityOperator(overStuff, "notecollect3") && global.CAMPOSITION == CAM)
		{
			global.itemMode = 6;
			global.description = "A dirty old piece of paper!";
		}
		else if (ID == 4 && RuntimeServices.EqualityOperator(overStuff, "notecollect4") && global.CAMPOSITION == CAM)
		{
			global.itemMode = 6;
			global.description = "A rotten piece of paper!";
		}
		else if (ID == 5 && RuntimeServices.EqualityOperator(overStuff, "notecollect5") && global.CAMPOSITION == CAM && global.bathempty)
		{
			global.itemMode = 6;
			global.description = "A blood soaked note!";
		}
	}

	public virtual void checkVisibility()
	{
		// Removes notes collected in earlier sessions; for notes 2 to 5 the object is looked up
		// first, so Destroy is only called when it still exists.
		if (global.note1got)
		{
			UnityEngine.Object.Destroy(GameObject.Find("notecollect1"));
		}
		if (global.note2got && GameObject.Find("notecollect2") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("notecollect2"));
		}
		if (global.note3got && GameObject.Find("notecollect3") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("notecollect3"));
		}
		if (global.note4got && GameObject.Find("notecollect4") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("notecollect4"));
		}
		if (global.note5got && GameObject.Find("notecollect5") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("notecollect5"));
		}
	}

	public virtual void Main()
	{
		// Every other method dereferences global, play and cameratools, so these lookups must run
		// before LateUpdate does any work; all three components are expected on the object named
		// Main Camera.
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
		cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
		overTEXTbox = GameObject.Find("overTEXT");
		checkVisibility();
	}
}
