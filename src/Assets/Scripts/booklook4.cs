/*
 * Drives one book through three clicks: from camera position 31 a click on book4 records close-up
 * 4 and moves the camera to BCAM4, a second click swings the cover open once, and BACKBUTTON moves
 * the camera back and clears the close-up. Each frame LateUpdate casts a ray from the mouse and
 * passes the hit collider's name to checkClicks on mouse release and to checkOvers for hover text,
 * with all shared state kept in globalvars.
 */
using UnityEngine;

public class booklook4 : MonoBehaviour {

	private globalvars global;
	private audiomanager play;
	private cameramovetools cameratools;

	private int ID = 4;
	private string back2CAMNAME = "CAM31";
	private int back2CAMNUM = 31;

	private bool bookopened;

	private Ray ray;
	private RaycastHit hit;
	private object overStuff;
	private object clicked;

	/// <summary>
	/// Fetches the shared components from the Main Camera object; LateUpdate and the check methods
	/// dereference them, so these must be set before either runs.
	/// </summary>
	void Main (){

		global = GameObject.Find("Main Camera").GetComponent<globalvars>();
		play = GameObject.Find("Main Camera").GetComponent<audiomanager>();
		cameratools = GameObject.Find("Main Camera").GetComponent<cameramovetools>();

	}
	void LateUpdate () {

		ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		if (Input.GetMouseButtonUp(0)){
      
			if(Physics.Raycast (ray, out hit)){

				if (cameratools.cameramoving == false){			
					clicked = hit.collider.name;
					checkClicks();
				}
			}
		}

		if(Physics.Raycast (ray, out hit)){
			if (cameratools.cameramoving == false){
				overStuff = hit.collider.name;
				checkOvers();
			}
		}
		
	}
	
	void showbookOpened () {
						
		global.itemCollected("You opened a book!", global.messagelength);
						
		play.playOpenbook();

	}	

	void checkClicks () {

		if (ID == 4 && Equals(clicked, "book4") && global.CAMPOSITION == back2CAMNUM && global.BOOKCLOSEUP == 0){
			
			global.BOOKCLOSEUP = 4;
			// -1 matches no camera position, so the first branch cannot fire again until the back
			// button restores position 31.
			global.CAMPOSITION = -1;
			
			cameratools.Movetotarget("BCAM4", global.camspeed);
			
		}else if (ID == 4 && Equals(clicked, "book4") && global.BOOKCLOSEUP == 4 && bookopened == false){
		
			bookopened = true;
		
			iTween.RotateTo(GameObject.Find("bookfront4"), iTween.Hash("z", 0.5f, "islocal", true, "time", 0.5f, "easetype", "linear"));
			
			showbookOpened();
		
		}else if (ID == 4 && Equals(clicked, "BACKBUTTON") && global.BOOKCLOSEUP == 4){

			cameratools.Movetotarget(back2CAMNAME, global.camspeed);
			
			global.CAMPOSITION = back2CAMNUM;
			
			global.BOOKCLOSEUP = 0;	
			
		}

	}

	void checkOvers () {
	
		if (Equals(overStuff, "book4") && global.BOOKCLOSEUP == 4 || Equals(overStuff, "book4") && global.CAMPOSITION == back2CAMNUM){
	
			global.description = "A weird old book!";	
			global.itemMode = 2;	
		
		}else if(Equals(overStuff, "BACKBUTTON") && global.BOOKCLOSEUP == 4){

			global.description = "Go back!";	
			global.itemMode = 3;
		
		}
	
	}

}
