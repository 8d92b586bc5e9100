/*
 * Draws a custom cursor at the mouse in each GUI pass, picking its texture from the item state in
 * the shared globalvars component. It also keeps a text object beside the mouse that shows
 * globalvars.description. Main is the only place that sets global, so it must run before OnGUI or
 * Update. Update places the text from mousePos, which only OnGUI writes.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class pointermain : MonoBehaviour {
	private globalvars global;
	public Text overtext;
	public GameObject overtextOBJECT;
	public GUITexture undertext;
	public TextMesh TESTtext;
	public Vector2 overtextpos;
	public float offsetY;
	
	public Texture cursorImage;
	public Texture cursorImage1;
	public Texture cursorImage2;
	public Texture cursorImage3;
	public Texture cursorImage4;
	public Texture cursorImage5;
	public Texture cursorImage6;
	public Texture cursorImage7;
	public Texture cursorImage8;
	public Texture cursorImage9;
	public Texture cursorImage10;
	public Texture cursorImage11;
	public Texture cursorImage12;
	public Texture cursorImage13;
	public Vector3 mousePos;
	public Vector3 mousePos2d;
	public Rect pos;
	public  Vector3 screenCoords ;
	public  Vector3 screenCoords2 ;
	
	public float mousex;
	public float mousey;
	
	
	
	
	public pointermain (){}
	
	public virtual void  Start (){
		// The texture drawn in OnGUI stands in for the system cursor.
		Screen.showCursor = false;	
	}
	
	public virtual void OnGUI (){
		mousePos = Input.mousePosition;
		//Cursor Preview
		pos = new Rect(mousePos.x - cursorImage.width / 2, Screen.height - mousePos.y - cursorImage1.height / 2, cursorImage1.width, cursorImage1.height);								
		
		mousePos2d = Input.mousePosition;
		// Mouse position as a fraction of the screen, with y lowered by 0.05. Mouse (400,300) on
		// an 800x600 screen gives (0.5, 0.45).
		mousex = mousePos2d.x / Screen.width;
		mousey = mousePos2d.y / Screen.height - 0.05f;
		
		
		screenCoords = new Vector3 ( mousex, mousey , 0);			
		screenCoords2 = new Vector3(mousex,mousey,0.5f);
		
		//pointer handling
		if (global.itemActive==1){
			if (global.itemMode==1){
				cursorImage=cursorImage1;
				}else if(global.itemMode==2){
					cursorImage=cursorImage2;
					}else if(global.itemMode==3){
						cursorImage=cursorImage3;
						}else if(global.itemMode==4){
							cursorImage=cursorImage4;
							}else if(global.itemMode==5){
								cursorImage=cursorImage5;
								}else if(global.itemMode==6){
									cursorImage=cursorImage6;
									}
			}else if(global.itemActive==2){
				cursorImage=cursorImage7;
				}else if(global.itemActive==3){
				cursorImage=cursorImage8;
				}else if(global.itemActive==4){
				cursorImage=cursorImage9;
				}else if(global.itemActive==5){
				cursorImage=cursorImage10;
				}else if(global.itemActive==6){
				cursorImage=cursorImage11;
				}else if(global.itemActive>=16 && global.itemActive<=20){
				cursorImage=cursorImage12;
				}else if(global.itemActive>=21 && global.itemActive<=25){
				cursorImage=cursorImage13;
				}
		
			GUI.Label(pos,cursorImage);
			
			
		}
		
		public virtual void  Update (){
			overtext.text=global.description;
			
			//attach over text to mouse
            Vector3 overtextlocal = overtextOBJECT.transform.localPosition;
            // Local position is measured from the screen centre, hence the shift by half the
            // width.
            overtextlocal.x = mousePos.x - Screen.width/2;
            overtextOBJECT.transform.localPosition = overtextlocal;
            overtextlocal = overtextOBJECT.transform.localPosition;
            // Puts the text an eighth of the screen height above the mouse. On an 800x600 screen
            // with the mouse at (400,300), it lands at local (0,75).
            overtextlocal.y = mousePos.y-Screen.height/2 + Screen.height/8;
            overtextOBJECT.transform.localPosition = overtextlocal;
		}
		
		public virtual void  Main (){
			global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
			offsetY=0.15f;
		
		}
		}
