/*
 * Raycasts from the mouse every LateUpdate for book3. From camera position 16, a click zooms to
 * BCAM3 and sets BOOKCLOSEUP to 3, a second click rotates bookfront3 open once, and BACKBUTTON
 * returns to CAM16 and resets BOOKCLOSEUP to 0. The camera position is held at -1 during the
 * close-up, so position-gated checks stay false until the return. Hovering fills the shared
 * description and itemMode.
 */
using UnityEngine;

// Verify and check if book 3 is being looked at
[System.Serializable]
public class booklook3 : MonoBehaviour
{
	private globalvars  global;
	
	private audiomanager  play;
	private cameramovetools  cameratools;
	private int ID = 3;
	private string back2CAMNAME = "CAM16";
	private int back2CAMNUM = 16;
	private bool bookopened;
	private Ray ray;
	private RaycastHit hit;
	private string overStuff;
	
	private string clicked;

	public virtual void LateUpdate(  )  
	{
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// Input is skipped while cameratools reports the camera moving; the hover raycast below
		// repeats the cast in the same frame.
		if ((Input.GetMouseButtonUp(0) && cameratools.cameramoving == false) && Physics.Raycast(ray, out hit)){
			clicked = hit.collider.name;
			checkClicks();
		}
		
	
		if (Physics.Raycast(ray, out hit) && cameratools.cameramoving == false){
			overStuff = hit.collider.name;
			checkOvers();
		}
	}

	public virtual void showbookOpened(  )  
	{
		global.itemCollected("You opened a book!", global.messagelength);
		
		play.playOpenbook();
	}

	public virtual void checkClicks(  )  
	{
		if ((ID == 3 && clicked == "book3") && (global.CAMPOSITION == back2CAMNUM && global.BOOKCLOSEUP == 0)){
			global.BOOKCLOSEUP = 3;
			
			global.CAMPOSITION = -1;
		
			cameratools.Movetotarget("BCAM3", global.camspeed);
		} else if ((ID == 3 && clicked == "book3") && (global.BOOKCLOSEUP == 3 && bookopened == false)){
			bookopened = true;
			// Tweens bookfront3's local z rotation to 0.5 over half a second.
			iTween.RotateTo(GameObject.Find("bookfront3"), iTween.Hash("z", .5f, "islocal", true, "time", 0.5f, "easetype", "linear"));
		
		showbookOpened();
		
		} else if ((ID == 3 && clicked == "BACKBUTTON") && global.BOOKCLOSEUP == 3){ 
			cameratools.Movetotarget(back2CAMNAME, global.camspeed);
			
			// Setting position 16 again lets book3 restart the close-up on a later click.
			global.CAMPOSITION = back2CAMNUM;
			
			global.BOOKCLOSEUP = 0;
			
			
		}
	}

	public virtual void checkOvers(  )  
	{
		// The hover text shows either from position 16 or inside this book's close-up.
		if ((overStuff == "book3" && global.BOOKCLOSEUP == 3) || (overStuff == "book3" && global.CAMPOSITION == back2CAMNUM)){
			global.description = "A weird old book!";
			global.itemMode = 2;
		} else if (overStuff == "BACKBUTTON" && global.BOOKCLOSEUP == 3){
			global.description = "Go back!";
			global.itemMode = 3;
		}

	}
	
	public virtual void Main(  )  
	{
		// LateUpdate depends on cameratools, so Main must fill these references before it runs.
		global = (globalvars) (GameObject.Find("Main Camera").GetComponent(typeof(globalvars)));	
		
		play = (audiomanager) (GameObject.Find("Main Camera").GetComponent(typeof(audiomanager)));
	
		cameratools = (cameramovetools) (GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools)));
	}
}
