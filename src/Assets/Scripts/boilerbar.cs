/*
 * Empty component: Start, Update and Main all do nothing.
 */
using UnityEngine;

[System.Serializable]
public class boilerbar : MonoBehaviour
{
	
	public virtual void Start(  )  
	{
	}
	
	public virtual void Update(  )  
	{
	}
	
	public virtual void Main(  )  
	{
	}
}
