/*
 * Moves its object locally up by offset over timetomove seconds with iTween whenever moveGhost is
 * called.
 */
using UnityEngine;

[System.Serializable]
public class ghost1moveupwards : MonoBehaviour {
	
	public float offset;
	public float timetomove;
	private string easingtype = "linear";
	
	
	public virtual void  moveGhost (){
		iTween.MoveBy(gameObject,iTween.Hash("y",offset,"time",timetomove,"easetype",easingtype,"islocal",true));
			}
					
					}
