/*
 * Bobs the object along local Y while turning it to face the main camera.
 */
using UnityEngine;

public class orbsine : MonoBehaviour {
		public float max = 2.0f;
		public float speed = 2.0f;
	void Update(){
		 // y swings between -max and +max; speed scales how fast.
		 float y = Mathf.Sin( Time.time * speed ) * max;
		 transform.localPosition = new Vector3( 0.0f, y, 0.0f );
		transform.LookAt( Camera.main.transform.position );

	}
	void Main () {
	}

	
}
