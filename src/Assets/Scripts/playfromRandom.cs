/*
 * Holds an animation frozen at a random start time, then after a random delay plays it from there
 * at the set speed.
 */
using UnityEngine;
using System.Collections;

public class playfromRandom : MonoBehaviour {

	public float animationSpeed;
	public float randomDelay;
	public int randomRange1;
	public int randomRange2;
	public string animationName;
	
	
	private int randomStartframe;
	
	
	
	
	void Main () {
		// Integer Random.Range excludes the upper bound, so this picks randomRange1 to
		// randomRange2 minus one, used as seconds.
		randomStartframe = Random.Range(randomRange1, randomRange2);				
		animation[animationName].time = randomStartframe;
		// Zero speed holds the pose until the coroutine resumes.
		animation[animationName].speed = 0;
		animation.Play(animationName);
		StartCoroutine(animateStuff());
	}
	
	
	IEnumerator animateStuff(){	
		yield return new WaitForSeconds(Random.Range(0f,randomDelay));
		animation[animationName].time = randomStartframe;
		animation[animationName].speed = animationSpeed;
		animation.Play(animationName);
	}
}
