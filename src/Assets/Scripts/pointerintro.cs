/*
 * Hides the system cursor and draws a texture chosen by the shared item mode in its place, with a
 * label that follows the pointer and shows the shared description.
 */
using UnityEngine;

public class pointerintro : MonoBehaviour {
	
	private globalvars global;
	public GUIText overtext;
	public Vector2 overtextpos;
	public float offsetY;
	
	public Texture cursorImage;
	public Texture cursorImage1;
	public Texture cursorImage2;
	public Texture cursorImage3;
	public Texture cursorImage4;
	
	
	void Start () { 
		Screen.showCursor = false;
		}
	
	void OnGUI () {
		Vector3 mousePos = Input.mousePosition;
		
		// Input Y runs upward but GUI Y runs downward, so Y is flipped with Screen.height.
		Rect pos2 = new Rect( mousePos.x - (cursorImage.width/2), Screen.height - mousePos.y - (cursorImage1.height/2), cursorImage1.width, cursorImage1.height);
		
		// With no active item, or a mode outside 1 to 4, the previous texture stays.
		if(global.itemActive == 1){
			if(global.itemMode == 1){
				cursorImage = cursorImage1;
			}else if(global.itemMode == 2){
				cursorImage = cursorImage2;
			}else if(global.itemMode == 3){
				cursorImage = cursorImage3;
			}else if(global.itemMode == 4){
				cursorImage = cursorImage4;
			}
		}
		// GUIText uses viewport units, so 0.08 lifts the label by 8% of screen height.
		overtext.transform.position = Camera.main.ScreenToViewportPoint(Input.mousePosition) + (Vector3)new Vector2(0,offsetY);
		
		
		overtext.text = global.description;
		GUI.Label(pos2, cursorImage);
			
		}
		
		void Main () {
			// OnGUI reads global, so this lookup must run first.
			global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));	
			// Replaces any offsetY set in the Inspector.
			offsetY = 0.08f;
		
		}

	}
