/*
 * Moves, rotates, shakes and fades a camera object with iTween tweens, keeping flags that say
 * whether a move is under way. Each move method stores the camera's current pose, looks up a scene
 * object by name and tweens the camera to that object's position or rotation. Completion callbacks
 * arrive by iTween's oncomplete message to this component, which sets overActive back to true and
 * cameramoving to false. The stored pose is what Movetoprevious later returns to.
 */
using UnityEngine;

public class cameramovetools : MonoBehaviour {

	public globalvars global;

	/// <summary>
	/// False from the start of any move, rotate or look call until a completion callback runs;
	/// shakes and fades leave it unchanged.
	/// </summary>
	public bool overActive;

	public GameObject cameraObject;
		
	public GameObject cameraObjecttarget;
	public Vector3 cameratargetvector3;
	public Vector3 cameratargetrotation;
	
	/// <summary>
	/// Pose captured by Movetotarget and Movetotargetdelayed just before tweening, and restored by
	/// Movetoprevious.
	/// </summary>
	public Vector3 cameraPREVIOUStargetvector3;
	public Vector3 cameraPREVIOUStargetrotation;
	

	public Vector3 cameralookPREVIOUStargetrotation;
		
	public Vector3 cameralooktargetposition;
	
	public GameObject cameralookObjecttarget;
	
	public float cammovespeed = 1;
	public float camrotspeed = 1;
	
	public bool cameramoving;
	
	public string easingtype = "easeInOutQuad";

/// <summary>
/// Both tweens name Cameramovecomplete, so it runs once when each of them finishes.
/// </summary>
public void Movetotarget(string targetname, float timetomove) {
	
	overActive = false;
	
		
		cameramoving = true;
		
			cameraPREVIOUStargetvector3 = cameraObject.transform.position;
			
			cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles;

			// Find returns null when no active object has this name, and the next line then
			// throws.
			cameraObjecttarget = GameObject.Find(targetname);
			
			global.CAMNAME = cameraObjecttarget.name;
			
			cameratargetvector3 = cameraObjecttarget.transform.position;
			
			cameratargetrotation = cameraObjecttarget.transform.eulerAngles;
									
			iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
			
			iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
			
}
			
/// <summary>
/// Same as Movetotarget, but both tweens start after delaytime seconds; the pose is still read at
/// call time, not when the delay ends.
/// </summary>
public void Movetotargetdelayed(string targetname, float timetomove, float delaytime) {
						
				overActive = false;
	
		
		cameramoving = true;
		
			cameraPREVIOUStargetvector3 = cameraObject.transform.position;
			
			cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles;

			cameraObjecttarget = GameObject.Find(targetname);
			
			global.CAMNAME = cameraObjecttarget.name;
			
			cameratargetvector3 = cameraObjecttarget.transform.position;
			
			cameratargetrotation = cameraObjecttarget.transform.eulerAngles;
									
			iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "delay", delaytime, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
			
			iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "delay", delaytime, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
			
}	

public void Rotatevector3 (float rx, float ry, float rz, float rtimetorotate) {

	overActive = false;
					
		cameramoving = true;
						
			iTween.RotateTo(cameraObject, iTween.Hash("x", rx, "y", ry, "z", rz, "time", rtimetorotate, "easetype", easingtype,  "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));

}	
		
/// <summary>
/// Only the position tween reports completion; the rotation uses the plain overload with no
/// callback.
/// </summary>
public void Movetoprevious(float timetomovep){
	
	overActive = false;
	
		cameramoving = true;
		
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameraPREVIOUStargetvector3, "time", timetomovep, "easetype", easingtype, "oncomplete", "Cameramovepreviouscomplete", "oncompletetarget", gameObject));
			
		iTween.RotateTo(cameraObject, cameraPREVIOUStargetrotation, timetomovep);

}	

public void Cameramovecomplete(){
		
		overActive = true;
		
		cameramoving = false;	
							
}

/// <summary>
/// Snaps to the stored pose so the camera ends exactly there after easing.
/// </summary>
public void Cameramovepreviouscomplete(){

	cameraObject.transform.position = cameraPREVIOUStargetvector3;
	
	cameraObject.transform.eulerAngles = cameraPREVIOUStargetrotation;
	
	
	overActive = true;
	
	cameramoving = false;	
							
}
	
