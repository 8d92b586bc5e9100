/*
 * Spins the object about the down axis at rotationspeed degrees per second, scaled by frame time.
 */
using UnityEngine;

[System.Serializable]
public class rotator : MonoBehaviour {
	
	//turning speed
	public float rotationspeed;
	
	
	public virtual void  Update (){
		transform.Rotate(Vector3.down * Time.deltaTime * rotationspeed);
		}
		
		public virtual void  Main (){
		
		}
}
