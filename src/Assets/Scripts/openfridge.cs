/*
 * Opens a fridge door once when the player clicks the object named door from camera spot 11.
 * LateUpdate raycasts from the mouse, sending released clicks to checkClicks and hovers to
 * checkOvers. Opening sets global.fridge1open, plays a sound and swings the door to local y 110
 * over one second.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class openfridge : MonoBehaviour
{
	private globalvars global;

	private audiomanager play;

	private cameramovetools cameratools;

	public int ID;

	private GameObject overTEXTbox;

	private Ray ray;

	private RaycastHit hit;

	private object overStuff;

	private object clicked;

	public virtual void LateUpdate()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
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
		if (ID == 1 && RuntimeServices.EqualityOperator(clicked, "door") && global.CAMPOSITION == 11 && !global.fridge1open)
		{
			Debug.Log("FRIDGE1 CLICKED WOOHHOOO");
			global.fridge1open = true;
			// Disabling the collider keeps later rays from hitting door, so neither the click nor
			// the hover text can fire again after opening.
			GameObject.Find("door").collider.enabled = false;
			iTween.RotateTo(GameObject.Find("door"), iTween.Hash("y", 110, "islocal", true, "time", 1, "easetype", "linear"));
			play.playOpenfridge();
		}
	}

	public virtual void checkOvers()
	{
		if (ID == 1 && RuntimeServices.EqualityOperator(overStuff, "door") && global.CAMPOSITION == 11)
		{
			global.description = "Open the dirty old fridge?";
			global.itemMode = 6;
		}
	}

	public virtual void Main()
	{
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
		cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
		overTEXTbox = GameObject.Find("overTEXT");
	}
}
