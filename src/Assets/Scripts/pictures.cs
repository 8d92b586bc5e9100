/*
 * Handles picture 1, the only picture that falls. Clicking it from camera position CAM while
 * itemActive is 2 sets and saves picture1done, adds one to the picturesdone counter shared with
 * the paintings class, plays the fall animation and its sound, and runs the sample-taken feedback.
 * Every frame, LateUpdate raycasts from the mouse for clicks and hover text. On restore,
 * checkPictures replays the fall at four times speed while spherecollect1 still exists.
 */
using UnityEngine;

public class pictures : MonoBehaviour {
	private globalvars global;
	private audiomanager play;
	private cameramovetools cameratools;
	
	private Ray ray;
	private RaycastHit hit;
	
	public int ID;
	public int CAM;
	private string overStuff;
	private string clicked;
	
	
	void checkPictures(){
		
		if(global.picture1done && GameObject.Find("spherecollect1") != null){
			GameObject.Find("picture1fall").animation["fall"].speed = 4;
			GameObject.Find("picture1fall").animation.Play("fall");
		}

	
	}
	void LateUpdate () {
		
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	
		if(Input.GetMouseButtonUp(0) && !cameratools.cameramoving){
			if(Physics.Raycast(ray, out hit)){
				clicked = hit.collider.name;
				checkClicks();
			}
		}
		
		if(Physics.Raycast(ray, out hit) && !cameratools.cameramoving){
		overStuff = hit.collider.name;
		checkOvers();
		}
	}
	
	void checkClicks(){
		
		if(clicked == "picture1fall" && ID == 1 && !global.picture1done && global.CAMPOSITION == CAM && global.itemActive == 2){
			
			//set to done
			global.picture1done = true;
			ES2.Save<bool>(true, "picture1done");
			
			
			//add to count
			global.picturesdone += 1;
			ES2.Save<int>(global.picturesdone, "picturesdone");
			
			
			//animate
			GameObject.Find("picture1fall").animation.Play("fall");
			
			play.playPicfall1();
			
			showitemCollectedCAMERA();
			cameratools.Camerashake(0.5f,0f,0f,0.5f);
			
			
		}
		
		
		
	}
	
	void checkOvers(){
		// Unlike checkClicks, this tests neither ID nor CAM, so any instance updates the text
		// whenever picture1fall is under the mouse.
		if(overStuff == "picture1fall"){
			if(!global.picture1done){
				global.description = "A strange picture of a weird creature!";
			}else{
				global.description = "The picture fell off the wall!";
			}
		}
	}
	
	
	/// <summary>
	/// Same feedback as in the paintings class except the camera shake, which checkClicks calls
	/// separately.
	/// </summary>
	void showitemCollectedCAMERA(){
		global.itemCollected("Ectoplasmic sample taken!", global.messagelength);
		play.playCamera();
		global.redFX(1);
		global.spotlightFlicker(1);
	}
	
	
	void Main () {
		
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
		cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
		
		Invoke("checkPictures", 0.5f);
		
		
	}
}
