/*
 * Runs a three-stage clock puzzle: clicking the hour or minute button at camera position 6 steps
 * that hand by 30 degrees, and after every click checkTime compares the hands with the target for
 * the current clockstate, removing a shelf and saving the next state on a match. A delayed check
 * at start removes the shelves for stages already passed. The angles live in minuteangle and
 * hourangle, and clockstate lives in globalvars.
 */
using UnityEngine;

public class clockpuzzle : MonoBehaviour {

private globalvars global;
private audiomanager play;
private cameramovetools cameratools;

private GameObject overTEXTbox;

/// <summary>
/// Held in degrees as multiples of 30 by the step methods; the hand rotation uses the negated
/// value.
/// </summary>
public int minuteangle;
public int hourangle;


private Ray ray;
private RaycastHit hit;
private object overStuff;
private object clicked;



void Main(){

	global = GameObject.Find("Main Camera").GetComponent<globalvars>();
	play = GameObject.Find("Main Camera").GetComponent<audiomanager>();
	cameratools = GameObject.Find("Main Camera").GetComponent<cameramovetools>();
	
	
	overTEXTbox = GameObject.Find("overTEXT");
	
	Invoke("checkClockState", 0.5f);
	
}

void checkClockState () {

		// Stages are cumulative: state 2 removes shelf1, state 3 also removes shelf2, and state 4
		// removes all three.
		if (global.clockstate >= 2 && GameObject.Find("shelf1") != null){
			Destroy(GameObject.Find("shelf1"));
		}
		if (global.clockstate >= 3 && GameObject.Find("shelf2") != null){
			Destroy(GameObject.Find("shelf2"));
		}
		if (global.clockstate == 4 && GameObject.Find("shelf3") != null){
			Destroy(GameObject.Find("shelf3"));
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

/// <summary>
/// checkTime runs after every click, including clicks that hit neither button.
/// </summary>
void checkClicks () {

	// The buttons stop responding once clockstate reaches 4.
	if (Equals(clicked, "hbut") && global.CAMPOSITION == 6 && global.clockstate < 4){
		
		
		Debug.Log ("CLOCK HOUR BUTTON CLICKED WOOHHOOO");
		
		checkHourAngle();
		
		iTween.RotateTo(GameObject.Find("hfinger"), iTween.Hash("z", -hourangle, "islocal", true, "time", 0.2f, "easetype", "linear"));
		
		play.playClick();
					
	}else if (Equals(clicked, "mbut") && global.CAMPOSITION == 6 && global.clockstate < 4){
		
		Debug.Log ("CLOCK MINUTE BUTTON CLICKED WOOHHOOO");
		
		checkMinuteAngle();
		
		iTween.RotateTo(GameObject.Find("mfinger"), iTween.Hash("z", -minuteangle, "islocal", true, "time", 0.1f, "easetype", "linear"));
		
		play.playClick();
			
	}
	
	////////////// CHECK TIME /////////////// 
	
		checkTime();
		
}

void checkOvers () {


		if (Equals(overStuff, "hbut") && global.clockstate < 2 && global.CAMPOSITION == 6){
			
				global.description = "Button!";
			
			}else if (Equals(overStuff, "mbut") && global.clockstate < 2 && global.CAMPOSITION == 6){
					
					global.description = "Button!";
			
			}
		
	}
	////////////////// CHECK HOUR ANGLE ////////////////
	void checkHourAngle() {
		
		// Example: 300 becomes 330, then 330 becomes 360 and the next check wraps it to 0, so the
		// hand cycles through twelve positions.
		if(hourangle <= 330){
			hourangle += 30;
			print ("HOUR ANGLE = "+hourangle);
		}
		
		if(hourangle == 360){
			hourangle = 0;
		}

	}
	
	////////////// CHECK MINUTE ANGLE ///////////////
	void checkMinuteAngle() {
		
		if(minuteangle <= 330){
			minuteangle += 30;
			print ("MINUTE ANGLE = "+minuteangle);
		}
		
		if(minuteangle == 360){
			minuteangle = 0;
		}

	}
	
	//////////////// CHECK TIME PUZZLE /////////////////
	
void checkTime () {
	
	if (global.clockstate == 1){
		
		// Integer division turns degrees into hand steps: 180/30 = 6 and 90/30 = 3 solve this
		// stage.
		if (hourangle/30 == 6 && minuteangle/30 == 3){
			
			Destroy(GameObject.Find("shelf1"));
 			 
 			global.clockstate = 2;
 			       
            // Persists the new stage under the key clockstate.
            ES2.Save(2, "clockstate");   
 			            			
 			play.playSpheredrop();
		}	
		
	}else if (global.clockstate == 2){
		
		if (hourangle/30 == 9 && minuteangle/30 == 6){
						
			Destroy(GameObject.Find("shelf2"));
 			 
 			global.clockstate = 3;
 			  
 			ES2.Save(3, "clockstate");     
 			      			
 			play.playSpheredrop();
		}	
		
	}else if (global.clockstate == 3){
		
		if (hourangle/30 == 2 && minuteangle/30 == 9){
		
						
			Destroy(GameObject.Find("shelf3"));
 			 
 			global.clockstate = 4;
 			   
 			ES2.Save(4, "clockstate");    
 			     			
 			play.playSpheredrop();
 			
 			// Only the final stage also starts the music loop.
 			play.playMusicloop1();

		}	
		
	}
	
}

}
