/*
 * Plays the sphere-drop sound whenever this object's collider starts a collision. Main must run
 * first to find the audiomanager.
 */
using UnityEngine;

[System.Serializable]
public class spheresound : MonoBehaviour {
	
	private audiomanager play ;
	
	public spheresound (){}
	
	public virtual void  OnCollisionEnter (){
		play.playSpheredrop();
		}
		
		public virtual void  Main (){
			play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
		
		}
}
