/*
 * Opens one of six lockable boxes when it is clicked while item 3 is active, and shows locked or
 * empty text on hover. Every instance raycasts from the mouse in LateUpdate and hands the hit
 * collider's name to checkClicks on mouse release and to checkOvers each frame. boxID picks the
 * single branch an instance can answer, each tied to one mesh name and camera position. Opening
 * sets that box's done flag, adds to boxesdone, swings the lid and sets itemActive back to 1.
 */
using UnityEngine;

public class boxopen : MonoBehaviour {

	private globalvars global;
	private audiomanager play;
	private cameramovetools cameratools;
	
	/// <summary>
	/// Set per instance from 1 to 6; any other value matches no branch in either check method, so
	/// the component then does nothing.
	/// </summary>
	public int boxID;
	
	private GameObject overTEXTbox;
	
	private Ray ray;
	private RaycastHit hit;
	private object overStuff;
	private object clicked;
	
	void Main(){
		
		global = GameObject.Find("Main Camera").GetComponent<globalvars>();
		play = GameObject.Find("Main Camera").GetComponent<audiomanager>();
		cameratools = GameObject.Find("Main Camera").GetComponent<cameramovetools>();
		
		overTEXTbox = GameObject.Find("overTEXT");
		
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
		  
		 // A second cast runs every frame whether or not a click happened, so hover text follows
		 // the mouse; a click is handled before the hover in the same frame.
		 if(Physics.Raycast (ray, out hit)){

	     	if (cameratools.cameramoving == false){
	     		
		     	overStuff = hit.collider.name;
						
				checkOvers();
			}
	      }
	      
	      
	}
	
	void checkClicks () {
	
	// Every branch requires itemActive 3 and sets it back to 1, so one activation opens at most
	// one box.
	if (global.itemActive == 3){
		
		if (boxID == 1 && Equals(clicked, "boxmesh1") && global.CAMPOSITION == 7 && global.box1done == false){
			
			Debug.Log ("BOX 1 CLICKED WOOHHOOO");
			
			global.box1done = true;
			// The done flag gates this branch, so each box adds to boxesdone only once; opening
			// all six raises the count by six.
			global.boxesdone += 1;
			
			// With its collider disabled, later raycasts pass through this mesh, so it no longer
			// takes clicks or hover text.
			GameObject.Find("boxmesh1").collider.enabled = false;
			
			iTween.RotateTo(GameObject.Find("lid1"), iTween.Hash("x", 70, "islocal", true, "time", 1, "easetype", "linear"));
			
			play.playCreakdoor1();
			
			global.itemActive = 1;
				
		}else if (boxID == 2 && Equals(clicked, "boxmesh2") && global.CAMPOSITION == 6 && global.box2done == false){
				
				Debug.Log ("BOX 2 CLICKED WOOHHOOO");
				
				global.box2done = true;
				global.boxesdone += 1;
				
				GameObject.Find("boxmesh2").collider.enabled = false;
				
				iTween.RotateTo(GameObject.Find("lid2"), iTween.Hash("x", 70, "islocal", true, "time", 1, "easetype", "linear"));
				
				play.playCreakdoor1();
				
				global.itemActive = 1;
			
		}else if (boxID == 3 && Equals(clicked, "boxmesh3") && global.CAMPOSITION == 4 && global.CLOSEUP == true && global.box3done == false){
			
			// This box opens only from the close-up view at position 4, since the branch also
			// requires CLOSEUP.
			Debug.Log ("BOX 3 CLICKED WOOHHOOO");
			
			global.box3done = true;
			global.boxesdone += 1;
			
			GameObject.Find("boxmesh3").collider.enabled = false;
			
			iTween.RotateTo(GameObject.Find("lid3"), iTween.Hash("x", 70, "islocal", true, "time", 1, "easetype", "linear"));
				
			play.playCreakdoor1();
			
			global.itemActive = 1;
			
		}else if (boxID == 4 && Equals(clicked, "boxmesh4") && global.CAMPOSITION == 28 && global.box4done == false){
			
			Debug.Log ("BOX 4 CLICKED WOOHHOOO");
			
			global.box4done = true;
			global.boxesdone += 1;
						
			// Boxes 4 to 6 keep their collider enabled, so after opening they still catch rays and
			// show the empty text on hover.
			iTween.RotateTo(GameObject.Find("lid4"), iTween.Hash("x", 70, "islocal", true, "time", 1, "easetype", "linear"));
				
			play.playCreakdoor1();
			
			global.itemActive = 1;
			
		}else if (boxID == 5 && Equals(clicked, "boxmesh5") && global.CAMPOSITION == 26 && global.box5done == false){
			
			Debug.Log ("BOX 5 CLICKED WOOHHOOO");
			
			global.box5done = true;
			global.boxesdone += 1;
						
			iTween.RotateTo(GameObject.Find("lid5"), iTween.Hash("x", 70, "islocal", true, "time", 1, "easetype", "linear"));
				
			play.playCreakdoor1();
			
			global.itemActive = 1;
			
		}else if (boxID == 6 && Equals(clicked, "boxmesh6") && global.CAMPOSITION == 35 && global.box6done == false){
			
			Debug.Log ("BOX 6 CLICKED WOOHHOOO");
			
			global.box6done = true;
			global.boxesdone += 1;
						
			iTween.RotateTo(GameObject.Find("lid6"), iTween.Hash("x", 70, "islocal", true, "time", 1, "easetype", "linear"));
				
			play.playCreakdoor1();
			
			global.itemActive = 1;
			
		}
		
	}
		
	}
	
	void checkOvers () {
	
	// Hover text depends only on the mesh name and camera position, not on the active item, so a
	// box reads as locked even while item 3 is held.
	if (boxID == 1 && Equals(overStuff, "boxmesh1") && global.CAMPOSITION == 7){
		
		if (global.box1done == false){
	
			global.description = "This box is locked!";
				
				
		}else if (global.box1done == true){
			
			global.description = "Box is empty!";
			
		}
	
	}else if(boxID == 2 && Equals(overStuff, "boxmesh2") && global.CAMPOSITION == 6){
		
		if (global.box2done == false){
	
			global.description = "This box is locked!";
				
				
		}else if (global.box2done == true){
			
			global.description = "Box is empty!";
			
		}
	
	}else if(boxID == 3 && Equals(overStuff, "boxmesh3") && global.CAMPOSITION == 4){
		
		if (global.box3done == false){
	
			global.description = "This box is locked!";
				
				
		}else if (global.box3done == true){
			
			global.description = "Box is empty!";
			
		}
	
	}else if(boxID == 4 && Equals(overStuff, "boxmesh4") && global.CAMPOSITION == 28){
		
		if (global.box4done == false){
	
			global.description = "This box is locked!";
				
				
		}else if (global.box4done == true){
			
			global.description = "Box is empty!";
			
		}
	
	}else if(boxID == 5 && Equals(overStuff, "boxmesh5") && global.CAMPOSITION == 26){
		
		if (global.box5done == false){
	
			global.description = "This box is locked!";
				
				
		}else if (global.box5done == true){
			
			global.description = "Box is empty!";
			
		}
	
	}else if(boxID == 6 && Equals(overStuff, "boxmesh6") && global.CAMPOSITION == 35){
		
		if (global.box6done == false){
	
			global.description = "This box is locked!";
				
				
		}else if (global.box6done == true){
			
			global.description = "Box is empty!";
			
		}
	
	}
	
	}

}
