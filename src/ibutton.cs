/*
 * Opens the inventory: iOPEN logs the click and sends openInventory to the Main Camera's
 * maininventory component.
 */
using UnityEngine;

[System.Serializable]
public class ibutton : MonoBehaviour {

public void Start () {
	}

	
	public void Update () {
		
	}

public void iOPEN(){
Debug.Log("i CLICKED");
maininventory inventory = (maininventory)GameObject.Find ("Main Camera").GetComponent(typeof(maininventory));
inventory.SendMessage("openInventory");
}

public void Main(){
	}	
}
