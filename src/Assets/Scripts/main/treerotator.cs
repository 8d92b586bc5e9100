/*
 * Rocks this object's local z rotation back and forth endlessly using iTween.
 */
using UnityEngine;

public class treerotator : MonoBehaviour
{
	public float move2position;
	public float time2move;
	
	
	public void Start () {
		
		// Pingpong swings between the starting angle and move2position, each pass lasting
		// time2move seconds.
		iTween.RotateTo(gameObject, iTween.Hash("z",move2position,"islocal",true,"time",time2move,"looptype","pingpong", "easetype","linear"));
	}
	
	public void Main () {
	}
}
