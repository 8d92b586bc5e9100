/*
 * When the object starts, iTween moves its local z back and forth between its current value and
 * move2position, without end. Each leg is linear and takes time2move seconds.
 */
using UnityEngine;

[System.Serializable]
public class titlemove : MonoBehaviour {
	
	public float move2position;
	public float time2move;
	
	
	public titlemove(){
		}
		
		public virtual void  Start (){
			iTween.MoveTo(gameObject, iTween.Hash("z",move2position, "islocal",true,"time", time2move, "looptype","pingpong","easetype","linear"));
			}
		
		public virtual void  Main (){}
		}
