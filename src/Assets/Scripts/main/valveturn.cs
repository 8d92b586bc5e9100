/*
 * Handles clicks on five valve nuts, each instance known by its ID and the camera position CAMPOS
 * it answers from. A click turns a valve only when the camera is at CAMPOS, is not moving and
 * itemActive is 5. The turn lowers the shared valves2do count, saves it and the valve's done flag,
 * animates the nut and shrinks the red bar. When the count reaches zero, the oven door opens. On
 * load, Main sets the red bar at once and, half a second later, snaps finished nuts and an opened
 * door to their end poses. Hovering an unfinished valve sets the description, and LateUpdate then
 * sets item mode 6.
 */
using UnityEngine;

public class valveturn : MonoBehaviour
{
	
	globalvars global;
	audiomanager play;
	cameramovetools cameratools;
	Ray ray;
	RaycastHit hit;
	
	public int ID;
	public int CAMPOS;
	
	/// <summary>
	/// A time of 0 makes each rotation instant, restoring saved progress without replaying the
	/// two-second turn; a nut missing from the scene is skipped.
	/// </summary>
	public void checkValves () {
		
		if (global.valve1done)
			if (GameObject.Find("nut1") != null)
			iTween.RotateTo(GameObject.Find("nut1"), iTween.Hash("x",90,"islocal",true,"time",0, "easetype","linear"));
		
		if (global.valve2done)
			if (GameObject.Find("nut2") != null)
			iTween.RotateTo(GameObject.Find("nut2"), iTween.Hash("x",90,"islocal",true,"time",0, "easetype","linear"));
		
		if (global.valve3done)
			if (GameObject.Find("nut3") != null)
			iTween.RotateTo(GameObject.Find("nut3"), iTween.Hash("x",90,"islocal",true,"time",0, "easetype","linear"));
		
		if (global.valve4done)
			if (GameObject.Find("nut4") != null)
			iTween.RotateTo(GameObject.Find("nut4"), iTween.Hash("x",90,"islocal",true,"time",0, "easetype","linear"));
		
		if (global.valve5done)
			if (GameObject.Find("nut5") != null)
			iTween.RotateTo(GameObject.Find("nut5"), iTween.Hash("x",90,"islocal",true,"time",0, "easetype","linear"));
		
		if (global.valves2do == 0 && global.boileropen)
			iTween.RotateTo(GameObject.Find("ovendoor"), iTween.Hash("y",-90,"islocal",true,"time",0, "easetype","linear"));
				
		
	}
	
	/// <summary>
	/// The bar's height drops by 0.1 for each turned valve: with valves2do at 5 the y scale is 0.5,
	/// at 3 it is 0.3 (0.5 - 2 * 0.1), and at 0 it is 0.
	/// </summary>
	public void setredbar () {
		
		iTween.ScaleTo(GameObject.Find("redbar"), iTween.Hash ("y", 0.5f - ((5 - global.valves2do) * 0.1f), "islocal", true, "time", 1, "easetype","linear"));
		
		Debug.Log ("BOILEROPEN = " + global.boileropen);
		
	}
	
	/// <summary>
	/// The boileropen check makes the door open and the flag save happen once; later calls with the
	/// count already at zero do nothing.
	/// </summary>
	public void checkBoileropen () {
		if (global.valves2do == 0 && global.boileropen == false) {
			global.boileropen = true;
			ES2.Save(true, "boileropen");
			iTween.RotateTo (GameObject.Find ("ovendoor"), iTween.Hash ("y", -90, "islocal", true, "time", 2, "easetype", "linear"));
		}
	}

	/// <summary>
	/// True while the pointer rests on this valve and it can still be turned; LateUpdate reads it
	/// every frame.
	/// </summary>
	bool over;
	
