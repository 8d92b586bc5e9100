/*
 * Shakes the object by the amount vector for time seconds, then schedules the next shake after a
 * random delay, in an endless loop that Main starts.
 */
using UnityEngine;

[System.Serializable]
public class shakeRandom : MonoBehaviour {
	public float minDelay;
	public float maxDelay;
	public float amountx;
	public float amounty;
	public float amountz;
	public float time;
	
	
	private float Delaytime;
	
	
	public shakeRandom (){
		}
		
		public virtual void  shakeStuff (){
			iTween.ShakePosition(gameObject, new Vector3(amountx, amounty, amountz), time);
			// Random.Range on floats gives a delay anywhere from minDelay to maxDelay. With 2 and
			// 5, each gap is between 2 and 5 seconds.
			Delaytime=Random.Range(minDelay,maxDelay);
			Invoke("shakeStuff",Delaytime);
			}
			
			
			//use max and min and randomise delay each time
			
			public virtual void  Main (){
				Delaytime=Random.Range(minDelay,maxDelay);
				Invoke("shakeStuff",Delaytime);
				}
}
