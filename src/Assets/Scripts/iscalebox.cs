/*
 * Tweens this object's x and y scale up to 1.2 over half a second, and back down to 1 over one
 * second.
 */
using System;
using Boo.Lang;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class iscalebox : MonoBehaviour
{
	public iscalebox()
	{
	}

	public virtual void scaleUP()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.5f));
	}

	public virtual void scaleDOWN()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "time", 1));
	}

	public virtual void Main()
	{
	}
}
