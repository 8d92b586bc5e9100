/*
 * Lets the pentagon centre stone be collected once the boiler is open. A click from camera
 * position CAMPOS, while the camera is still, sets and saves pentagongot, destroys the object
 * named pentagonstone1 and shows a message. On restore, checkPentagon removes the stone if it was
 * already taken. Hovering sets the description, and the over flag, kept between OnMouseOver and
 * OnMouseExit, makes LateUpdate reapply itemMode 6 every frame.
 */
using UnityEngine;

public class pentagoncollect : MonoBehaviour {
	private globalvars global;
	private audiomanager play;
	private cameramovetools cameratools;
	private Ray ray;
	private RaycastHit hit;
	public int CAMPOS;
	private bool over;	
	
	void checkPentagon(){
		
		
		if(global.pentagongot && GameObject.Find("pentagonstone1") != null){
			Destroy(GameObject.Find("pentagonstone1"));
		}
	}
	void OnMouseUp(){
		if(global.CAMPOSITION == CAMPOS && !cameratools.cameramoving && global.boileropen && !global.pentagongot){
			global.pentagongot = true;
			ES2.Save<bool>(true, "pentagongot");
			Destroy(GameObject.Find("pentagonstone1"));
			play.playClick();
			global.itemCollected("Pentagon centre stone collected!", global.messagelength);
		}
	}
	
	void OnMouseOver(){
		if(global.CAMPOSITION == CAMPOS && !cameratools.cameramoving && global.boileropen){
			global.description = "Some kind of centre stone!";
			over = true;
		}
	}
	
	void OnMouseExit(){
		over = false;
	}
	
	
	void LateUpdate () {
		if(over){
			global.itemMode = 6;
		}
		
	}
		
	
	void Main () {
		
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
		cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
		Invoke("checkPentagon", 0.5f);
		
	}
	

	
}
