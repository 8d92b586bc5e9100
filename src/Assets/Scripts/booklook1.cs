/*
 * Raycasts from the mouse every LateUpdate and runs a three-step book interaction. From camera
 * position 2, a click on book1 flies the camera to BCAM1 and sets BOOKCLOSEUP to 1, a second click
 * swings bookfront1 open once, and BACKBUTTON returns to CAM2. CAMPOSITION is -1 during the
 * close-up, so position checks stop matching. Each book reacts to BACKBUTTON only while
 * BOOKCLOSEUP holds its own number.
 */
using UnityEngine;

// Verify and check if book 1 is being looked at
[System.Serializable]
public class booklook1 : MonoBehaviour
{
	
	private globalvars  global;
	
	private audiomanager  play;
	
	private cameramovetools  cameratools;
	private int ID = 1;
	private string back2CAMNAME = "CAM2";
	private int back2CAMNUM = 2;
	private bool bookopened;
	private Ray ray;
	private RaycastHit hit;
	private string overStuff;
	private string clicked;

	public virtual void LateUpdate(  )  
	{
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// Clicks are ignored while the camera moves, and the hover check below casts a second ray
		// in the same frame.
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
		if ((ID == 1 && clicked == "book1") && (global.CAMPOSITION == back2CAMNUM && global.BOOKCLOSEUP == 0)){
			global.BOOKCLOSEUP = 1;
			
			global.CAMPOSITION = -1;
		
			cameratools.Movetotarget("BCAM1", global.camspeed);
		} else if ((ID == 1 && clicked == "book1") && (global.BOOKCLOSEUP == 1 && bookopened == false)){
			bookopened = true;
			// Turns the cover's local z to 0.5 over half a second; bookopened stops this from
			// repeating.
			iTween.RotateTo(GameObject.Find("bookfront1"), iTween.Hash("z", .5f, "islocal", true, "time", 0.5f, "easetype", "linear"));
		
		showbookOpened();
		
		} else if ((ID == 1 && clicked == "BACKBUTTON") && global.BOOKCLOSEUP == 1){ 
			cameratools.Movetotarget(back2CAMNAME, global.camspeed);
			
			// Restores position 2 so book1 can be clicked again. bookopened stays true, so the
			// cover never animates on later visits.
			global.CAMPOSITION = back2CAMNUM;
			
			global.BOOKCLOSEUP = 0;
			
			
		}
	}

	public virtual void checkOvers(  )  
	{
		// The hover text shows both in the close-up and from position 2.
		if ((overStuff == "book1" && global.BOOKCLOSEUP == 1) || (overStuff == "book1" && global.CAMPOSITION == back2CAMNUM)){
			global.description = "A weird old book!";
			global.itemMode = 2;
		} else if (overStuff == "BACKBUTTON" && global.BOOKCLOSEUP == 1){
			global.description = "Go back!";
			global.itemMode = 3;
		}

	}
	
	public virtual void Main(  )  
	{
		// LateUpdate reads cameratools, so these references must be filled first.
		global = (globalvars) (GameObject.Find("Main Camera").GetComponent(typeof(globalvars)));	
		
		play = (audiomanager) (GameObject.Find("Main Camera").GetComponent(typeof(audiomanager)));
	
		cameratools = (cameramovetools) (GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools)));
	}
}
