/*
 * Drives the pentacle switches. Each instance watches one switch, picked by its ID (1 to 8) and
 * the collider name tied to that ID, and reacts only at camera position CAM. Every frame,
 * LateUpdate raycasts from the mouse: the collider hit feeds checkOvers for the hover text, and on
 * a left-button release it also feeds checkClicks. checkClicks sets and saves the switch's done
 * flag, plays a lock sound and turns the switch to 180 degrees. Switches 1 and 2 together let
 * sphere1 fall, 3 to 5 open the kitchen secret and 6 to 8 the dining secret. Half a second after
 * Main, checkPentacles replays saved progress instantly.
 */
using UnityEngine;

public class pentacleswitch : MonoBehaviour {
	private globalvars global;
	private audiomanager play;
	private cameramovetools cameratools;
	
	/// <summary>
	/// Rebuilt from the mouse position every frame in LateUpdate.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;
	
	public int ID;
	public int CAM;
	/// <summary>
	/// Name of the collider under the mouse in the latest hover raycast, read by checkOvers.
	/// </summary>
	private string overStuff;
	/// <summary>
	/// Name of the collider hit on the latest left-button release, read by checkClicks.
	/// </summary>
	private string clicked;
	
	
		
	/// <summary>
	/// Restores the scene from saved flags. RotateTo with time 0 snaps each done switch to an
	/// absolute 180 degrees, so every instance can run this for all eight switches without the
	/// turns adding up; the null checks skip switches not present in the scene.
	/// </summary>
	void checkPentacles(){
		checkSpheredrop();
		// checkShelves uses relative MoveBy and RotateBy, so it runs only on the ID 1 instance;
		// running it from every instance would shift the shelves once per instance.
		if(ID == 1) checkShelves();
		
		if(global.pentacle1done && GameObject.Find("pentacle-entrance1") != null){
			iTween.RotateTo(GameObject.Find("pentacle-entrance1"), iTween.Hash("z", 180,"islocal", true, "time", 0, "easetype", "linear"));
		}	
		
		if(global.pentacle2done && GameObject.Find("pentacle-entrance2") != null){
			iTween.RotateTo(GameObject.Find("pentacle-entrance2"), iTween.Hash("z", 180,"islocal",true, "time", 0, "easetype", "linear"));
		}	
		
		if(global.pentacle3done && GameObject.Find("pentacle-fridgekitchen") != null){
			iTween.RotateTo(GameObject.Find("pentacle-fridgekitchen"), iTween.Hash("z", 180,"islocal",true, "time", 0, "easetype", "linear"));
		}	
		
		if(global.pentacle4done && GameObject.Find("pentacle-kitchentable") != null){
			iTween.RotateTo(GameObject.Find("pentacle-kitchentable"), iTween.Hash("z", 180,"islocal",true, "time", 0, "easetype", "linear"));
		}	
		
		if(global.pentacle5done && GameObject.Find("pentacle-kitchenrug") != null){
			iTween.RotateTo(GameObject.Find("pentacle-kitchenrug"), iTween.Hash("z", 180,"islocal",true, "time", 0, "easetype", "linear"));
		}	
		
		if(global.pentacle6done && GameObject.Find("pentacle-diningrug") != null){
			iTween.RotateTo(GameObject.Find("pentacle-diningrug"), iTween.Hash("z", 180,"islocal",true, "time", 0, "easetype", "linear"));
		}	
		
		if(global.pentacle7done && GameObject.Find("pentacle-diningceiling") != null){
			iTween.RotateTo(GameObject.Find("pentacle-diningceiling"), iTween.Hash("z", 180,"islocal",true, "time", 0, "easetype", "linear"));
		}	
		
		if(global.pentacle8done && GameObject.Find("pentacle-diningceiling2") != null){
			iTween.RotateTo(GameObject.Find("pentacle-diningceiling2"), iTween.Hash("z", 180,"islocal",true, "time", 0, "easetype", "linear"));
		}	
		
		
		
	}

	
	void LateUpdate () {
		
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	
		// A release is handled only when the camera is still and the ray hits some collider;
		// clicked then keeps that collider's name.
		if(Input.GetMouseButtonUp(0) && !cameratools.cameramoving){
			if(Physics.Raycast(ray, out hit)){
				clicked = hit.collider.name;
				checkClicks();
			}
		}
		
		// The hover raycast runs every frame, including frames with a click, so a click also
		// refreshes the hover text.
		if(Physics.Raycast(ray, out hit) && !cameratools.cameramoving){
		overStuff = hit.collider.name;
		checkOvers();
		}
	}
	void checkClicks(){
		
		//entrance
		if(ID == 1 && clicked == "pentacle-entrance1" && global.CAMPOSITION == CAM && !global.pentacle1done){
			global.pentacle1done = true;
			ES2.Save<bool>(true, "pentacle1done");
			checkSpheredrop(); //get condition for opening sphere cliff drop from
			play.playLock1();
			// Unlike the instant snap in checkPentacles, this turn takes one second.
			iTween.RotateTo(GameObject.Find("pentacle-entrance1"), iTween.Hash("z", 180,"islocal", true, "time", 1, "easetype", "linear"));
		}else if(ID == 2 && clicked == "pentacle-entrance2" && global.CAMPOSITION == CAM && !global.pentacle2done){
			global.pentacle2done = true;
			ES2.Save<bool>(true, "pentacle2done");
			checkSpheredrop(); //get condition for opening sphere cliff drop from
			play.playLock1();
			iTween.RotateTo(GameObject.Find("pentacle-entrance2"), iTween.Hash("z", 180,"islocal",true, "time", 1, "easetype", "linear"));
		}
		
		//kitchen
		if(ID == 3 && clicked == "pentacle-fridgekitchen" && global.CAMPOSITION == CAM && !global.pentacle3done){
			global.pentacle3done = true;
			ES2.Save<bool>(true, "pentacle3done");
			// Called after the flag is set, so the click on the last of switches 3 to 5 sees all
			// three flags true.
			checkKitchensecret();
			play.playLock1();
			iTween.RotateTo(GameObject.Find("pentacle-fridgekitchen"), iTween.Hash("z", 180,"islocal",true, "time", 1, "easetype", "linear"));
		}else if(ID == 4 && clicked == "pentacle-kitchentable" && global.CAMPOSITION == CAM && !global.pentacle4done){
			global.pentacle4done = true;
			ES2.Save<bool>(true, "pentacle4done");
			checkKitchensecret();
			play.playLock1();
			iTween.RotateTo(GameObject.Find("pentacle-kitchentable"), iTween.Hash("z", 180,"islocal",true, "time", 1, "easetype", "linear"));
		}else if(ID == 5 && clicked == "pentacle-kitchenrug" && global.CAMPOSITION == CAM && !global.pentacle5done){
			global.pentacle5done = true;
			ES2.Save<bool>(true, "pentacle5done");
			checkKitchensecret();
			play.playLock1();
			iTween.RotateTo(GameObject.Find("pentacle-kitchenrug"), iTween.Hash("z", 180,"islocal",true, "time", 1, "easetype", "linear"));
		}
		
		//dining
		if(ID == 6 && clicked == "pentacle-diningrug" && global.CAMPOSITION == CAM && !global.pentacle6done){
			global.pentacle6done = true;
			ES2.Save<bool>(true, "pentacle6done");
			checkDiningsecret();
			play.playLock1();
			iTween.RotateTo(GameObject.Find("pentacle-diningrug"), iTween.Hash("z", 180,"islocal",true, "time", 1, "easetype", "linear"));
		}else if(ID == 7 && clicked == "pentacle-diningceiling" && global.CAMPOSITION == CAM && !global.pentacle7done){
			global.pentacle7done = true;
			ES2.Save<bool>(true, "pentacle7done");
			checkDiningsecret();
			play.playLock1();
			iTween.RotateTo(GameObject.Find("pentacle-diningceiling"), iTween.Hash("z", 180,"islocal",true, "time", 1, "easetype", "linear"));			
		}else if (ID == 8 && clicked == "pentacle-diningceiling2" && global.CAMPOSITION == CAM && !global.pentacle8done){
			global.pentacle8done = true;
			ES2.Save<bool>(true, "pentacle8done");
			checkDiningsecret();
			play.playLock1();
			iTween.RotateTo(GameObject.Find("pentacle-diningceiling2"), iTween.Hash("z", 180,"islocal",true, "time", 1, "easetype", "linear"));
		}
		
	}
	
	
	
	
	/// <summary>
	/// Hover text for this instance's switch only; itemMode is set to 6 only while the switch is
	/// still unset.
	/// </summary>
	void checkOvers(){
		
		
		//entrance
		if (ID == 1 && overStuff == "pentacle-entrance1" && global.CAMPOSITION == CAM){
			if(!global.pentacle1done){
				global.itemMode = 6;
				global.description = "A pentacle switch, I wonder what it controls?";
			}else if (global.pentacle1done){
				global.description = "Switch activated!";
			}
		}
		
		if (ID == 2 && overStuff == "pentacle-entrance2" && global.CAMPOSITION == CAM){
			if(!global.pentacle2done){
				global.itemMode = 6;
				global.description = "A pentacle switch.";
			}else if(global.pentacle2done){
				global.description = "Switch activated!";
			}
		}
		
		//kitchen
		if (ID == 3 && overStuff == "pentacle-fridgekitchen" && global.CAMPOSITION == CAM){
			if(!global.pentacle3done){
				global.itemMode = 6;
				global.description = "A pentacle switch.";
			}else if (global.pentacle3done){
				global.description = "Switch activated!";
			}
		}
		
		if (ID == 4 && overStuff == "pentacle-kitchentable" && global.CAMPOSITION == CAM){
			if(!global.pentacle4done){
				global.itemMode = 6;
				global.description = "A pentacle switch.";
			}else if (global.pentacle4done){
				global.description = "Switch activated!";
			}
		}
		
		if (ID == 5 && overStuff == "pentacle-kitchenrug" && global.CAMPOSITION == CAM){
			if(!global.pentacle5done){
				global.itemMode = 6;
				global.description = "A pentacle switch.";
			}else if (global.pentacle5done){
				global.description = "Switch activated!";
			}
		}
		
		//dining
		
		if (ID == 6 && overStuff == "pentacle-diningrug" && global.CAMPOSITION == CAM){
			if(!global.pentacle6done){
				global.itemMode = 6;
				global.description = "A pentacle switch.";
			}else if (global.pentacle6done){
				global.description = "Switch activated!";
			}
		}
		
		if (ID == 7 && overStuff == "pentacle-diningceiling" && global.CAMPOSITION == CAM){
			if(!global.pentacle7done){
				global.itemMode = 6;
				global.description = "A pentacle switch.";
			}else if (global.pentacle7done){
				global.description = "Switch activated!";
			}
		}
		
		if (ID == 8 && overStuff == "pentacle-diningceiling2" && global.CAMPOSITION == CAM){
			if(!global.pentacle8done){
				global.itemMode = 6;
				global.description = "A pentacle switch.";
			}else if (global.pentacle8done){
				global.description = "Switch activated!";
			}
		}
		
	}
	
