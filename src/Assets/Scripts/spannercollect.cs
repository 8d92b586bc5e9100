/*
 * A spanner pickup driven by Unity's mouse events on this object's collider. Half a second after
 * Main runs, checkSpanner removes "spanner3d" if the spanner was already collected. A click at
 * camera position CAMPOS, while the camera is still, collects it once and saves the result with
 * ES2.
 */
using UnityEngine;

[System.Serializable]
public class spannercollect : MonoBehaviour {
	 private globalvars global;	
	 private audiomanager play ;	
	 private cameramovetools cameratools ;
	 private Ray ray;
	 private RaycastHit hit;
	 public int CAMPOS;
	 private bool over;
	
	public spannercollect (){
		}
		
		public virtual void  checkSpanner (){
			
			if (global.spannergot){
				if(GameObject.Find("spanner3d")!=null){
      			Destroy(GameObject.Find("spanner3d"));
      			}
				}
			
			}
			
		
		public virtual void  OnMouseUp (){
			
			// A click is ignored from another camera position or while the camera is moving.
			if(global.CAMPOSITION==CAMPOS && cameratools.cameramoving==false){
				if(global.spannergot==false){
				// The flag is set and saved before the object is destroyed, so the spanner stays
				// gone when the scene is loaded again.
				global.spannergot=true;
				ES2.Save(true,"spannergot");
				Destroy(GameObject.Find("spanner3d"));
				play.playClick();
				global.itemCollected("Old spanner collected!",global.messagelength);		
			}
		}
	}
						
						
						//DISPLAY CURSOR
				public virtual void  OnMouseOver (){
					if(global.CAMPOSITION==CAMPOS && cameratools.cameramoving==false){	
									global.description="A spanner!";
									// over stays true until the mouse leaves the collider, even if
									// the camera moves away.
									over=true;
								}
					}
					
					public virtual void  OnMouseExit (){
					over=false;
					
					}
		
		public virtual void LateUpdate (){
			
			// itemMode is set again in every LateUpdate while the mouse is over the spanner.
			if (over){
					global.itemMode=6;
					}
						}
						
						
						public virtual void  Main (){
					
					global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
				play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
    		 	cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
    		 	
    		 	// The check for an already collected spanner runs half a second after Main, not at
    		 	// once.
    		 	Invoke("checkSpanner",0.5f);	
					}
		}
