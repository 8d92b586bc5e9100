/*
 * moveRat plays the rat sound, then uses iTween to slide the object by offset along one local axis
 * over timetomove seconds. When the tween finishes, the object destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class ratmove : MonoBehaviour {
	
	 private globalvars global;	
	 private audiomanager play ;	
	 private cameramovetools cameratools ;
	
	public int ID;
	public bool Xaxis;
	public bool Yaxis;
	public bool Zaxis;
	public float offset;
	public float timetomove;
	private string easingtype = "linear";

	
	
	public virtual void  moveRat (){
		play.playRatsound();
		// Only the first set flag counts, checked in X, Y, Z order. If none is set, only the sound
		// plays and nothing moves.
		if(Xaxis){
		iTween.MoveBy(gameObject,iTween.Hash("x",offset,"time",timetomove,"easetype",easingtype,"oncomplete","movementCOMPLETED","oncompletetarget",gameObject,"islocal",true));
			}else if (Yaxis){
				iTween.MoveBy(gameObject,iTween.Hash("y",offset,"time",timetomove,"easetype",easingtype,"oncomplete","movementCOMPLETED","oncompletetarget",gameObject,"islocal",true));
				}else if (Zaxis){
					iTween.MoveBy(gameObject,iTween.Hash("z",offset,"time",timetomove,"easetype",easingtype,"oncomplete","movementCOMPLETED","oncompletetarget",gameObject,"islocal",true));
					}
				
		
			
			}
			
			/// <summary>
			/// iTween calls this by name through oncomplete, on the object given as
			/// oncompletetarget.
			/// </summary>
			public virtual void  movementCOMPLETED (){
				Destroy(gameObject);
  				}
				
				
				
				public virtual void  Main (){
					
					global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
				play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
    		 	cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
					}
					
					}
