/*
 * Turns the object about its local y axis. rotationsPerMinute is used as degrees per second: the
 * default 2 turns 2 degrees each second, so one full turn takes 180 seconds.
 */
using UnityEngine;

[System.Serializable]
public class testcamspin : MonoBehaviour {
	// Test camera spin on axis
	
	public float rotationsPerMinute;
     public testcamspin (){
    	rotationsPerMinute = 2f;
     }

    
     public virtual void  Update (){
        transform.Rotate(0,rotationsPerMinute*Time.deltaTime,0);
    }
    
    
    
    
    
    
    	public virtual void  Main (){
		
		}
}
