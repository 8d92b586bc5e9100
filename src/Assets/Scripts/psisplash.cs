/*
 * Splash screen that loads the "title" scene five seconds after Awake. splashClicked opens a web
 * page in a new browser window.
 */
using UnityEngine;

[System.Serializable]
public class psisplash : MonoBehaviour {
	public bool sitelockon;
	
	public psisplash (){}
	
	public virtual void moveON (){
		Application.LoadLevel("title");
		}
		
		public virtual void  splashClicked (){
			Application.ExternalEval("window.open('http://www.splashsite.example', '_blank')");
			}
			
			public virtual void  Awake (){
				Debug.Log("Unity WEB PLAYER");
				// Invoke runs moveON after five seconds of scaled game time.
				Invoke("moveON",5);
				
				}
				
				public virtual void  Main (){
					Screen.showCursor = true;
				
				}
}