	/// <summary>
	/// Each block runs only for the matching ID, and the done-flag check stops a second click on
	/// the same valve from lowering the count again.
	/// </summary>
	public void OnMouseUp () {
	
		
		// VALVE 1
		if (ID == 1 && global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false && global.itemActive == 5) {
			if (global.valve1done == false) {
				global.valves2do = global.valves2do - 1;
				ES2.Save(global.valves2do, "valves2do");
				
				global.valve1done = true;
				ES2.Save(true, "valve1done");
				
				iTween.RotateTo(GameObject.Find("nut1"), iTween.Hash("x",90,"islocal",true,"time",2, "easetype","linear"));
				
				play.playValveturn();
				
				global.itemCollected ("Valve turned!", global.messagelength);
				// Sets itemActive from 5 to 1, so no further valve responds until itemActive is 5
				// again.
				global.itemActive = 1;
				
				Debug.Log ("VALVES 2 DO = " + global.valves2do);
				
				setredbar ();
				
				// Called after the decrement, so the fifth turned valve, which brings valves2do to
				// 0, opens the door.
				checkBoileropen();

			}
		}
		
		// VALVE 2
		if (ID == 2 && global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false && global.itemActive == 5) {
			if (global.valve2done == false) {
				global.valves2do = global.valves2do - 1;
				ES2.Save(global.valves2do, "valves2do");
				
				global.valve2done = true;
				ES2.Save(true, "valve2done");
				
				iTween.RotateTo(GameObject.Find("nut2"), iTween.Hash("x",90,"islocal",true,"time",2, "easetype","linear"));
				
				play.playValveturn();
				
				global.itemCollected ("Valve turned!", global.messagelength);
				global.itemActive = 1;
				
				
				Debug.Log ("VALVES 2 DO = " + global.valves2do);
				
				setredbar ();
				
				checkBoileropen();
				
			}
		}
		
		// VALVE 3
		if (ID == 3 && global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false && global.itemActive == 5) {
			if (global.valve3done == false) {
				global.valves2do = global.valves2do - 1;
				ES2.Save(global.valves2do, "valves2do");
				
				global.valve3done = true;
				ES2.Save(true, "valve3done");
				
				iTween.RotateTo(GameObject.Find("nut3"), iTween.Hash("x",90,"islocal",true,"time",2, "easetype","linear"));
				
				play.playValveturn();
				
				global.itemCollected ("Valve turned!", global.messagelength);
				global.itemActive = 1;
				
				
				Debug.Log ("VALVES 2 DO = " + global.valves2do);
				
				setredbar ();
				
				checkBoileropen();
				
			}
		}
		
		// VALVE 4
		if (ID == 4 && global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false && global.itemActive == 5) {
			if (global.valve4done == false) {
				global.valves2do = global.valves2do - 1;
				ES2.Save(global.valves2do, "valves2do");
				
				global.valve4done = true;
				ES2.Save(true, "valve4done");
				
				iTween.RotateTo(GameObject.Find("nut4"), iTween.Hash("x",90,"islocal",true,"time",2, "easetype","linear"));
				
				play.playValveturn();
				
				global.itemCollected ("Valve turned!", global.messagelength);
				global.itemActive = 1;
				
				
				Debug.Log ("VALVES 2 DO = " + global.valves2do);
				
				setredbar ();
				
				checkBoileropen();
				
			}
		}

		if (ID == 5 && global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false && global.itemActive == 5) {
			if (global.valve5done == false) {
				global.valves2do = global.valves2do - 1;
				ES2.Save(global.valves2do, "valves2do");
				
				global.valve5done = true;
				ES2.Save(true, "valve5done");
				
				iTween.RotateTo(GameObject.Find("nut5"), iTween.Hash("x",90,"islocal",true,"time",2, "easetype","linear"));
				
				play.playValveturn();
				
				global.itemCollected ("Valve turned!", global.messagelength);
				global.itemActive = 1;
				
				
				Debug.Log ("VALVES 2 DO = " + global.valves2do);
				
				setredbar ();
				
				checkBoileropen();
				
			}
		}

	}

	public void OnMouseOver () {
		// Cleared first so the flag stays true only when one of the checks below passes this
		// frame; here valves are matched by object name, not by ID.
		over = false;
		// VALVE 1
		if (gameObject.name == "nut1") {
			if (global.valve1done == false && global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false) {
				global.description = "A valve!";
				over = true;
			}
		}
		
		// VALVE 2
		if (gameObject.name == "nut2") {
			if (global.valve2done == false && global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false) {
				global.description = "A valve!";
				over = true;
			}
		}
		
		// VALVE 3
		if (gameObject.name == "nut3") {
			if (global.valve3done == false && global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false) {
				global.description = "A valve!";
				over = true;
			}
		}
		
		// VALVE 4
		if (gameObject.name == "nut4") {
			if (global.valve4done == false && global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false) {
				global.description = "A valve!";
				over = true;
			}
		}

		// VALVE 5
		if (gameObject.name == "nut5") {
			if (global.valve5done == false && global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false) {
				global.description = "A valve!";
				over = true;
			}
		}
	}
	
	public void OnMouseExit () {
		over = false;
	}
	
	/// <summary>
	/// LateUpdate runs after every Update in the frame, so this item mode is set after them while
	/// the pointer is over a valve that can be turned.
	/// </summary>
	public void LateUpdate() {
		if (over == true) {
			global.itemMode = 6;
		}
	}
	
	
	public void Main () {
		

		global = (globalvars)GameObject.Find ("Main Camera").GetComponent (typeof(globalvars));
		play = (audiomanager)GameObject.Find ("Main Camera").GetComponent (typeof(audiomanager));
		cameratools = (cameramovetools)GameObject.Find ("Main Camera").GetComponent (typeof(cameramovetools));
		
		Invoke ("checkValves", 0.5f);
		
		setredbar ();
		
		Debug.Log ("VALVE 3 STATUS = " + global.valve3done);
	}
}