	/// <summary>
	/// Turns on gravity for sphere1 once switches 1 and 2 are both done, unless sphere1got is set;
	/// it runs on restore and after each entrance click.
	/// </summary>
	void checkSpheredrop(){
		
		if(global.pentacle1done && global.pentacle2done && !global.sphere1got){
			GameObject.Find("sphere1").rigidbody.useGravity = true;
		}
	}
	
	/// <summary>
	/// Passes only when switches 3, 4 and 5 are all done, which through checkClicks happens on the
	/// single click that sets the last of them.
	/// </summary>
	void checkKitchensecret(){
		if(global.pentacle3done && global.pentacle4done && global.pentacle5done){
			
			// From the close-up at position 10, the camera leaves close-up, moves to CAM10 and
			// looks at targetkitchen one second later through delayedLookat. From position 9 it
			// looks there at once over 2. At any other position the camera stays put.
			if(global.CAMPOSITION == 10 && global.CLOSEUP){
				global.CLOSEUP = false;
				cameratools.Movetotarget("CAM10", global.camspeed);
				Invoke("delayedLookat", 1);
			}else if(global.CAMPOSITION == 9){
				cameratools.Lookattarget("targetkitchen", 2);
			}
			
			play.playMusicloop1();
			play.playCreakdoor1();
			global.kitchensecretfound = true;
			ES2.Save<bool>(true, "kitchensecretfound");
			// iTween's RotateBy counts in whole turns, so -0.25 turns shelves2 a quarter turn (-90
			// degrees) about its local z over one second.
			iTween.RotateBy(GameObject.Find("shelves2"), iTween.Hash("z", -0.25f,"islocal",true, "time", 1, "easetype", "linear"));
		}
	}
	
	
	
