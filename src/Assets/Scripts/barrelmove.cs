/*
 * Moves an object once when it is clicked from its assigned camera position: the click shows a
 * message, plays a sound and slides the object with iTween. Hovering under the same conditions
 * sets the shared description and itemMode. Main must run first, because it fetches the components
 * on "Main Camera" that both handlers use.
 */
using UnityEngine;

[System.Serializable]
public class barrelmove : MonoBehaviour
{
	private globalvars  global;
	
	private audiomanager  play;
	
	private cameramovetools  cameratools;
	
	public int CAMPOS;
	
	public bool moveX;
	
	public bool moveY;
	
	public bool moveZ;
	
	public float movedistance;
	
	public float timetomove;
	
	private bool barrelmoved;

	public virtual void OnMouseUp(  )  
	{
		if ((global.CAMPOSITION == CAMPOS && barrelmoved == false) && cameratools.cameramoving == false){
			global.itemCollected("You moved a barrel!", global.messagelength);	
					
			barrelmoved = true;
		
			play.playOpenfridge();
		
			moveBarrel();
		} 	
	}
                         
	public virtual void OnMouseOver(  )  
	{
		if ((global.CAMPOSITION == CAMPOS && barrelmoved == false) && cameratools.cameramoving == false){
			global.description = "A wooden barrel!";
			global.itemMode = 6;
		}
	}

	public virtual void moveBarrel(  )  
	{
		
		// Only the first flag that is set is used, checked in the order X, Y, Z. If none is set
		// the object stays put, yet barrelmoved is already true.
		if (moveX){
			iTween.MoveBy(gameObject, iTween.Hash("x", movedistance, "time", timetomove, "islocal", true));
		} else if (moveY){
			iTween.MoveBy(gameObject, iTween.Hash("y", movedistance, "time", timetomove, "islocal", true));
		} else if (moveZ){
			iTween.MoveBy(gameObject, iTween.Hash("z", movedistance, "time", timetomove, "islocal", true));
		} 
			
	}
	
	public virtual void Main(  )  
	{		
		global = (globalvars) (GameObject.Find("Main Camera").GetComponent(typeof(globalvars)));	
		
		play = (audiomanager) (GameObject.Find("Main Camera").GetComponent(typeof(audiomanager)));
	
		cameratools = (cameramovetools) (GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools)));
	}

}
