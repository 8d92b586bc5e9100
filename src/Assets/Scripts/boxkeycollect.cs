/*
 * Lets the player collect the object named boxkey3d by clicking this collider at camera position
 * CAMPOS, which saves the collected flag and removes the key; a delayed check removes the key when
 * boxkeygot is already set.
 */
using UnityEngine;

public class boxkeycollect : MonoBehaviour {
		
	private globalvars global;
	private audiomanager play;
	private cameramovetools cameratools;

	private Ray ray;
	private RaycastHit hit;

	public int CAMPOS;
	
	private bool over;
	
	void Main () {
		
		global = GameObject.Find("Main Camera").GetComponent<globalvars>();
		play = GameObject.Find("Main Camera").GetComponent<audiomanager>();
		cameratools = GameObject.Find("Main Camera").GetComponent<cameramovetools>();
		
		Invoke("checkKey", 0.5f);

	}
	
	void checkKey () {
	
	if (global.boxkeygot == true && GameObject.Find("boxkey3d") != null){
	
		Destroy(GameObject.Find("boxkey3d"));
	
		}
	}
	
	void OnMouseUp () {

		if (global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false && global.boxkeygot == false){
			
			
			global.boxkeygot = true;
			ES2.Save(true, "boxkeygot");
			Destroy(GameObject.Find("boxkey3d"));
			
			play.playClick();
			
			global.itemCollected("Old rusty key collected!", global.messagelength);
			
			
			
		}
		
	}
	
	void OnMouseOver() {
		
		if (global.CAMPOSITION == CAMPOS && cameratools.cameramoving == false){
				

					global.description = "Old rusty key!";
				
				over = true;
					
						
		}
	}
	
	void OnMouseExit() {
		over = false;
	}
	/// <summary>
	/// over stays true from the first qualifying hover until the mouse exits, so itemMode is forced
	/// to 6 every frame in between, even if the camera moves meanwhile.
	/// </summary>
	void LateUpdate () {	
		
		if (over == true){
			
			global.itemMode = 6;
			
		}
	}

}
