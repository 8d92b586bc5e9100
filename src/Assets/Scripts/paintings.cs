/*
 * Handles clicks and hovers on the wall paintings numbered 2 to 8. Each instance is chosen by its
 * inspector ID and responds only from camera position CAMPOS. Hovering writes a description into
 * the shared globalvars and, while the painting is not yet sampled, sets itemMode to 1. Clicking
 * with itemActive equal to 2 marks the painting done, adds one to the shared picturesdone counter,
 * saves both through ES2 and plays the collection effects. Painting 1 is handled by the pictures
 * class, which writes the same counter. Main must fill the three component fields before any
 * handler runs.
 */
using UnityEngine;

public class paintings : MonoBehaviour {
	private globalvars global;
	private audiomanager play;
	private cameramovetools cameratools;
	public int ID;
	/// <summary>
	/// Camera position this painting responds at; both mouse handlers compare it with
	/// global.CAMPOSITION.
	/// </summary>
	public int CAMPOS; 
	
	
	
	
	/// <summary>
	/// Played and then destroyed when painting 3 (bug3Particles) or painting 4 (bug4Particles) is
	/// sampled; the other IDs never touch these.
	/// </summary>
	public ParticleSystem bug3Particles;
	public ParticleSystem bug4Particles;
	
	
	void OnMouseUp(){
		// Clicks are ignored while the camera is moving or when viewed from any other camera
		// position.
		if(global.CAMPOSITION == CAMPOS && global.itemActive == 2 && !cameratools.cameramoving){
			checkClicks();
		}
	}
	
	void OnMouseOver(){
		
		// An ID outside 2 to 8 matches no branch and leaves the description as it was.
		if(!cameratools.cameramoving){
			if(global.CAMPOSITION == CAMPOS && ID == 2){
				if(!global.picture2done){
					global.description = "A weird painting of a strange face!";
					global.itemMode = 1;
				}else{
					global.description = "Ectoplasmic sample taken!!";
				}
			}else if(global.CAMPOSITION == CAMPOS && ID == 3){
				if(!global.picture3done){
					global.description = "A weird painting!";
					global.itemMode = 1;
				}else{
					global.description = "Ectoplasmic sample taken!!";
				}		
			}else if(global.CAMPOSITION == CAMPOS && ID == 4){
				if(!global.picture4done){
					global.description = "A really strange painting!";
					global.itemMode = 1;
				}else{
					global.description = "Ectoplasmic sample taken!!";
				}
			}else if(global.CAMPOSITION == CAMPOS && ID == 5){
				if(!global.picture5done){
					global.description = "A freaky painting!";
					global.itemMode = 1;
				}else{
					global.description = "Ectoplasmic sample taken!!";
				}
			}else if(global.CAMPOSITION == CAMPOS && ID == 6){
				if(!global.picture6done){
					global.description = "A oddly beautiful painting!";
					global.itemMode = 1;
				}else{
					global.description = "Ectoplasmic sample taken!!";
				}
			}else if(global.CAMPOSITION == CAMPOS && ID == 7){
				if(!global.picture7done){
					global.description = "A very weird painting!";
					global.itemMode =1;
				}else{
					global.description ="Ectoplasmic sample taken!!";
				}
			}else if(global.CAMPOSITION ==CAMPOS && ID == 8){
				if(!global.picture8done){
					global.description = "What the hell...is that a monkey skull?";
					global.itemMode = 1;
				}else{
					global.description = "Ectoplasmic sample taken!!";
				}
			}
		}
	}
	
	
	void checkClicks(){
		// Each block runs only while its done flag is false, so a painting adds exactly one to
		// picturesdone however often it is clicked; the new count is saved before the flag.
		if(ID == 2 && !global.picture2done){
			global.picturesdone += 1;
			ES2.Save<int>(global.picturesdone, "picturesdone");
			global.picture2done = true;
			ES2.Save<bool>(true, "picture2done");
			showitemCollectedCAMERA();
			
			// ghost2moved makes the moveGhost message to the ghost1moveupwards component on ghost2
			// go out at most once.
			if(!global.ghost2moved){
				global.ghost2moved = true;
				GameObject.Find("ghost2").GetComponent(typeof(ghost1moveupwards)).SendMessage("moveGhost");
			}			
		}
		
		if(ID == 3 && !global.picture3done){
			global.picturesdone += 1;
			ES2.Save<int>(global.picturesdone, "picturesdone");
			global.picture3done = true;
			ES2.Save<bool>(true, "picture3done");
			showitemCollectedCAMERA();
			play.playBugscamper();
			bug3Particles.particleSystem.Play();
			// The particle object is removed two seconds after its duration, e.g. a 3 s system is
			// destroyed 5 s after it starts; the done flag keeps this branch from running again on
			// the destroyed reference.
			Object.Destroy(bug3Particles.gameObject,bug3Particles.particleSystem.duration + 2);
		}
		
		if(ID == 4 && !global.picture4done){
			global.picturesdone += 1;
			ES2.Save<int>(global.picturesdone, "picturesdone");
			global.picture4done = true;
			ES2.Save<bool>(true, "picture4done");
			showitemCollectedCAMERA();
			play.playBugscamper();
			bug4Particles.particleSystem.Play();
			Object.Destroy(bug4Particles.gameObject,bug4Particles.particleSystem.duration + 2);
		}
		
		if(ID == 5 && !global.picture5done){
			global.picturesdone += 1;
			ES2.Save<int>(global.picturesdone, "picturesdone");
			global.picture5done = true;
			ES2.Save<bool>(true, "picture5done");
			showitemCollectedCAMERA();
		}
		
		if(ID == 6 && !global.picture6done){
			global.picturesdone += 1;
			ES2.Save<int>(global.picturesdone, "picturesdone");
			global.picture6done = true;
			ES2.Save<bool>(true, "picture6done");
			showitemCollectedCAMERA();
		}
		
		if(ID == 7 && !global.picture7done){
			global.picturesdone += 1;
			ES2.Save<int>(global.picturesdone, "picturesdone" );
			global.picture7done = true;
			ES2.Save<bool>(true, "picture7done");
			showitemCollectedCAMERA();
		}
		
		if(ID == 8 && !global.picture8done){
			global.picturesdone += 1;
			ES2.Save<int>(global.picturesdone, "picturesdone" );
			global.picture8done = true;
			ES2.Save<bool>(true, "picture8done");
			showitemCollectedCAMERA();
		}
		
	}
	
	/// <summary>
	/// Collection feedback shared by all seven paintings: camera shake, the on-screen message for
	/// global.messagelength, the camera sound, then the red and spotlight effects.
	/// </summary>
	void showitemCollectedCAMERA(){
		cameratools.Camerashake(0.5f,0f,0f,0.5f);
		global.itemCollected("Ectoplasmic sample taken!", global.messagelength);
		play.playCamera();
		global.redFX(1);
		global.spotlightFlicker(1);
	}
	
	/// <summary>
	/// Looks up the three components on the object named "Main Camera"; every mouse handler reads
	/// these fields, so they must be set first.
	/// </summary>
	void Main () {
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
		cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
	}
}
