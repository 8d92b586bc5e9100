/*
 * Makes a head react to clicks while the camera is at position 11: each release counts a poke,
 * squashes the head with a sound, and the hover text escalates as pokes add up. Main must run
 * first to fetch the Main Camera's globalvars, audiomanager and cameramovetools components.
 */
using UnityEngine;

[System.Serializable]
public class headfridge : MonoBehaviour {
private globalvars global;
private audiomanager play;
private cameramovetools cameratools;
private int headcount;
public ParticleSystem bloodparticleEmitter;

public void Main(){
global = (globalvars)GameObject.Find ("Main Camera").GetComponent(typeof(globalvars));
play = (audiomanager)GameObject.Find ("Main Camera").GetComponent(typeof(audiomanager));
cameratools = (cameramovetools)GameObject.Find ("Main Camera").GetComponent(typeof(cameramovetools));
	}

public void OnMouseUp(){
if (global.CAMPOSITION == 11){
checkClicks();
	}
}

public void OnMouseOver(){
if (!cameratools.cameramoving){
if (global.CAMPOSITION == 11){
if (global.CAMPOSITION == 11){
// The hover text depends on pokes so far; for example, 20 pokes gives the third message, and every
// branch sets itemMode to 6.
if (headcount <= 5){
global.description = "A decapitated head!";
global.itemMode = 6;
}else if (headcount > 5 && headcount <= 15){
global.description = "I can't just keep poking it!";
global.itemMode = 6;
}else if (headcount > 15 && headcount <= 25){
global.description = "I can't stop poking it now!";
global.itemMode = 6;
}else if (headcount > 25 && headcount <= 30){
global.description = "I think it's full of decomposition gas!";
global.itemMode = 6;
}else if (headcount > 30 && headcount <= 40){
global.description = "It might just explode!";
global.itemMode = 6;
}else if (headcount > 40){
global.description = "I think it's gonna blow!";
global.itemMode = 6;
}
}
}
}
}

public void checkClicks(){
headcount++;
// The head shrinks to 0.9 over 0.1s, then the delayed tween restores scale 1, giving one squash
// per poke.
iTween.ScaleTo(GameObject.Find("headscale"), iTween.Hash("x", 0.9f, "y", 0.9f, "z", 0.9f, "time", 0.1f, "islocal", true));
iTween.ScaleTo(GameObject.Find("headscale"), iTween.Hash("delay", 0.1f, "x", 1f, "y", 1, "z", 1f, "time", 0.1f, "islocal", true));
play.playSquijsound();

// The 50th poke destroys the head and fires the explosion effects.
if (headcount >= 50){
//EXPLODE
Destroy(GameObject.Find("headscale"));
play.playHeadexplode();
cameratools.Camerashake(0.2f, 0.2f, 0.2f, 0.5f);
global.redFX(2);
bloodparticleEmitter.particleSystem.Play();
}
}

}