	/// <summary>
	/// Reached only through Invoke by name from checkKitchensecret, so renaming it breaks that
	/// call.
	/// </summary>
	void delayedLookat(){
		cameratools.Lookattarget("targetkitchen", 1);
	}
	
	
	void checkDiningsecret(){
		if(global.pentacle6done && global.pentacle7done && global.pentacle8done){
			
			
			
			// Only camera positions 13 and 14 turn to targetdining; any other position keeps its
			// view.
			if(global.CAMPOSITION == 13 || global.CAMPOSITION == 14){
				cameratools.Lookattarget("targetdining", 2);
			}
			
			// Slides shelves1 by -2 along its local z over one second.
			iTween.MoveBy(GameObject.Find("shelves1"), iTween.Hash("z", -2,"islocal",true, "time", 1, "easetype", "linear"));
			play.playMusicloop1();
			play.playCreakdoor1();
			global.diningsecretfound = true;
			ES2.Save<bool>(true, "diningsecretfound");
		}
		
	}
	
	/// <summary>
	/// Replays the secret shelf moves with time 0, using the same offsets as checkDiningsecret and
	/// checkKitchensecret so a restored scene matches a played one.
	/// </summary>
	void checkShelves(){
		if(global.diningsecretfound){
			iTween.MoveBy(GameObject.Find("shelves1"), iTween.Hash("z", -2,"islocal",true, "time", 0, "easetype", "linear"));
		}
		if(global.kitchensecretfound){
			iTween.RotateBy(GameObject.Find("shelves2"), iTween.Hash("z", -0.25f,"islocal",true, "time", 0, "easetype", "linear"));
		}
	}
	
	void Main () {
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
		cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
		Invoke("checkPentacles", 0.5f);				
	}
}
