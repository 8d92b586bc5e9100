/*
 * Holds the game's shared state as public fields on one component: puzzle and door flags,
 * collected-item counts with their per-item flags, camera close-up switches, and the settings for
 * the sliding "item collected" banner. Saved progress goes through ES2 under keys that match the
 * field names. Main caches sibling components, hides the banner object and calls loadStuff.
 * loadStuff either reads every saved key or, when no save marker exists, calls resetAllVars, which
 * writes defaults for all of them. Update slides the banner in each frame. redFX, spotlightFlicker
 * and their stop methods start timed effects and end them through Invoke.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;

/// <summary>
/// Single MonoBehaviour that other scripts read and write directly. Only the fields under the SAVE
/// STATES markers go through ES2; the rest live only for the current session.
/// </summary>
[System.Serializable]
public class globalvars : MonoBehaviour {

/// <summary>
/// Not read anywhere in this class.
/// </summary>
public float versionnumber = 1.4f;
public string linkurl;
public  bool TESTING;
/// <summary>
/// Filled in Main from a component on the same GameObject. initializeStuff needs it to move the
/// camera when a saved CAMPOSITION of 1 is restored.
/// </summary>
public  cameramovetools cameratools;
/// <summary>
/// Fetched in Main but not used further in this class.
/// </summary>
public timerScript timerstuff;
/// <summary>
/// BOOKCLOSEUP and the three CLOSEUP flags are cleared in Main and never written to storage, so
/// each session starts with no close-up active.
/// </summary>
public  int BOOKCLOSEUP = 0;
public  bool CLOSEUP = false;
public  bool CLOSEUP2 = false;
public  bool CLOSEUP3 = false;
/// <summary>
/// Not read in this class.
/// </summary>
public  float camspeed = 1;
public  string description; //current object description
public int itemActive = 1; //1 if you can pick things up and get items
public int itemMode = 2; //2 is normal attic item button - 3 is message for attic
/// <summary>
/// Only this class sets it here: spotlightFlicker turns it on and stopFlicker turns it off after
/// the requested delay.
/// </summary>
public  bool spotlightflickeron = false; //set to true in items when you need the spotlight to flicker

public  bool introcompleted = false; // once the first book is picked up
public  bool introdooropen = false; // once the door to the right upstairs is opened

/// <summary>
/// pswitchesdone, uswitch, box and rug flags are neither saved nor reset in this class. They keep
/// their inspector or field defaults for each session. Main only clears the rug flags.
/// </summary>
public  int pswitchesdone = 0;
public  bool pswitch1done = false;
public  bool pswitch2done = false;
public  bool pswitch3done = false;
public  bool pswitch4done = false;
public  bool pswitch5done = false;
public  bool uswitch1 = false;
public  bool uswitch2 = false;
public  bool uswitch3 = false;
public  bool uswitch4 = false;
public  bool uswitch5 = false;
public  bool uswitch6 = false;
public  bool uswitch7 = false;
public  bool uswitch8 = false;

/// <summary>
/// The count and the eight box flags are separate fields. Nothing in this class keeps boxesdone
/// equal to the number of true flags.
/// </summary>
public int boxesdone = 0; //boxes1- puzzle
public  bool box1done = false;
public  bool box2done = false;
public  bool box3done = false;
public  bool box4done = false;
public  bool box5done = false;
public  bool box6done = false;
public  bool box7done = false;
public  bool box8done = false;

public  bool rug1moved = false;
public  bool rug2moved = false;
public  bool rug3moved = false;
public  bool rug4moved = false;

/// <summary>
/// Eight cupboards with two doors each. Main sets all sixteen back to false, so open doors are not
/// remembered between sessions.
/// </summary>
public  bool cub1door1 = false;
public  bool cub1door2 = false;
public  bool cub2door1 = false;
public  bool cub2door2 = false;
public  bool cub3door1 = false;
public  bool cub3door2 = false;
public  bool cub4door1 = false;
public  bool cub4door2 = false;
public  bool cub5door1 = false;
public  bool cub5door2 = false;
public  bool cub6door1 = false;
public  bool cub6door2 = false;
public  bool cub7door1 = false;
public  bool cub7door2 = false;
public  bool cub8door1 = false;
public  bool cub8door2 = false;

public  bool fridge1open = false;
public  bool fridge2open = false;
public  bool fridge3open = false;

public  bool showercurtainopened = false;
public  bool bathempty = false;
public  bool firemoved = false;
public  bool ratundertable = false;
public  bool ratundertablelanding = false;
public  bool ratinattic = false;

/// <summary>
/// Reset by Main and not persisted.
/// </summary>
public  bool ghost1moved = false;
public  bool ghost2moved = false;
public  bool ghost3moved = false;
public  bool ghost4moved = false;
public  bool ghost5moved = false;
public  bool ghost6moved = false;

/// <summary>
/// Current x of the banner's anchoredPosition while it slides in. itemCollected starts it at
/// -Screen.width and moveMessage adds messageXspeed each frame until it reaches -90.
/// </summary>
public float messageX;
/// <summary>
/// Pixels added per frame. itemCollected sets it to Screen.width / 20 using integer division; with
/// an 810 px screen that is 40.
/// </summary>
public float messageXspeed;
/// <summary>
/// True from itemCollected until moveMessage snaps the banner to -90. While it is false,
/// moveMessage does nothing.
/// </summary>
public bool messageinmotion = false;
/// <summary>
/// Set to 3 in Main but not read in this class. The hide delay comes from messagetime instead.
/// </summary>
public float messagelength;
/// <summary>
/// Seconds the banner stays visible after reaching its stop position. itemCollected copies it from
/// time2show and moveMessage passes it to Invoke.
/// </summary>
public float messagetime;
public Text dropintext; //dropintext
/// <summary>
/// Object toggled on and off to show or hide the banner. Main looks it up by the name DROPINTEXT.
/// </summary>
public GameObject movingdropintext;
/// <summary>
/// Red channel of the ambient light during redFX. tweenOnUpdateCallBack writes it and it runs from
/// 255 down to 29.
/// </summary>
public float redfade = 255;

/// <summary>
/// Together with CAMPOSITION, atticphase and the pentagon/final-button flags, it is loaded by
/// loadStuff and written by resetAllVars. saveStuff does not include these six fields.
/// </summary>
public  bool gameActive=false;
public  int atticphase = 0;
public  bool finalbuttonpressed = false;
public  bool pentagoninplace = false; 
public  bool pentagongot = false; 
/// <summary>
/// Not read or written in this class.
/// </summary>
public  string CAMNAME;
/// <summary>
/// Restored camera spot. initializeStuff acts only on 1 (CAM1 plus the entrance door rotation); 0
/// and any other value leave the scene as it is.
/// </summary>
public  int CAMPOSITION;

//SAVE STATES
public  bool muted;  

public  bool boxkeygot = false;
public  bool cogkeygot = false;
public  bool doorunderstairsopened = false;
public  bool door2diningroomopened = false;
public  bool door2cellaropened = false;
public  bool kitchensecretfound = false;
public  bool diningsecretfound = false;
public bool door2upstairsopened = false;

/// <summary>
/// resetAllVars starts it at 1, not 0.
/// </summary>
public  int clockstate;

public  bool spannergot = false;

/// <summary>
/// Starts at 5 after a reset, matching the five valve flags below. The flags and this count are
/// stored separately, and nothing here keeps them in step.
/// </summary>
public  int valves2do;
public  bool valve1done = false;
public  bool valve2done = false;
public  bool valve3done = false;
public  bool valve4done = false;
public  bool valve5done = false;
public  bool boileropen = false;

/// <summary>
/// Each collectible group pairs a count with numbered flags. All of them are saved, loaded and
/// reset as independent values.
/// </summary>
public  int orbsgot = 0;
public  bool orb1got = false;
public  bool orb2got = false;
public  bool orb3got = false;
public  bool orb4got = false;
public  bool orb5got = false;
public  bool orb6got = false;
public  bool orb7got = false;
public  bool orb8got = false;
public  bool orb9got = false;
public  bool orb10got = false;

public int picturesdone = 0;
public  bool picture1done = false;
public  bool picture2done = false;
public  bool picture3done = false;
public  bool picture4done = false;
public  bool picture5done = false;
public  bool picture6done = false;
public  bool picture7done = false;
public  bool picture8done = false;

public  bool pentacle1done = false;
public  bool pentacle2done = false;
public  bool pentacle3done = false;
public  bool pentacle4done = false;
public  bool pentacle5done = false;
public  bool pentacle6done = false;
public  bool pentacle7done = false;
public  bool pentacle8done = false;
public bool pentacle9done = false;
public  bool pentacle10done = false;
public  bool pentacle11done = false;
public  bool pentacle12done = false;
public  bool pentacle13done = false;
public  bool pentacle14done = false;
public  bool pentacle15done = false;

public  int notesgot = 0;
public  bool note1got = false;
public  bool note2got = false;
public  bool note3got = false;
public  bool note4got = false;
public  bool note5got = false;

public  int tapesgot = 0;
public  bool tape1got = false;
public  bool tape2got = false;
public  bool tape3got = false;
public  bool tape4got = false;
public  bool tape5got = false;

public  int spheresgot = 0;
public  bool sphere1got = false;
public  bool sphere2got = false;
public  bool sphere3got = false;
public  bool sphere4got = false;
public  bool sphere5got = false;

public  int spheresused = 0;
public  bool sphere1used = false;
public  bool sphere2used = false;
public  bool sphere3used = false;
public  bool sphere4used = false;
public  bool sphere5used = false;

public  bool sphere1placed = false;
public  bool sphere2placed = false;
public  bool sphere3placed = false;
public  bool sphere4placed = false;
public  bool sphere5placed = false;

public  int crystalsgot = 0;
public  bool crystal1got = false;
public  bool crystal2got = false;
public  bool crystal3got = false;
public  bool crystal4got = false;
public  bool crystal5got = false;

public  int crystalsused = 0;
public  bool crystal1used = false;
public  bool crystal2used = false;
public  bool crystal3used = false;
public  bool crystal4used = false;
public  bool crystal5used = false;

public  bool crystal1placed = false;
public  bool crystal2placed = false;
public  bool crystal3placed = false;
public  bool crystal4placed = false;
public  bool crystal5placed = false;

public  int bodiesgot = 0;
public  bool body1got = false;
public  bool body2got = false;
public  bool body3got = false;
public  bool body4got = false;
public  bool body5got = false;
/// <summary>
/// Stored as a float key. loadStuff prints it after loading and resetAllVars writes 0.
/// </summary>
public  float totalsecondssaved = 0;

//SAVE STATES

public void openWebpage (string urlstring){
// Doubles backslashes first, then escapes single quotes, so the text cannot end the single-quoted
// JavaScript string early. The order matters: escaping quotes first would let the next Replace
// double the added backslashes. Example: a'b becomes a\'b. Null is treated as an empty string.
string safeurl = (urlstring ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
// Runs the script in the hosting web page to open the address in a new tab. It only has an effect
// where Application.ExternalEval reaches a browser page.
Application.ExternalEval("window.open('" + safeurl + "','_blank')");
	}

/// <summary>
/// Starts the banner slide. moveMessage, called from Update, animates it, and hideitemCollected
/// hides it messagetime seconds after it stops.
/// </summary>
public void itemCollected (string message2show, float time2show){
	messageinmotion = true;
	messagetime = time2show;
	// A hide scheduled by an earlier message would otherwise fire during this new message and hide
	// it early.
	CancelInvoke("hideitemCollected");
	dropintext.text = message2show;
	movingdropintext.SetActive(true);	
	// Speed and start point scale with screen width, so the slide takes about the same number of
	// frames on any resolution. At 800 px it starts at -800 with steps of 40.
	messageXspeed = Screen.width / 20;
	messageX = -Screen.width;
	// anchoredPosition is a struct, so it is copied, changed and assigned back. Only x changes and
	// y is kept.
	Vector2 newPosition = dropintext.rectTransform.anchoredPosition;
	newPosition.x = messageX;
	dropintext.rectTransform.anchoredPosition = newPosition;	
}

 /// <summary>
 /// Moves the banner once per frame. The speed therefore depends on frame rate, not elapsed time.
 /// </summary>
 public void moveMessage (){
  if (messageinmotion == true){
  // Arrival check. With 800 px, x goes -800, -760, ... and reaches -80 after 18 steps. The next
  // frame takes this branch, clamps x to -90 and schedules the hide only once, because
  // messageinmotion is cleared.
  if (messageX >= -90){
  messageinmotion = false;
  Vector2 newPosition = dropintext.rectTransform.anchoredPosition;
  newPosition.x = -90;
  dropintext.rectTransform.anchoredPosition = newPosition;
  Invoke("hideitemCollected", messagetime);
  } else if (messageX < -90){
  // Steps right by the per-frame speed. Overshooting past -90 is corrected by the clamp on the
  // following frame.
  messageX = messageX + messageXspeed;
  Vector2 newPosition = dropintext.rectTransform.anchoredPosition;
  newPosition.x = messageX;
  dropintext.rectTransform.anchoredPosition = newPosition;
  }
  }
 }

/// <summary>
/// Called by name through Invoke, so renaming it means changing the string in moveMessage and
/// CancelInvoke too.
/// </summary>
public void hideitemCollected (){
movingdropintext.SetActive(false);
}

/// <summary>
/// Unity calls this every frame. The banner only moves while messageinmotion is true.
/// </summary>
public void Update(){
moveMessage();
}

/// <summary>
/// Sets the ambient light fully red, then lets iTween fade the red channel from 255 to 29 over one
/// second through tweenOnUpdateCallBack. After FXtime seconds, stopredFX restores the base colour.
/// </summary>
public void redFX (float FXtime){
RenderSettings.ambientLight = Color.red;
// iTween calls tweenOnUpdateCallBack by name on this GameObject with each value in between. The
// end value, 29, gives the same colour that stopredFX sets.
iTween.ValueTo(gameObject, iTween.Hash("from",255, "to", 29, "time", 1, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack"));
// When FXtime is under one second the tween keeps writing the ambient light after this call runs.
// It still ends on the same colour.
Invoke("stopredFX", FXtime);
}


/// <summary>
/// Only the red channel follows the tween. Green 36, blue 47 and alpha 255 stay fixed. The cast to
/// byte truncates the float, so 254.7 gives 254.
/// </summary>
public void tweenOnUpdateCallBack( float newValue  ){
redfade = newValue;
RenderSettings.ambientLight = new Color32((byte)redfade, 36, 47,255);
}

/// <summary>
/// Base ambient colour for the scene. It matches the final frame of the redFX tween.
/// </summary>
public void stopredFX (){
RenderSettings.ambientLight = new Color32(29, 36, 47,255);
}

/// <summary>
/// Turns the flag on for timetoflicker seconds. Another script reads spotlightflickeron to do the
/// flicker itself.
/// </summary>
public void spotlightFlicker (float timetoflicker){
spotlightflickeron = true;
Invoke("stopFlicker", timetoflicker);
}

public void stopFlicker (){
spotlightflickeron = false;
// Looks up the object named Spotlight every time this runs and sends it resetLight after the flag
// is cleared.
lightflicker Spotlight = (lightflicker)GameObject.Find ("Spotlight").GetComponent(typeof(lightflicker));
Spotlight.SendMessage("resetLight");
}

/// <summary>
/// Branches on whether a save exists. With a save it reads every persisted field back under its own
/// name. Without one it writes defaults so later loads have a complete set of keys.
/// </summary>
public void loadStuff (){
// Only the muted key is checked. The loads below assume every other key exists as well, which
// resetAllVars and saveStuff ensure by writing muted along with the rest.
if (ES2.Exists ("muted")){
// SAVE GAME STATES
gameActive = ES2.Load<bool> ("gameActive");
// Read here so initializeStuff, which Main runs afterwards in the main level, can restore the
// camera spot.
CAMPOSITION = ES2.Load<int> ("CAMPOSITION"); 
atticphase = ES2.Load<int> ("atticphase");
finalbuttonpressed = ES2.Load<bool> ("finalbuttonpressed");
pentagoninplace = ES2.Load<bool> ("pentagoninplace");
pentagongot = ES2.Load<bool> ("pentagongot");
muted = ES2.Load<bool> ("muted");

totalsecondssaved = ES2.Load<float>("totalsecondssaved");
// Console trace of the restored time.
print("ES2 SECONDS LOADED = "+ totalsecondssaved);

boxkeygot = ES2.Load<bool> ("boxkeygot");
cogkeygot = ES2.Load<bool> ("cogkeygot");
doorunderstairsopened = ES2.Load<bool> ("doorunderstairsopened");
door2diningroomopened = ES2.Load<bool> ("door2diningroomopened");
door2cellaropened = ES2.Load<bool> ("door2cellaropened");
kitchensecretfound = ES2.Load<bool> ("kitchensecretfound");
diningsecretfound = ES2.Load<bool> ("diningsecretfound");
door2upstairsopened = ES2.Load<bool> ("door2upstairsopened");
clockstate = ES2.Load<int> ("clockstate");
spannergot = ES2.Load<bool> ("spannergot");
valves2do = ES2.Load<int> ("valves2do");
valve1done = ES2.Load<bool> ("valve1done");
valve2done = ES2.Load<bool> ("valve2done");
valve3done = ES2.Load<bool> ("valve3done");
valve4done = ES2.Load<bool> ("valve4done");
valve5done = ES2.Load<bool> ("valve5done");
boileropen = ES2.Load<bool> ("boileropen");
orbsgot = ES2.Load<int> ("orbsgot");
orb1got = ES2.Load<bool> ("orb1got");
orb2got = ES2.Load<bool> ("orb2got");
orb3got = ES2.Load<bool> ("orb3got");
orb4got = ES2.Load<bool> ("orb4got");
orb5got = ES2.Load<bool> ("orb5got");
orb6got = ES2.Load<bool> ("orb6got");
orb7got = ES2.Load<bool> ("orb7got");
orb8got = ES2.Load<bool> ("orb8got");
orb9got = ES2.Load<bool> ("orb9got");
orb10got = ES2.Load<bool> ("orb10got");

picturesdone = ES2.Load<int> ("picturesdone");
picture1done = ES2.Load<bool> ("picture1done");
picture2done = ES2.Load<bool> ("picture2done");
picture3done = ES2.Load<bool> ("picture3done");
picture4done = ES2.Load<bool> ("picture4done");
picture5done = ES2.Load<bool> ("picture5done");
picture6done = ES2.Load<bool> ("picture6done");
picture7done = ES2.Load<bool> ("picture7done");
picture8done = ES2.Load<bool> ("picture8done");
pentacle1done = ES2.Load<bool> ("pentacle1done");
pentacle2done = ES2.Load<bool> ("pentacle2done");
pentacle3done = ES2.Load<bool> ("pentacle3done");
pentacle4done = ES2.Load<bool> ("pentacle4done");
pentacle5done = ES2.Load<bool> ("pentacle5done");
pentacle6done = ES2.Load<bool> ("pentacle6done");
pentacle7done = ES2.Load<bool> ("pentacle7done");
pentacle8done = ES2.Load<bool> ("pentacle8done");
pentacle9done = ES2.Load<bool> ("pentacle9done");
pentacle10done = ES2.Load<bool> ("pentacle10done");
pentacle11done = ES2.Load<bool> ("pentacle11done");
pentacle12done = ES2.Load<bool> ("pentacle12done");
pentacle13done = ES2.Load<bool> ("pentacle13done");
pentacle14done = ES2.Load<bool> ("pentacle14done");
pentacle15done = ES2.Load<bool> ("pentacle15done");

notesgot = ES2.Load<int> ("notesgot");
note1got = ES2.Load<bool> ("note1got");
note2got = ES2.Load<bool> ("note2got");
note3got = ES2.Load<bool> ("note3got");
note4got = ES2.Load<bool> ("note4got");
note5got = ES2.Load<bool> ("note5got");

tapesgot = ES2.Load<int> ("tapesgot");
tape1got = ES2.Load<bool> ("tape1got");
tape2got = ES2.Load<bool> ("tape2got");
tape3got = ES2.Load<bool> ("tape3got");
tape4got = ES2.Load<bool> ("tape4got");
tape5got = ES2.Load<bool> ("tape5got");

spheresgot = ES2.Load<int> ("spheresgot");
sphere1got = ES2.Load<bool> ("sphere1got");
sphere2got = ES2.Load<bool> ("sphere2got");
sphere3got = ES2.Load<bool> ("sphere3got");
sphere4got = ES2.Load<bool> ("sphere4got");
sphere5got = ES2.Load<bool> ("sphere5got");

spheresused = ES2.Load<int> ("spheresused");
sphere1used = ES2.Load<bool> ("sphere1used");
sphere2used = ES2.Load<bool> ("sphere2used");
sphere3used = ES2.Load<bool> ("sphere3used");
sphere4used = ES2.Load<bool> ("sphere4used");
sphere5used = ES2.Load<bool> ("sphere5used");

sphere1placed = ES2.Load<bool> ("sphere1placed");
sphere2placed = ES2.Load<bool> ("sphere2placed");
sphere3placed = ES2.Load<bool> ("sphere3placed");
sphere4placed = ES2.Load<bool> ("sphere4placed");
sphere5placed = ES2.Load<bool> ("sphere5placed");

crystalsgot = ES2.Load<int> ("crystalsgot");
crystal1got = ES2.Load<bool> ("crystal1got");
crystal2got = ES2.Load<bool> ("crystal2got");
crystal3got = ES2.Load<bool> ("crystal3got");
crystal4got = ES2.Load<bool> ("crystal4got");
crystal5got = ES2.Load<bool> ("crystal5got");

crystalsused = ES2.Load<int> ("crystalsused");
crystal1used = ES2.Load<bool> ("crystal1used");
crystal2used = ES2.Load<bool> ("crystal2used");
crystal3used = ES2.Load<bool> ("crystal3used");
crystal4used = ES2.Load<bool> ("crystal4used");
crystal5used = ES2.Load<bool> ("crystal5used");

crystal1placed = ES2.Load<bool> ("crystal1placed");
crystal2placed = ES2.Load<bool> ("crystal2placed");
crystal3placed = ES2.Load<bool> ("crystal3placed");
crystal4placed = ES2.Load<bool> ("crystal4placed");
crystal5placed = ES2.Load<bool> ("crystal5placed");

bodiesgot = ES2.Load<int> ("bodiesgot");
body1got = ES2.Load<bool> ("body1got");
body2got = ES2.Load<bool> ("body2got");
body3got = ES2.Load<bool> ("body3got");
body4got = ES2.Load<bool> ("body4got");
body5got = ES2.Load<bool> ("body5got");

}else{
// First run or storage without a save: write defaults for all keys so the next loadStuff takes the
// load branch.
resetAllVars();
// Always logs false here, because resetAllVars has just cleared muted.
Debug.Log("MUTED = " + muted);
}
}

/// <summary>
/// Sets each persisted field to its starting value and saves it at once, so memory and storage
/// agree. Most flags and counts become false or 0. The exceptions are clockstate, which becomes 1,
/// and valves2do, which becomes 5.
/// </summary>
public void resetAllVars(){
gameActive = false;
// Unlike saveStuff, this also writes gameActive, CAMPOSITION, atticphase, finalbuttonpressed and
// the pentagon flags, so a reset clears them in storage too.
ES2.Save<bool>(gameActive,"gameActive");
CAMPOSITION = 0;
ES2.Save<int>(CAMPOSITION,"CAMPOSITION");

atticphase = 0;
ES2.Save<int>(atticphase,"atticphase");
finalbuttonpressed = false;
ES2.Save<bool>(finalbuttonpressed,"finalbuttonpressed");
pentagoninplace = false;
ES2.Save<bool>(pentagoninplace,"pentagoninplace");
pentagongot = false;
ES2.Save<bool>(pentagongot,"pentagongot");
muted = false;
ES2.Save<bool>(muted,"muted");

// Zeroes the stored play time as well.
totalsecondssaved = 0;
ES2.Save<float>(totalsecondssaved,"totalsecondssaved");

boxkeygot = false;
ES2.Save<bool>(boxkeygot,"boxkeygot");
cogkeygot = false;
ES2.Save<bool>(cogkeygot,"cogkeygot");
doorunderstairsopened = false;
ES2.Save<bool>(doorunderstairsopened,"doorunderstairsopened");
door2diningroomopened = false;
ES2.Save<bool>(door2diningroomopened,"door2diningroomopened");
door2cellaropened = false;
ES2.Save<bool>(door2cellaropened,"door2cellaropened");
kitchensecretfound = false;
ES2.Save<bool>(kitchensecretfound,"kitchensecretfound");
diningsecretfound = false;
ES2.Save<bool>(diningsecretfound,"diningsecretfound");
door2upstairsopened = false;
ES2.Save<bool>(door2upstairsopened,"door2upstairsopened");
// Clock state starts at 1 rather than 0.
clockstate = 1;
ES2.Save<int>(clockstate,"clockstate");
spannergot = false;
ES2.Save<bool>(spannergot,"spannergot");

// The valve countdown starts at the number of valves.
valves2do = 5;
ES2.Save<int>(valves2do,"valves2do");
valve1done = false;
ES2.Save<bool>(valve1done,"valve1done");
valve2done = false;
ES2.Save<bool>(valve2done,"valve2done");
valve3done = false;
ES2.Save<bool>(valve3done,"valve3done");
valve4done = false;
ES2.Save<bool>(valve4done,"valve4done");
valve5done = false;
ES2.Save<bool>(valve5done,"valve5done");
boileropen = false;
ES2.Save<bool>(boileropen,"boileropen");

orbsgot = 0;
ES2.Save<int>(orbsgot,"orbsgot");
orb1got = false;
ES2.Save<bool>(orb1got,"orb1got");
orb2got = false;
ES2.Save<bool>(orb2got,"orb2got");
orb3got = false;
ES2.Save<bool>(orb3got,"orb3got");
orb4got = false;
ES2.Save<bool>(orb4got,"orb4got");
orb5got = false;
ES2.Save<bool>(orb5got,"orb5got");
orb6got = false;
ES2.Save<bool>(orb6got,"orb6got");
orb7got = false;
ES2.Save<bool>(orb7got,"orb7got");
orb8got = false;
ES2.Save<bool>(orb8got,"orb8got");
orb9got = false;
ES2.Save<bool>(orb9got,"orb9got");
orb10got = false;
ES2.Save<bool>(orb10got,"orb10got");

picturesdone = 0;
ES2.Save<int>(picturesdone,"picturesdone");
picture1done = false;
ES2.Save<bool>(picture1done,"picture1done");
picture2done = false;
ES2.Save<bool>(picture2done,"picture2done");
picture3done = false;
ES2.Save<bool>(picture3done,"picture3done");
picture4done = false;
ES2.Save<bool>(picture4done,"picture4done");
picture5done = false;
ES2.Save<bool>(picture5done,"picture5done");
picture6done = false;
ES2.Save<bool>(picture6done,"picture6done");
picture7done = false;
ES2.Save<bool>(picture7done,"picture7done");
picture8done = false;
ES2.Save<bool>(picture8done,"picture8done");

pentacle1done = false;
ES2.Save<bool>(pentacle1done,"pentacle1done");
pentacle2done = false;
ES2.Save<bool>(pentacle2done,"pentacle2done");
pentacle3done = false;
ES2.Save<bool>(pentacle3done,"pentacle3done");
pentacle4done = false;
ES2.Save<bool>(pentacle4done,"pentacle4done");
pentacle5done = false;
ES2.Save<bool>(pentacle5done,"pentacle5done");
pentacle6done = false;
ES2.Save<bool>(pentacle6done,"pentacle6done");
pentacle7done = false;
ES2.Save<bool>(pentacle7done,"pentacle7done");
pentacle8done = false;
ES2.Save<bool>(pentacle8done,"pentacle8done");
pentacle9done = false;
ES2.Save<bool>(pentacle9done,"pentacle9done");
pentacle10done = false;
ES2.Save<bool>(pentacle10done,"pentacle10done");
pentacle11done = false;
ES2.Save<bool>(pentacle11done,"pentacle11done");
pentacle12done = false;
ES2.Save<bool>(pentacle12done,"pentacle12done");
pentacle13done = false;
ES2.Save<bool>(pentacle13done,"pentacle13done");
pentacle14done = false;
ES2.Save<bool>(pentacle14done,"pentacle14done");
pentacle15done = false;
ES2.Save<bool>(pentacle15done,"pentacle15done");


// Writes the same three keys already written above with the same false values, so the stored
// result does not change.
kitchensecretfound = false;
ES2.Save<bool>(kitchensecretfound,"kitchensecretfound");
diningsecretfound = false;
ES2.Save<bool>(diningsecretfound,"diningsecretfound");
door2upstairsopened = false;
ES2.Save<bool>(door2upstairsopened,"door2upstairsopened");

notesgot = 0;
ES2.Save<int>(notesgot,"notesgot");
note1got = false;
ES2.Save<bool>(note1got,"note1got");
note2got = false;
ES2.Save<bool>(note2got,"note2got");
note3got = false;
ES2.Save<bool>(note3got,"note3got");
note4got = false;
ES2.Save<bool>(note4got,"note4got");
note5got = false;
ES2.Save<bool>(note5got,"note5got");

tapesgot = 0;
ES2.Save<int>(tapesgot,"tapesgot");
tape1got = false;
ES2.Save<bool>(tape1got,"tape1got");
tape2got = false;
ES2.Save<bool>(tape2got,"tape2got");
tape3got = false;
ES2.Save<bool>(tape3got,"tape3got");
tape4got = false;
ES2.Save<bool>(tape4got,"tape4got");
tape5got = false;
ES2.Save<bool>(tape5got,"tape5got");

spheresgot = 0;
ES2.Save<int>(spheresgot,"spheresgot");
sphere1got = false;
ES2.Save<bool>(sphere1got,"sphere1got");
sphere2got = false;
ES2.Save<bool>(sphere2got,"sphere2got");
sphere3got = false;
ES2.Save<bool>(sphere3got,"sphere3got");
sphere4got = false;
ES2.Save<bool>(sphere4got,"sphere4got");
sphere5got = false;
ES2.Save<bool>(sphere5got,"sphere5got");

spheresused = 0;
ES2.Save<int>(spheresused,"spheresused");
sphere1used = false;
ES2.Save<bool>(sphere1used,"sphere1used");
sphere2used = false;
ES2.Save<bool>(sphere2used,"sphere2used");
sphere3used = false;
ES2.Save<bool>(sphere3used,"sphere3used");
sphere4used = false;
ES2.Save<bool>(sphere4used,"sphere4used");
sphere5used = false;
ES2.Save<bool>(sphere5used,"sphere5used");

sphere1placed = false;
ES2.Save<bool>(sphere1placed,"sphere1placed");
sphere2placed = false;
ES2.Save<bool>(sphere2placed,"sphere2placed");
sphere3placed = false;
ES2.Save<bool>(sphere3placed,"sphere3placed");
sphere4placed = false;
ES2.Save<bool>(sphere4placed,"sphere4placed");
sphere5placed = false;
ES2.Save<bool>(sphere5placed,"sphere5placed");

crystalsgot = 0;
ES2.Save<int>(crystalsgot,"crystalsgot");
crystal1got = false;
ES2.Save<bool>(crystal1got,"crystal1got");
crystal2got = false;
ES2.Save<bool>(crystal2got,"crystal2got");
crystal3got = false;
ES2.Save<bool>(crystal3got,"crystal3got");
crystal4got = false;
ES2.Save<bool>(crystal4got,"crystal4got");
crystal5got = false;
ES2.Save<bool>(crystal5got,"crystal5got");

crystalsused = 0;
ES2.Save<int>(crystalsused,"crystalsused");
crystal1used = false;
ES2.Save<bool>(crystal1used,"crystal1used");
crystal2used = false;
ES2.Save<bool>(crystal2used,"crystal2used");
crystal3used = false;
ES2.Save<bool>(crystal3used,"crystal3used");
crystal4used = false;
ES2.Save<bool>(crystal4used,"crystal4used");
crystal5used = false;
ES2.Save<bool>(crystal5used,"crystal5used");

crystal1placed = false;
ES2.Save<bool>(crystal1placed,"crystal1placed");
crystal2placed = false;
ES2.Save<bool>(crystal2placed,"crystal2placed");
crystal3placed = false;
ES2.Save<bool>(crystal3placed,"crystal3placed");
crystal4placed = false;
ES2.Save<bool>(crystal4placed,"crystal4placed");
crystal5placed = false;
ES2.Save<bool>(crystal5placed,"crystal5placed");

bodiesgot = 0;
ES2.Save<int>(bodiesgot,"bodiesgot");
body1got = false;
ES2.Save<bool>(body1got,"body1got");
body2got = false;
ES2.Save<bool>(body2got,"body2got");
body3got = false;
ES2.Save<bool>(body3got,"body3got");
body4got = false;
ES2.Save<bool>(body4got,"body4got");
body5got = false;
ES2.Save<bool>(body5got,"body5got");
}

/// <summary>
/// Writes the current in-memory progress to ES2 under the keys that loadStuff reads. The six fields
/// written only by resetAllVars are not part of this list.
/// </summary>
public void saveStuff(){
ES2.Save<bool>(muted,"muted");

ES2.Save<bool>(boxkeygot,"boxkeygot");
ES2.Save<bool>(cogkeygot,"cogkeygot");
ES2.Save<bool>(doorunderstairsopened,"doorunderstairsopened");
ES2.Save<bool>(door2diningroomopened,"door2diningroomopened");
ES2.Save<bool>(door2cellaropened,"door2cellaropened");
ES2.Save<bool>(kitchensecretfound,"kitchensecretfound");
ES2.Save<bool>(diningsecretfound,"diningsecretfound");
ES2.Save<bool>(door2upstairsopened,"door2upstairsopened");

ES2.Save<int>(clockstate,"clockstate");

ES2.Save<bool>(spannergot,"spannergot");

ES2.Save<int>(valves2do,"valves2do");
ES2.Save<bool>(valve1done,"valve1done");
ES2.Save<bool>(valve2done,"valve2done");
ES2.Save<bool>(valve3done,"valve3done");
ES2.Save<bool>(valve4done,"valve4done");
ES2.Save<bool>(valve5done,"valve5done");
ES2.Save<bool>(boileropen,"boileropen");

ES2.Save<int>(orbsgot,"orbsgot");
ES2.Save<bool>(orb1got,"orb1got");
ES2.Save<bool>(orb2got,"orb2got");
ES2.Save<bool>(orb3got,"orb3got");
ES2.Save<bool>(orb4got,"orb4got");
ES2.Save<bool>(orb5got,"orb5got");
ES2.Save<bool>(orb6got,"orb6got");
ES2.Save<bool>(orb7got,"orb7got");
ES2.Save<bool>(orb8got,"orb8got");
ES2.Save<bool>(orb9got,"orb9got");
ES2.Save<bool>(orb10got,"orb10got");

ES2.Save<int>(picturesdone,"picturesdone");
ES2.Save<bool>(picture1done,"picture1done");
ES2.Save<bool>(picture2done,"picture2done");
ES2.Save<bool>(picture3done,"picture3done");
ES2.Save<bool>(picture4done,"picture4done");
ES2.Save<bool>(picture5done,"picture5done");
ES2.Save<bool>(picture6done,"picture6done");
ES2.Save<bool>(picture7done,"picture7done");
ES2.Save<bool>(picture8done,"picture8done");

ES2.Save<bool>(pentacle1done,"pentacle1done");
ES2.Save<bool>(pentacle2done,"pentacle2done");
ES2.Save<bool>(pentacle3done,"pentacle3done");
ES2.Save<bool>(pentacle4done,"pentacle4done");
ES2.Save<bool>(pentacle5done,"pentacle5done");
ES2.Save<bool>(pentacle6done,"pentacle6done");
ES2.Save<bool>(pentacle7done,"pentacle7done");
ES2.Save<bool>(pentacle8done,"pentacle8done");
ES2.Save<bool>(pentacle9done,"pentacle9done");
ES2.Save<bool>(pentacle10done,"pentacle10done");
ES2.Save<bool>(pentacle11done,"pentacle11done");
ES2.Save<bool>(pentacle12done,"pentacle12done");
ES2.Save<bool>(pentacle13done,"pentacle13done");
ES2.Save<bool>(pentacle14done,"pentacle14done");
ES2.Save<bool>(pentacle15done,"pentacle15done");

ES2.Save<int>(notesgot,"notesgot");
ES2.Save<bool>(note1got,"note1got");
ES2.Save<bool>(note2got,"note2got");
ES2.Save<bool>(note3got,"note3got");
ES2.Save<bool>(note4got,"note4got");
ES2.Save<bool>(note5got,"note5got");

ES2.Save<int>(tapesgot,"tapesgot");
ES2.Save<bool>(tape1got,"tape1got");
ES2.Save<bool>(tape2got,"tape2got");
ES2.Save<bool>(tape3got,"tape3got");
ES2.Save<bool>(tape4got,"tape4got");
ES2.Save<bool>(tape5got,"tape5got");

ES2.Save<int>(spheresgot,"spheresgot");
ES2.Save<bool>(sphere1got,"sphere1got");
ES2.Save<bool>(sphere2got,"sphere2got");
ES2.Save<bool>(sphere3got,"sphere3got");
ES2.Save<bool>(sphere4got,"sphere4got");
ES2.Save<bool>(sphere5got,"sphere5got");

ES2.Save<int>(spheresused,"spheresused");
ES2.Save<bool>(sphere1used,"sphere1used");
ES2.Save<bool>(sphere2used,"sphere2used");
ES2.Save<bool>(sphere3used,"sphere3used");
ES2.Save<bool>(sphere4used,"sphere4used");
ES2.Save<bool>(sphere5used,"sphere5used");

ES2.Save<bool>(sphere1placed,"sphere1placed");
ES2.Save<bool>(sphere2placed,"sphere2placed");
ES2.Save<bool>(sphere3placed,"sphere3placed");
ES2.Save<bool>(sphere4placed,"sphere4placed");
ES2.Save<bool>(sphere5placed,"sphere5placed");

ES2.Save<int>(crystalsgot,"crystalsgot");
ES2.Save<bool>(crystal1got,"crystal1got");
ES2.Save<bool>(crystal2got,"crystal2got");
ES2.Save<bool>(crystal3got,"crystal3got");
ES2.Save<bool>(crystal4got,"crystal4got");
ES2.Save<bool>(crystal5got,"crystal5got");

ES2.Save<int>(crystalsused,"crystalsused");
ES2.Save<bool>(crystal1used,"crystal1used");
ES2.Save<bool>(crystal2used,"crystal2used");
ES2.Save<bool>(crystal3used,"crystal3used");
ES2.Save<bool>(crystal4used,"crystal4used");
ES2.Save<bool>(crystal5used,"crystal5used");

ES2.Save<bool>(crystal1placed,"crystal1placed");
ES2.Save<bool>(crystal2placed,"crystal2placed");
ES2.Save<bool>(crystal3placed,"crystal3placed");
ES2.Save<bool>(crystal4placed,"crystal4placed");
ES2.Save<bool>(crystal5placed,"crystal5placed");

ES2.Save<int>(bodiesgot,"bodiesgot");
ES2.Save<bool>(body1got,"body1got");
ES2.Save<bool>(body2got,"body2got");
ES2.Save<bool>(body3got,"body3got");
ES2.Save<bool>(body4got,"body4got");
ES2.Save<bool>(body5got,"body5got");
// Play time is stored last.
ES2.Save<float>(totalsecondssaved,"totalsecondssaved");
}

/// <summary>
/// Brings the scene in line with a restored CAMPOSITION. Main calls it only when the loaded level
/// is named main, after loadStuff has set the value.
/// </summary>
public void initializeStuff(){
// Position 0 is the default starting view and needs no camera move. The assignment leaves it
// unchanged.
if (CAMPOSITION == 0){
CAMPOSITION = 0;
}else if (CAMPOSITION == 1){
//THE CLOSEST CAMERA TO THE TOP OF THE BASEMENT STAIRS
cameratools.Movetotarget("CAM1" , 0);
// Swings the entrance door to local y -120 over one second at constant speed, the same state it
// has when the player reaches CAM1.
iTween.RotateTo(GameObject.Find("doorentrance"), iTween.Hash("y", -120, "islocal", true, "time", 1, "easetype", "linear"));
}
	}	

/// <summary>
/// Sets up the session. It fetches sibling components, clears the unsaved close-up and room flags,
/// sets the banner defaults, hides the banner, then loads saved progress. It must run after the
/// cameramovetools component exists, because initializeStuff uses cameratools.
/// </summary>
public void Main(){
linkurl = "http://www.studio.example";
TESTING = false;
// Both components must sit on the same GameObject as this script. Otherwise the fields stay null
// and initializeStuff fails when CAMPOSITION is 1.
cameratools = (cameramovetools)gameObject.GetComponent(typeof(cameramovetools));
timerstuff = (timerScript)gameObject.GetComponent(typeof(timerScript));
BOOKCLOSEUP = 0;
CLOSEUP = false;
CLOSEUP2 = false;
CLOSEUP3 = false;
rug1moved = false;
rug2moved = false;
rug3moved = false;
rug4moved = false;
cub1door1 = false;
cub1door2 = false;
cub2door1 = false;
cub2door2 = false;
cub3door1 = false;
cub3door2 = false;
cub4door1 = false;
cub4door2 = false;
cub5door1 = false;
cub5door2 = false;
cub6door1 = false;
cub6door2 = false;
cub7door1 = false;
cub7door2 = false;
cub8door1 = false;
cub8door2 = false;
fridge1open = false;
fridge2open = false;
fridge3open = false;
ratundertable = false;
ratundertablelanding = false;
ratinattic = false;
ghost1moved = false;
ghost2moved = false;
ghost3moved = false;
ghost4moved = false;
ghost5moved = false;
ghost6moved = false;
// Starting banner values. itemCollected replaces messageX and messageXspeed with values based on
// screen width before any slide runs.
messageX = -0.3f;
messageXspeed = 20;
messageinmotion = false;
messagelength = 3;
// GameObject.Find only returns active objects, so the banner is looked up while still active and
// then hidden. If it is not found, movingdropintext stays as set in the inspector.
if (GameObject.Find("DROPINTEXT") != null){
movingdropintext = GameObject.Find("DROPINTEXT");
movingdropintext.SetActive(false);
}
// Logs the screen width used for the banner slide.
Debug.Log(Screen.width);
// Loads saved progress or writes defaults. It must come before initializeStuff, which reads the
// restored CAMPOSITION.
loadStuff();
// Camera restore applies only to the level named main.
if (Application.loadedLevelName == "main"){
initializeStuff();
}
	}
}
