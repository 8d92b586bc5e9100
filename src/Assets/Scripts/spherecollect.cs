/*
 * Handles the five collectible spheres. Each instance has a sphereID and a sphereCAM and raycasts
 * from the mouse every LateUpdate. A left-button release while the camera is still records the hit
 * collider name, and checkClicks collects the sphere if that name, this instance's ID and the
 * camera position all match. Collecting sets the sphere's flag in globalvars and saves it with
 * ES2. It also raises and saves the spheresgot count, destroys this object and shows a message.
 * Half a second after Main runs, checkSpheres removes any sphere already marked as collected.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class spherecollect : MonoBehaviour {
	
	 private globalvars global;	
	 private audiomanager play ;	
	 private cameramovetools cameratools ;
	
	public int sphereID;
	public int sphereCAM;
	
	 private GameObject overTEXTbox;
	 private Ray ray;
	 private RaycastHit hit;
	 private object overStuff;
	 private object clicked;
	
	
	public spherecollect (){
		}
		
		/// <summary>
		/// Every instance removes all collected spheres by name, not just its own. The null checks
		/// skip spheres that are already gone.
		/// </summary>
		public virtual void  checkSpheres (){
			
			if (global.sphere1got){
				if(GameObject.Find("spherecollect1")!=null){
      			Destroy(GameObject.Find("spherecollect1"));
      			}
				}
				if (global.sphere2got){
					if(GameObject.Find("spherecollect2")!=null){
      			Destroy(GameObject.Find("spherecollect2"));
      			}
      			}
      			if (global.sphere3got){
      				if(GameObject.Find("spherecollect3")!=null){
      			Destroy(GameObject.Find("spherecollect3"));
      			}
      			}
      			if (global.sphere4got){
      				if(GameObject.Find("spherecollect4")!=null){
      			Destroy(GameObject.Find("spherecollect4"));
      			}
      			}
      			if (global.sphere5got){
      				if(GameObject.Find("spherecollect5")!=null){
      			Destroy(GameObject.Find("spherecollect5"));
      			}
      			}
			
			}
			
			
			public virtual void  LateUpdate (){
				
				 // One ray is used for both the click check and the hover check in this frame.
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
				/// Shows the same pickup message for every sphere, for globalvars.messagelength.
				/// </summary>
				public virtual void  showitemCollected (){
					global.itemCollected("New item acquired - Obsidian sphere!",global.messagelength);		
	}
	
	public virtual void  checkClicks (){
		// For example, sphereID 1 collects only a collider named "sphere1", while at camera
		// position sphereCAM, and only before sphere1got is set.
		if(sphereID==1 && RuntimeServices.EqualityOperator(clicked, "sphere1") && global.CAMPOSITION==sphereCAM && global.sphere1got==false){
			 															play.playClick();
			 															global.sphere1got=true;
															// The flag is saved under a key that matches its
															// field name, so collected spheres stay collected
															// across loads.
															ES2.Save(true,"sphere1got");
							 								// The count goes up once per sphere. After spheres 1
							 								// and 3, spheresgot is 2, and that total is saved.
							 								global.spheresgot=global.spheresgot+1;
							 								ES2.Save(global.spheresgot,"spheresgot");
             															// Destroy takes effect at the end of the frame, so
             															// the message call below still runs on this object.
             															Destroy(gameObject);
             															showitemCollected();
				}else if(sphereID==2 && RuntimeServices.EqualityOperator(clicked, "sphere2") && global.CAMPOSITION==sphereCAM && global.sphere2got==false){
							play.playClick();
							global.sphere2got=true;
							ES2.Save(true,"sphere2got");
							 								global.spheresgot=global.spheresgot+1;
							 								ES2.Save(global.spheresgot,"spheresgot");
             							Destroy(gameObject);
             							// Only sphere 2 does this: collecting it turns on the
             							// collider of the object named "boxmesh2".
             							GameObject.Find("boxmesh2").collider.enabled=true;
             							showitemCollected();
				}else if(sphereID==3 && RuntimeServices.EqualityOperator(clicked, "sphere3") && global.CAMPOSITION==sphereCAM && global.sphere3got==false){
							 play.playClick();
							 global.sphere3got=true;
															ES2.Save(true,"sphere3got");
							 								global.spheresgot=global.spheresgot+1;
							 								ES2.Save(global.spheresgot,"spheresgot");
             						Destroy(gameObject);
             						showitemCollected();
				}else if(sphereID==4 && RuntimeServices.EqualityOperator(clicked, "sphere4") && global.CAMPOSITION==sphereCAM && global.sphere4got==false){
							play.playClick();
							global.sphere4got=true;
															ES2.Save(true,"sphere4got");
							 								global.spheresgot=global.spheresgot+1;
							 								ES2.Save(global.spheresgot,"spheresgot");
             						Destroy(gameObject);
             						showitemCollected();
				}else if(sphereID==5 && RuntimeServices.EqualityOperator(clicked, "sphere5") && global.CAMPOSITION==sphereCAM && global.sphere5got==false){
							play.playClick();
							global.sphere5got=true;
															ES2.Save(true,"sphere5got");
							 								global.spheresgot=global.spheresgot+1;
							 								ES2.Save(global.spheresgot,"spheresgot");
             						Destroy(gameObject);
             						showitemCollected();
				}
		}
		
		
		/// <summary>
		/// Hover sets the description and itemMode 6, which makes pointermain draw cursorImage6
		/// when itemActive is 1.
		/// </summary>
		public virtual void  checkOvers (){
			if(sphereID==1 && RuntimeServices.EqualityOperator(overStuff, "sphere1") && global.CAMPOSITION==sphereCAM){
						global.description="Some kind of dark spherical object!";
						global.itemMode=6;
				}else if(sphereID==2 && RuntimeServices.EqualityOperator(overStuff, "sphere2") && global.CAMPOSITION==sphereCAM){
						global.description="A weird spherical object!";
						global.itemMode=6;
				}else if(sphereID==3 && RuntimeServices.EqualityOperator(overStuff, "sphere3") && global.CAMPOSITION==sphereCAM){
						global.description="Another strange sphere!";
						global.itemMode=6;
				}else if(sphereID==4 && RuntimeServices.EqualityOperator(overStuff, "sphere4") && global.CAMPOSITION==sphereCAM){
						global.description="A dark reflective sphere!";
						global.itemMode=6;
				}else if(sphereID==5 && RuntimeServices.EqualityOperator(overStuff, "sphere5") && global.CAMPOSITION==sphereCAM){
						global.description="A sphere!";
						global.itemMode=6;
				}
		}
		
					
						
						public virtual void  Main (){
					
					global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
				play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
    		 	cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
    		 	overTEXTbox=GameObject.Find("overTEXT");
    		 	// The check for already collected spheres runs half a second after Main, not at
    		 	// once.
    		 	Invoke("checkSpheres",0.5f);
					}
					}
