/*
 * Lets the player drag rugs 1 to 4 aside and shows hover text for them. Each instance raycasts
 * from the mouse every LateUpdate and stores the name of the collider it hits. An instance only
 * acts on the rug whose name matches its ID, and only when globalvars.CAMPOSITION equals CAM. A
 * rug moves once: its rugNmoved flag in globalvars blocks later clicks and changes its hover text.
 * Main must run first to look up the shared components.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class rugmove : MonoBehaviour {
	 private globalvars global;	
	 private audiomanager play ;	
	 private cameramovetools cameratools ;
	 
	public int ID;
	public int CAM;
	
	 private GameObject overTEXTbox;
	 private Ray ray;
	 private RaycastHit hit;
	 /// <summary>
	 /// These hold collider names as object, so they are compared to strings through
	 /// RuntimeServices.EqualityOperator.
	 /// </summary>
	 private object overStuff;
	 private object clicked;

	
	
	public virtual void  LateUpdate (){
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
                            		// This hover check also runs on the frame of a click, after
                            		// checkClicks. So a rug moved on that frame already shows its
                            		// "moved" text.
                            		if(Physics.Raycast(ray, out hit) && cameratools.cameramoving == false)
                        		{
                        		overStuff=hit.collider.name;			  
											checkOvers();			
												}
                                        }
	
	
	public virtual void  checkClicks (){
		// All four conditions must hold. For example, instance ID 2 with CAM 3 reacts only to a
		// collider named "rug2", while at camera position 3, and before rug2moved is set.
		if(ID==1 && RuntimeServices.EqualityOperator(clicked, "rug1") && global.CAMPOSITION==CAM && global.rug1moved==false){
									global.rug1moved=true;
		        					play.playDragrug();
		        					// The flag is set before the tween starts, so a second click
		        					// during the half-second slide does nothing. The rug is found
		        					// by name, so it need not be the object this script is on.
		        					iTween.MoveBy(GameObject.Find("rug1"),iTween.Hash("x",-1.5f,"islocal",true,"time",0.5f,"easetype","linear"));		        			
		        				}else if(ID==2 && RuntimeServices.EqualityOperator(clicked, "rug2") && global.CAMPOSITION==CAM && global.rug2moved==false){
									global.rug2moved=true;
		        					play.playDragrug();
		        					iTween.MoveBy(GameObject.Find("rug2"),iTween.Hash("x",-1.5f,"islocal",true,"time",0.5f,"easetype","linear"));		        				
		        				}else if(ID==3 && RuntimeServices.EqualityOperator(clicked, "rug3") && global.CAMPOSITION==CAM && global.rug3moved==false){
									global.rug3moved=true;
		        					play.playDragrug();
		        					iTween.MoveBy(GameObject.Find("rug3"),iTween.Hash("x",-1.5f,"islocal",true,"time",0.5f,"easetype","linear"));		        			
		        				}else if(ID==4 && RuntimeServices.EqualityOperator(clicked, "rug4") && global.CAMPOSITION==CAM && global.rug4moved==false){
									global.rug4moved=true;
		        					play.playDragrug();
		        					iTween.MoveBy(GameObject.Find("rug4"),iTween.Hash("x",-1.5f,"islocal",true,"time",0.5f,"easetype","linear"));		        			
		        				}
		}
		
		public virtual void  checkOvers (){
			if(ID==1 && RuntimeServices.EqualityOperator(overStuff, "rug1") && global.CAMPOSITION==CAM){
				if (global.rug1moved==false){
					        // itemMode 6 makes pointermain draw cursorImage6 when itemActive is 1.
					        global.itemMode=6;
													
							global.description="An old dirty rug!";	
				}else if (global.rug1moved){
						global.description="Rug moved already!";	
					}
			}else if(ID==2 && RuntimeServices.EqualityOperator(overStuff, "rug2") && global.CAMPOSITION==CAM){
				if (global.rug2moved==false){
					        global.itemMode=6;
													
						global.description="An old blood stained rug.";	
				}else if (global.rug2moved){
						global.description="Rug moved already!";	
					}
			}else if(ID==3 && RuntimeServices.EqualityOperator(overStuff, "rug3") && global.CAMPOSITION==CAM){
				if (global.rug3moved==false){
					        global.itemMode=6;
													
						global.description="A dirty smelly old rug.";	
				}else if (global.rug3moved){
						global.description="Rug moved!";	
					}
			}else if(ID==4 && RuntimeServices.EqualityOperator(overStuff, "rug4") && global.CAMPOSITION==CAM){
				if (global.rug4moved==false){
					        global.itemMode=6;
													
						global.description="A blood stained rug.";	
				}else if (global.rug4moved){
						global.description="Rug moved!";	
					}
			}
		}
		
		
		
		public virtual void  Main (){
					
					// Looks up the shared globalvars, audiomanager and cameramovetools components
					// on "Main Camera". The other methods rely on these.
					global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
				play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
    		 	cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
					overTEXTbox=GameObject.Find("overTEXT");
					
					}
					
					}
