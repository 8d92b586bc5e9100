/*
 * While the shared flicker flag is set, the attached light flickers. Each frame it may toggle
 * between the intensity captured in Main and alternateintensity; resetLight restores the captured
 * value.
 */
using System;
using Boo.Lang;
using UnityEngine;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;

[Serializable]
public class lightflicker : MonoBehaviour
{
	public globalvars global;

	public float flickerSpeed;

	public float alternateintensity;

	private float originalintensity;

	public lightflicker()
	{
		flickerSpeed = 0.5f;
		alternateintensity = 2f;
	}

	public virtual void Update()
	{
		// Random.value lies in 0 to 1, so a frame toggles with probability flickerSpeed, about
		// half the frames at the default 0.5.
		if (global.spotlightflickeron && !(Random.value >= flickerSpeed))
		{
			if (light.intensity == originalintensity)
			{
				light.intensity = alternateintensity;
			}
			else
			{
				light.intensity = originalintensity;
			}
		}
	}

	public virtual void resetLight()
	{
		light.intensity = originalintensity;
	}

	public virtual void Main()
	{
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		originalintensity = light.intensity;
	}
}
