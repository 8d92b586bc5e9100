/*
 * Lets each of five bodies be collected once. A click counts only from the matching camera
 * position while item 2 is active, and the first click on a body raises the shared bodiesgot
 * count, sets that body's flag, and saves both values with ES2. It then plays the shake, message,
 * sound, red flash and flicker effects. Hover text changes to the taken message once the flag is
 * set. Main fetches the shared components from "Main Camera" and starts a ping-pong sway, and it
 * must run before any mouse handler.
 */
using UnityEngine;

// Take an ectoplasmic sample from a hanging body when it is clicked
[System.Serializable]
public class bodyhanging : MonoBehaviour
{
	
	private globalvars  global;
	
	private audiomanager  play;
	
	private cameramovetools  cameratools;
	
	/// <summary>
	/// Selects which of the five global bodyNgot flags this body reads and writes. Values outside 1
	/// to 5 give no hover text and no collection.
	/// </summary>
	public int BodyId;
	
	public int CAMPOS;

	public virtual void OnMouseUp(  )  
	{	
		// Clicks require item 2 to be active, but hovering in OnMouseOver has no such check.
		if (global.CAMPOSITION == CAMPOS && global.itemActive == 2)
		{
			checkClicks();
		}
	}

	public virtual void OnMouseOver(  )  
	{
		if (global.CAMPOSITION == CAMPOS && BodyId == 1)
		{
			if ((global.body1got == false))
			{
				global.description = "A hanging body!!!";
				// itemMode is set only while the sample is still available; after collection it
				// keeps whatever value it already had.
				global.itemMode = 1;

			} else {
			
			
				global.description = "Ectoplasmic sample taken!";

			}
		} else if (global.CAMPOSITION == CAMPOS && BodyId == 2){
					
			if ((global.body2got == false))
			{
				global.description = "A hanging body!!!";
				global.itemMode = 1;
			} else {
			
				global.description = "Ectoplasmic sample taken!";

			}
			} else if (global.CAMPOSITION == CAMPOS && BodyId == 3){
			
			if ((global.body3got == false))
			{
				global.description = "A hanging body!!!";
				global.itemMode = 1;
			} else {
			
			
				global.description = "Ectoplasmic sample taken!";

			}
			} else if(global.CAMPOSITION == CAMPOS && BodyId == 4){
			
			if ((global.body4got == false))
			{
				global.description = "A hanging body!!!";
				global.itemMode = 1;
			} else {

				global.description = "Ectoplasmic sample taken!";

			}
			} else if (global.CAMPOSITION == CAMPOS && BodyId == 5){
			
			if ((global.body5got == false))
			{
				global.description = "A hanging body!!!";
				global.itemMode = 1;
			} else {
			
				global.description = "Ectoplasmic sample taken!";

			}
			} 
	}

	public virtual void checkClicks(  )  
	{
		// The flag check turns repeat clicks into no-ops, so bodiesgot rises by at most one per
		// body. For example, collecting bodies 2 and 5 leaves it at 2 and saves true under
		// body2got and body5got.
		if (BodyId == 1 && global.body1got == false){	
			global.bodiesgot += 1;
			
			ES2.Save(global.bodiesgot, "bodiesgot");
			global.body1got = true;
			
			ES2.Save(true, "body1got");

			showitemCollectedCAMERA();
		} else if (BodyId == 2 && global.body2got == false) {	
			global.bodiesgot += 1;
			
			ES2.Save(global.bodiesgot, "bodiesgot");
			global.body2got = true;
			ES2.Save(true, "body2got");
			
			showitemCollectedCAMERA();
		} else if (BodyId == 3 && global.body3got == false) {	
			global.bodiesgot += 1;
			
			ES2.Save(global.bodiesgot, "bodiesgot");
			global.body3got = true;
			ES2.Save(true, "body3got");

			showitemCollectedCAMERA();
		} else if (BodyId == 4 && global.body4got == false) {	
			global.bodiesgot += 1;
			
			ES2.Save(global.bodiesgot, "bodiesgot");
			global.body4got = true;
			ES2.Save(true, "body4got");

			showitemCollectedCAMERA();
		} else if (BodyId == 5 && global.body5got == false) {	
			global.bodiesgot += 1;
			
			ES2.Save(global.bodiesgot, "bodiesgot");
			global.body5got = true;
			ES2.Save(true, "body5got");

			showitemCollectedCAMERA();
		} 
	}

	public virtual void showitemCollectedCAMERA(  )  
	{	
		
			cameratools.Camerashake(0.5f,0,0, 0.5f);
		
		
		global.itemCollected("Ectoplasmic sample taken!", global.messagelength);
	
		play.playCamera();
	
		global.redFX(1);
		
			global.spotlightFlicker(1);
	}

	public virtual void Main(  )  
	{
		global = (globalvars) (GameObject.Find("Main Camera").GetComponent(typeof(globalvars)));	
		
		play = (audiomanager) (GameObject.Find("Main Camera").GetComponent(typeof(audiomanager)));
	
		cameratools = (cameramovetools) (GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools)));
		
		 // Sways the body endlessly back and forth on local z over 3 seconds with sine easing.
		 // iTween's RotateBy counts amounts in full turns, so -0.04 is about 14.4 degrees.
		 iTween.RotateBy(gameObject, iTween.Hash("z", -0.04f, "time", 3, "islocal", true, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInOutSine));
	}
}