	/// <summary>
	/// With ltimetomove 1, the camera turns to face the target over 0–1 s, holds from 1 to 2 s,
	/// turns back to its earlier rotation over 2–3 s, and completes at 3 s.
	/// </summary>
	public void Lookattarget (string ltargetname, float ltimetomove) {
	
		overActive = false;

		cameramoving = true;
			
			// Kept apart from the move fields, so a look does not change where Movetoprevious
			// returns.
			cameralookPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
			
			cameralookObjecttarget = GameObject.Find(ltargetname);
			
			cameralooktargetposition = cameralookObjecttarget.transform.position;
			
			iTween.LookTo(cameraObject, iTween.Hash("looktarget", cameralooktargetposition, "time", ltimetomove, "easetype", easingtype));
			
			iTween.RotateTo(cameraObject, iTween.Hash("delay", ltimetomove*2, "rotation", cameralookPREVIOUStargetrotation, "time", ltimetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
		
	}
	
	/// <summary>
	/// With distance 2 and time 0.5, the camera moves 2 units forward on its local z over 0.5 s,
	/// then back 2 units over the next 0.5 s. Its net offset is zero.
	/// </summary>
	public void Lookinandout (float distancetomove, float timetomove) {
	
	overActive = false;
	
		cameramoving = true;
						
		iTween.MoveBy(cameraObject, iTween.Hash("z", distancetomove, "time", timetomove, "easetype", easingtype, "islocal", true));		

					
		iTween.MoveBy(cameraObject, iTween.Hash("z", -distancetomove, "time", timetomove, "easetype", easingtype, "delay", timetomove, "islocal", true, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));		
					
	}
	
	public void cameraFadein(float fadeintoamount, float fadeintime) {
			iTween.CameraFadeAdd();
			iTween.CameraFadeFrom(fadeintoamount, fadeintime);							
	}
	
	public void cameraFadeout(float fadeouttoamount, float fadeouttime) {
									iTween.CameraFadeAdd();
			iTween.CameraFadeTo(fadeouttoamount, fadeouttime);							
	}
	
	/// <summary>
	/// Both calls run in the same frame, so the second stores the starting pose again.
	/// Movetoprevious therefore returns to the start, not to camera1, and CAMNAME ends as camera2's
	/// name.
	/// </summary>
	public void movevia2cameras (string camera1name, float movetime1, string camera2name, 
	float movetime2, float delayamount, int finalcamerapos) {
		

						Movetotarget(camera1name, movetime1);

						Movetotargetdelayed(camera2name, movetime2, delayamount);
		
		// Set at once, before either move has finished.
		global.CAMPOSITION = finalcamerapos; // Set position variable for items
					
	}
	
	public void Camerashake(float shakeamountx, float shakeamounty, float shakeamountz, float shaketime){
		
		cameramoving = true;
		
		iTween.ShakePosition(cameraObject, iTween.Hash("x", shakeamountx, "y", shakeamounty, "z", shakeamountz, "time", shaketime, "islocal", true, "oncomplete", "Camerashakecomplete", "oncompletetarget", gameObject));
			
	}
	
	/// <summary>
	/// Clears only cameramoving, because Camerashake never set overActive to false.
	/// </summary>
	public void Camerashakecomplete () {
		
		cameramoving = false;
		
	}
	
void Main () {
	
		// Reads the globalvars component from the object named "Main Camera"; every move method
		// writes CAMNAME through it.
		global =  GameObject.Find("Main Camera").GetComponent<globalvars>();
	
}
}
