/*
 * Handles the cog-shaped key behind glass at camera position 6. It can be clicked only once
 * clockstate is 4, and collecting it saves cogkeygot and removes the key; before that stage,
 * hovering shows a glass description. LateUpdate raycasts from the mouse and routes the hit name
 * to the click and hover checks, and a delayed checkKey removes the key if it was already
 * collected.
 */
using UnityEngine;

public class collectcogkey : MonoBehaviour {

private globalvars global;
private audiomanager play;
private cameramovetools cameratools;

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
	
	Invoke("checkKey", 0.5f);
	
	
}

void checkKey () {
	
	// Removal needs both conditions, so a collected key stays in the scene while clockstate is
	// below 4.
	if (global.cogkeygot == true && global.clockstate == 4 && GameObject.Find("cogkey") != null){
		
		Destroy(GameObject.Find("cogkey"));
	
	}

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

void checkClicks () {

	if (Equals(clicked, "cogkey") && global.CAMPOSITION == 6 && global.clockstate == 4){
		
		Destroy(GameObject.Find("cogkey"));
	
		play.playClick();
		
		global.cogkeygot = true;
		ES2.Save(true, "cogkeygot");
		
		
	}

}
void checkOvers () {

		if (Equals(overStuff, "cogkey") && global.clockstate == 4 && global.CAMPOSITION == 6){
			
				global.description = "A cog shaped key!";
				global.itemMode = 6;
			
		}else if (Equals(overStuff, "cogkey") && global.clockstate < 4 && global.CAMPOSITION == 6){
					global.description = "A key behind the toughened glass!";
			
			}
		
	}

}
