/*
 * Moves a floating orb back and forth and lets the player dissolve it by clicking. Main records
 * the start position and, after a random delay between minDelay and maxDelay, calls moveOrb. Each
 * tween's completion calls resetStartpos, which teleports the orb back and schedules the next
 * move, so the loop repeats until the object is destroyed. Each instance handles one orb chosen by
 * ID 1 to 10. checkClicks marks that orb collected in globalvars and ES2, spawns particles and
 * destroys this object a second later.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class orbmover : MonoBehaviour
{
	private globalvars global;

	private audiomanager play;

	private cameramovetools cameratools;

	/// <summary>
	/// Captured once in Main; every loop iteration snaps the orb back here before the next move.
	/// </summary>
	private Vector3 orbStartpos;

	/// <summary>
	/// Where the particle burst is spawned; checkClicks overwrites it with the clicked ORB object's
	/// position just before emitParticles.
	/// </summary>
	private Vector3 orbCurrentpos;

	public int ID;

	/// <summary>
	/// Target x for each move. The tween hash has no islocal, so this is an absolute world x, not a
	/// distance from the start.
	/// </summary>
	public float offset;

	public float timetomove;

	public float minDelay;

	public float maxDelay;

	public GameObject particlePrefab;

	/// <summary>
	/// Easing name passed to iTween; set to linear in the constructor and not changed anywhere in
	/// this class.
	/// </summary>
	private string easingtype;

	private float Delaytime;

	private Ray ray;

	private RaycastHit hit;

	private object clicked;

	public orbmover()
	{
		easingtype = "linear";
	}

	public virtual void moveOrb()
	{
		// Runs before every move, so an orb collected earlier is removed on its next cycle, not
		// only at load.
		checkifalreadygot();
		iTween.MoveTo(
			gameObject,
			iTween.Hash("x", offset, "time", timetomove, "easetype", easingtype, "oncomplete", "resetStartpos", "oncompletetarget", gameObject)
		);
	}

	public virtual void resetStartpos()
	{
		gameObject.transform.position = orbStartpos;
		// Random.Range with floats returns a value between the two bounds; for example, minDelay 2
		// and maxDelay 5 give a pause such as 3.4 seconds before the orb moves again.
		Delaytime = UnityEngine.Random.Range(minDelay, maxDelay);
		Invoke("moveOrb", Delaytime);
	}

	public virtual void checkifalreadygot()
	{
		// Each ID maps to its own orbNgot flag; an ID outside 1 to 10 matches no branch, and that
		// orb keeps looping.
		if (ID == 1 && global.orb1got)
		{
			Debug.Log("ORB 1 ALREADY GOT");
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (ID == 2 && global.orb2got)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (ID == 3 && global.orb3got)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (ID == 4 && global.orb4got)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (ID == 5 && global.orb5got)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (ID == 6 && global.orb6got)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (ID == 7 && global.orb7got)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (ID == 8 && global.orb8got)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (ID == 9 && global.orb9got)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (ID == 10 && global.orb10got)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void LateUpdate()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Clicks register on left button release, only while the camera is still and when the ray
		// hits a collider whose name checkClicks can match.
		if (Input.GetMouseButtonUp(0) && !cameratools.cameramoving && Physics.Raycast(ray, out hit))
		{
			clicked = hit.collider.name;
			checkClicks();
		}
	}

	public virtual void checkClicks()
	{
		// Dissolving needs global.itemActive to be 2 and the orb not yet collected. The collider
		// name must match this instance's ID, so each orb object needs its own ORB name.
		if (ID == 1 && RuntimeServices.EqualityOperator(clicked, "ORB1") && !global.orb1got && global.itemActive == 2)
		{
			global.orb1got = true;
			ES2.Save(true, "orb1got");
			// The running orbsgot total is saved right after the flag, so a reload sees the orb
			// gone and the count kept.
			global.orbsgot = global.orbsgot + 1;
			ES2.Save(global.orbsgot, "orbsgot");
			// The position is read before ORBparent1 is deactivated, so the particles appear where
			// the orb was at the moment of the click.
			orbCurrentpos = GameObject.Find("ORB1").transform.position;
			GameObject.Find("ORBparent1").SetActive(false);
			emitParticles();
			global.itemCollected("Orb dissipated - trapped spirits released!", global.messagelength);
		}
		else if (ID == 2 && RuntimeServices.EqualityOperator(clicked, "ORB2") && !global.orb2got && global.itemActive == 2)
		{
			global.orb2got = true;
			ES2.Save(true, "orb2got");
			global.orbsgot = global.orbsgot + 1;
			ES2.Save(global.orbsgot, "orbsgot");
			orbCurrentpos = GameObject.Find("ORB2").transform.position;
			GameObject.Find("ORBparent2").SetActive(false);
			emitParticles();
			global.itemCollected("Orb dissipated - trapped spirits released!", global.messagelength);
		}
		else if (ID == 3 && RuntimeServices.EqualityOperator(clicked, "ORB3") && !global.orb3got && global.itemActive == 2)
		{
			global.orb3got = true;
			ES2.Save(true, "orb3got");
			global.orbsgot = global.orbsgot + 1;
			ES2.Save(global.orbsgot, "orbsgot");
			orbCurrentpos = GameObject.Find("ORB3").transform.position;
			GameObject.Find("ORBparent3").SetActive(false);
			emitParticles();
			global.itemCollected("Orb dissipated - trapped spirits released!", global.messagelength);
		}
		else if (ID == 4 && RuntimeServices.EqualityOperator(clicked, "ORB4") && !global.orb4got && global.itemActive == 2)
		{
			global.orb4got = true;
			ES2.Save(true, "orb4got");
			global.orbsgot = global.orbsgot + 1;
			ES2.Save(global.orbsgot, "orbsgot");
			orbCurrentpos = GameObject.Find("ORB4").transform.position;
			GameObject.Find("ORBparent4").SetActive(false);
			emitParticles();
			global.itemCollected("Orb dissipated - trapped spirits released!", global.messagelength);
		}
		else if (ID == 5 && RuntimeServices.EqualityOperator(clicked, "ORB5") && !global.orb5got && global.itemActive == 2)
		{
			global.orb5got = true;
			ES2.Save(true, "orb5got");
			global.orbsgot = global.orbsgot + 1;
			ES2.Save(global.orbsgot, "orbsgot");
			orbCurrentpos = GameObject.Find("ORB5").transform.position;
			GameObject.Find("ORBparent5").SetActive(false);
			emitParticles();
			global.itemCollected("Orb dissipated - trapped spirits released!", global.messagelength);
		}
		else if (ID == 6 && RuntimeServices.EqualityOperator(clicked, "ORB6") && !global.orb6got && global.itemActive == 2)
		{
			global.orb6got = true;
			ES2.Save(true, "orb6got");
			global.orbsgot = global.orbsgot + 1;
			ES2.Save(global.orbsgot, "orbsgot");
			orbCurrentpos = GameObject.Find("ORB6").transform.position;
			GameObject.Find("ORBparent6").SetActive(false);
			emitParticles();
			global.itemCollected("Orb dissipated - trapped spirits released!", global.messagelength);
		}
		else if (ID == 7 && RuntimeServices.EqualityOperator(clicked, "ORB7") && !global.orb7got && global.itemActive == 2)
		{
			global.orb7got = true;
			ES2.Save(true, "orb7got");
			global.orbsgot = global.orbsgot + 1;
			ES2.Save(global.orbsgot, "orbsgot");
			orbCurrentpos = GameObject.Find("ORB7").transform.position;
			GameObject.Find("ORBparent7").SetActive(false);
			emitParticles();
			global.itemCollected("Orb dissipated - trapped spirits released!", global.messagelength);
		}
		else if (ID == 8 && RuntimeServices.EqualityOperator(clicked, "ORB8") && !global.orb8got && global.itemActive == 2)
		{
			global.orb8got = true;
			ES2.Save(true, "orb8got");
			global.orbsgot = global.orbsgot + 1;
			ES2.Save(global.orbsgot, "orbsgot");
			orbCurrentpos = GameObject.Find("ORB8").transform.position;
			GameObject.Find("ORBparent8").SetActive(false);
			emitParticles();
			global.itemCollected("Orb dissipated - trapped spirits released!", global.messagelength);
		}
		else if (ID == 9 && RuntimeServices.EqualityOperator(clicked, "ORB9") && !global.orb9got && global.itemActive == 2)
		{
			global.orb9got = true;
			ES2.Save(true, "orb9got");
			global.orbsgot = global.orbsgot + 1;
			ES2.Save(global.orbsgot, "orbsgot");
			orbCurrentpos = GameObject.Find("ORB9").transform.position;
			GameObject.Find("ORBparent9").SetActive(false);
			emitParticles();
			global.itemCollected("Orb dissipated - trapped spirits released!", global.messagelength);
		}
		else if (ID == 10 && RuntimeServices.EqualityOperator(clicked, "ORB10") && !global.orb10got && global.itemActive == 2)
		{
			global.orb10got = true;
			ES2.Save(true, "orb10got");
			global.orbsgot = global.orbsgot + 1;
			ES2.Save(global.orbsgot, "orbsgot");
			orbCurrentpos = GameObject.Find("ORB10").transform.position;
			GameObject.Find("ORBparent10").SetActive(false);
			emitParticles();
			global.itemCollected("Orb dissipated - trapped spirits released!", global.messagelength);
		}
	}

	public virtual void emitParticles()
	{
		// Plays the pickup sound, calls redFX(1) on globalvars and spawns particlePrefab unrotated
		// at orbCurrentpos; the spawned copy is not kept in any field here.
		play.playOrbgot();
		global.redFX(1);
		UnityEngine.Object.Instantiate(particlePrefab, orbCurrentpos, Quaternion.identity);
		// Destroys this object after one second, which ends its movement loop; the spawned
		// particle object is a separate instance and is not touched by this call.
		Invoke("hidePrefab", 1);
	}

	public virtual void hidePrefab()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
		// All later methods read global, play and cameratools, which must be on the object named
		// Main Camera.
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
		cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
		orbStartpos = gameObject.transform.position;
		orbCurrentpos = gameObject.transform.position;
		// The first move also waits a random delay, so orbs with the same bounds are unlikely to
		// start moving together.
		Delaytime = UnityEngine.Random.Range(minDelay, maxDelay);
		Invoke("moveOrb", Delaytime);
	}
}
