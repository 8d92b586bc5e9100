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
		bool TRUE = true;
		
		
		if(global.pentagongot == TRUE && GameObject.Find("pentagonstone1") != null){
			Destroy(GameObject.Find("pentagonstone1"));
		}
	}
	void OnMouseUp(){
		bool TRUE = true;
		if(global.CAMPOSITION == CAMPOS && !cameratools.cameramoving && global.boileropen == TRUE && !global.pentagongot){
			global.pentagongot = true;
			ES2.Save<bool>(true, "pentagongot");
			Destroy(GameObject.Find("pentagonstone1"));
			play.playClick();
			global.itemCollected("Pentagon centre stone collected!", global.messagelength);
		}
	}
	
	void OnMouseOver(){
		bool TRUE = true;
		if(global.CAMPOSITION == CAMPOS && !cameratools.cameramoving && global.boileropen == TRUE){
			global.description = "Some kind of centre stone!";
			over = true;
		}
	}
	
	void OnMouseExit(){
		over = false;
	}
	
	
	void LateUpdate () {
		bool TRUE = true;
		if(over == TRUE){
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
