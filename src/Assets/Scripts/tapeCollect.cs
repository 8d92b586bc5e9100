/*
 * Handles the five collectible cassette tapes in the same way as the spheres. A mouse raycast
 * every LateUpdate records clicks and hovers. checkClicks collects the tape whose name, ID and
 * camera position (held in the field sphereCAM) match. Collecting sets the tape's flag in
 * globalvars, saves it with ES2, and raises and saves tapesgot. The tape is destroyed by name, and
 * a message follows. Half a second after Main runs, checkTapes removes tapes already marked as
 * collected.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class tapeCollect : MonoBehaviour {
	
	 private globalvars global;	
	 private audiomanager play ;	
	 private cameramovetools cameratools ;
	
	public int ID;
	public int sphereCAM;
	
	 private GameObject overTEXTbox;
	 private Ray ray;
	 private RaycastHit hit;
	 private object overStuff;
	 private object clicked;
	
	
	public tapeCollect (){
		}
		
		/// <summary>
		/// Every instance removes all collected tapes by name, not just its own. The null checks
		/// skip tapes that are already gone.
		/// </summary>
		public virtual void  checkTapes (){
			
			if (global.tape1got){
				if(GameObject.Find("tape1")!=null){
      			Destroy(GameObject.Find("tape1"));
      			}
				}
				if (global.tape2got){
					if(GameObject.Find("tape2")!=null){
      			Destroy(GameObject.Find("tape2"));
      			}
      			}
      			if (global.tape3got){
      				if(GameObject.Find("tape3")!=null){
      			Destroy(GameObject.Find("tape3"));
      			}
      			}
      			if (global.tape4got){
      				if(GameObject.Find("tape4")!=null){
      			Destroy(GameObject.Find("tape4"));
      			}
      			}
      			if (global.tape5got){
      				if(GameObject.Find("tape5")!=null){
      			Destroy(GameObject.Find("tape5"));
      			}
      			}
			
			}
			
			
			public virtual void  LateUpdate (){
				
				 // One ray serves both the click check and the hover check in this frame.
				 ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                        if(Input.GetMouseButtonUp(0))
                            {
                        	// Clicks are ignored while the camera is moving.
                        	if (cameratools.cameramoving == false){
                        		if (Physics.Raycast(ray, out hit))
                        		{
									clicked=hit.collider.name;
									checkClicks();	
									}						
							}
}
						
						//DISPLAY CURSOR 
					if(Physics.Raycast(ray, out hit) && cameratools.cameramoving == false)
                        		{
								 overStuff=hit.collider.name;
								 checkOvers();
    		 }
         
				}
				
				/// <summary>
				/// Every tape shows the same pickup message, for globalvars.messagelength.
				/// </summary>
				public virtual void  showitemCollected (){
					global.itemCollected("New item acquired - Cassette tape!",global.messagelength);		
	}	
	
	
	public virtual void  checkClicks (){
		// For example, ID 1 collects only a collider named "tape1", while at camera position
		// sphereCAM, and only before tape1got is set.
		if(ID==1 && RuntimeServices.EqualityOperator(clicked, "tape1") && global.CAMPOSITION==sphereCAM && global.tape1got==false){
			 															play.playClick();
			 															global.tape1got=true;
															// The flag is saved under a key matching its field
															// name, so a collected tape stays gone across loads.
															ES2.Save(true,"tape1got");
							 								// The count goes up once per tape. After tapes 2 and
							 								// 5, tapesgot is 2, and that total is saved.
							 								global.tapesgot=global.tapesgot+1;
							 								ES2.Save(global.tapesgot,"tapesgot");
             															// The tape is found by name rather than by this
             															// script's gameObject, so the object destroyed is
             															// the one named "tape1".
             															Destroy(GameObject.Find("tape1"));
             															showitemCollected();
				}else if(ID==2 && RuntimeServices.EqualityOperator(clicked, "tape2") && global.CAMPOSITION==sphereCAM && global.tape2got==false){
							play.playClick();
							global.tape2got=true;
							ES2.Save(true,"tape2got");
							 								global.tapesgot=global.tapesgot+1;
							 								ES2.Save(global.tapesgot,"tapesgot");
             							Destroy(GameObject.Find("tape2"));
             							showitemCollected();
				}else if(ID==3 && RuntimeServices.EqualityOperator(clicked, "tape3") && global.CAMPOSITION==sphereCAM && global.tape3got==false){
							 play.playClick();
							 global.tape3got=true;
															ES2.Save(true,"tape3got");
							 								global.tapesgot=global.tapesgot+1;
							 								ES2.Save(global.tapesgot,"tapesgot");
             						Destroy(GameObject.Find("tape3"));
             						showitemCollected();
				}else if(ID==4 && RuntimeServices.EqualityOperator(clicked, "tape4") && global.CAMPOSITION==sphereCAM && global.tape4got==false){
							play.playClick();
							global.tape4got=true;
															ES2.Save(true,"tape4got");
							 								global.tapesgot=global.tapesgot+1;
							 								ES2.Save(global.tapesgot,"tapesgot");
             						Destroy(GameObject.Find("tape4"));
             						showitemCollected();
				}else if(ID==5 && RuntimeServices.EqualityOperator(clicked, "tape5") && global.CAMPOSITION==sphereCAM && global.tape5got==false){
							play.playClick();
							global.tape5got=true;
															ES2.Save(true,"tape5got");
							 								global.tapesgot=global.tapesgot+1;
							 								ES2.Save(global.tapesgot,"tapesgot");
             						Destroy(GameObject.Find("tape5"));
             						showitemCollected();
				}
		}
		
		
		/// <summary>
		/// All five tapes share one description. Hovering also sets itemMode 6, which makes
		/// pointermain draw cursorImage6 when itemActive is 1.
		/// </summary>
		public virtual void  checkOvers (){
			if(ID==1 && RuntimeServices.EqualityOperator(overStuff, "tape1") && global.CAMPOSITION==sphereCAM){
						global.description="An old audio tape!";
						global.itemMode=6;
				}else if(ID==2 && RuntimeServices.EqualityOperator(overStuff, "tape2") && global.CAMPOSITION==sphereCAM){
						global.description="An old audio tape!";
						global.itemMode=6;
				}else if(ID==3 && RuntimeServices.EqualityOperator(overStuff, "tape3") && global.CAMPOSITION==sphereCAM){
						global.description="An old audio tape!";
						global.itemMode=6;
				}else if(ID==4 && RuntimeServices.EqualityOperator(overStuff, "tape4") && global.CAMPOSITION==sphereCAM){
						global.description="An old audio tape!";
						global.itemMode=6;
				}else if(ID==5 && RuntimeServices.EqualityOperator(overStuff, "tape5") && global.CAMPOSITION==sphereCAM){
						global.description="An old audio tape!";
						global.itemMode=6;
				}
		}
		
					
						
						public virtual void  Main (){
					
					global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
				play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
    		 	cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
    		 	overTEXTbox=GameObject.Find("overTEXT");
    		 	// The check for already collected tapes runs half a second after Main, not at
    		 	// once.
    		 	Invoke("checkTapes",0.5f);
					}
					}
