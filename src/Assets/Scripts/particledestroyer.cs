/*
 * Destroys its game object once its particle system's duration has passed.
 */
using UnityEngine;

public class particledestroyer : MonoBehaviour {
	void Main () {				
		Object.Destroy(gameObject, gameObject.particleSystem.duration);
	}
}
