/*
 * On Start, slides this object from local z move2position back to its placed spot, using the set
 * time, delay and easing.
 */
using System;
using UnityEngine;

[Serializable]
public class movefrom : MonoBehaviour
{
	public float move2position;

	public float time2move;

	public float delaytime;

	public virtual void Start()
	{
		iTween.MoveFrom(gameObject, iTween.Hash("z", move2position, "islocal", true, "time", time2move, "delay", delaytime, "easetype", "easeOutSine"));
	}

	public virtual void Main()
	{
	}
}
