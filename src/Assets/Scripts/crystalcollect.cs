/*
 * Lets the player pick up one of five crystals by clicking it, and clears crystals already
 * collected when the scene loads. Main fetches the globalvars, audiomanager and cameramovetools
 * components from the Main Camera, then schedules checkCrystals half a second later. Each
 * LateUpdate casts a ray from the mouse, but only while the camera is not moving. A mouse release
 * on this crystal at camera position crystalCAM collects it. Hovering over it only sets the hover
 * text.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class crystalcollect : MonoBehaviour {

	private globalvars global;
	private audiomanager play;
	private cameramovetools cameratools;
	public int crystalID;
	public int crystalCAM;
	private Ray ray;
	private RaycastHit hit;
	private object overStuff;
	private object clicked;

	/// <summary>
	/// Packs the five flags in order, so crystal N is at index N-1; crystalID must be 1 to 5 or the
	/// lookup in checkClicks throws.
	/// </summary>
	bool[] crystalsGot (){
		return new bool[] {global.crystal1got, global.crystal2got, global.crystal3got, global.crystal4got, global.crystal5got};
	}

	public virtual void checkCrystals (){
		bool[] got = crystalsGot();
		for (int i = 1; i <= 5; i++){
			// Removes the crystalcollectN objects, not objects named crystalN, for every crystal
			// whose flag is already set.
			if (got[i-1] && GameObject.Find("crystalcollect" + i) != null){
				Destroy(GameObject.Find("crystalcollect" + i));
			}
		}
	}

	public virtual void LateUpdate (){
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// The ray is cast only on the frame the left button is released, so holding the button
		// down collects nothing.
		if (Input.GetMouseButtonUp(0) && cameratools.cameramoving == false && Physics.Raycast(ray, out hit)){
			clicked = hit.collider.name;
			checkClicks();
		}
		//DISPLAY CURSOR
		if (Physics.Raycast(ray, out hit) && cameratools.cameramoving == false){
			overStuff = hit.collider.name;
			checkOvers();
		}
	}

	public virtual void showitemCollected (){
		global.itemCollected("New item acquired - Mystical crystal!", global.messagelength);
	}

	public virtual void checkClicks (){
		// The false-flag check keeps a second click from counting the same crystal twice.
		if (RuntimeServices.EqualityOperator(clicked, "crystal" + crystalID) && global.CAMPOSITION == crystalCAM && crystalsGot()[crystalID-1] == false){
			play.playClick();
			if (crystalID == 1) global.crystal1got = true;
			else if (crystalID == 2) global.crystal2got = true;
			else if (crystalID == 3) global.crystal3got = true;
			else if (crystalID == 4) global.crystal4got = true;
			else if (crystalID == 5) global.crystal5got = true;
			// Saves under the key "crystal" + crystalID + "got", for example crystal3got, so a
			// later load can restore the flag.
			ES2.Save(true, "crystal" + crystalID + "got");
			// The running total rises by one per crystal and is saved right after, under
			// crystalsgot.
			global.crystalsgot = global.crystalsgot + 1;
			ES2.Save(global.crystalsgot, "crystalsgot");
			Destroy(gameObject);
			showitemCollected();
		}
	}

	public virtual void checkOvers (){
		if (RuntimeServices.EqualityOperator(overStuff, "crystal" + crystalID) && global.CAMPOSITION == crystalCAM){
			global.description = "A strange glowing crystal!";
			global.itemMode = 6;
		}
	}

	public virtual void Main (){
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
		cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
		// The half-second delay comes through Invoke by method name, so renaming checkCrystals
		// would silently break the call.
		Invoke("checkCrystals", 0.5f);
	}
}
