/*
 * Runs the inventory panel: it slides the panel open and closed over half a second, shows hover
 * text for the slot under the pointer, and turns slot clicks into actions. Slot numbers 1 to 25
 * are shared by INVENTORYCLICKED, showOVERSTUFF and checkVisible. Choosing a usable item closes
 * the panel and writes a code into @global.itemActive. A note click toggles its image, and a tape
 * click starts or stops audio through the audio manager. All ownership and use flags live on the
 * globalvars component, and checkVisible reads them to fill the counters and show only the slots
 * whose item is held and not used up.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

[System.Serializable]
public class maininventory : MonoBehaviour {
	public mainstuff main;
	public globalvars @global;
	/// <summary>
	/// Plays click, paper and tape sounds; its audioTape source's isPlaying decides whether a tape
	/// slot counts as playing.
	/// </summary>
	public audiomanager play;

	/// <summary>
	/// Read only by checkVisible, for totalseconds and guiTime.
	/// </summary>
	public timerScript timerstuff;
	
	String linkurl;
	
	Ray ray;
	RaycastHit hit;
	RaycastHit2D hit2D;

	/// <summary>
	/// Name of the collider under the mouse, refreshed each frame in Update while the inventory is
	/// open.
	/// </summary>
	object overStuff;
	
	bool overActive	= false;
	
	public GameObject overTEXT;
	public Text orbTEXT;
	public Text picturesTEXT;	
	public Text notesTEXT;	
	public Text tapesTEXT;	
	public Text spheresTEXT;	
	public Text crystalsTEXT;	
	public Text bodiesTEXT;
	
	/// <summary>
	/// Name of the collider hit on the frame the left button is released while the inventory is
	/// open.
	/// </summary>
	object clicked;

	/// <summary>
	/// inventoryopen becomes true only after the opening slide ends and false only after the
	/// closing slide ends; inventoryopening is true while either slide runs, and openInventory
	/// ignores toggles during that time.
	/// </summary>
	public bool inventoryopen = false;
	public bool inventoryopening = false;
	public GameObject inventoryObject;
	public GameObject inventoryPanel;
	/// <summary>
	/// Number 1 to 5 of the tape last started from a tape slot, or 0 for none. It is compared with
	/// audioTape.isPlaying to decide whether a click stops or starts a tape.
	/// </summary>
	public int tapenum = 0;
	/// <summary>
	/// backbutton is hidden while the panel is open and shown again on close. underbutton is shown
	/// on open and hidden only when openfalse runs at the end of the closing slide.
	/// </summary>
	public GameObject backbutton;
	public GameObject underbutton;

	/// <summary>
	/// Sprites swapped onto the MUTEBUTTON image to match the muted state.
	/// </summary>
	public Sprite muteoffImage;
	public Sprite muteonImage;
	
	/// <summary>
	/// Each noteNdisplayed flag mirrors whether the matching noteNobject image is active, and the
	/// matching clickNOTE method flips both together.
	/// </summary>
	public bool note1displayed = false;
	public GameObject note1object;
	
	public bool note2displayed = false;
	public GameObject note2object;
	
	public bool note3displayed = false;
	public GameObject note3object;
	
	public bool note4displayed = false;
	public GameObject note4object;
	
	public bool note5displayed = false;
	public GameObject note5object;
	
	/// <summary>
	/// Slot objects whose active state checkVisible sets from the item flags.
	/// </summary>
	public GameObject boxkeyitem;
	public GameObject cogkeyitem;
	public GameObject spanneritem;
	public GameObject pentagonitem;

	public GameObject note1item;
	public GameObject note2item;
	public GameObject note3item;
	public GameObject note4item;
	public GameObject note5item;

	public GameObject tape1item;
	public GameObject tape2item;
	public GameObject tape3item;
	public GameObject tape4item;
	public GameObject tape5item;
	
	public GameObject sphere1item;
    public GameObject sphere2item;
	public GameObject sphere3item;
	public GameObject sphere4item;
	public GameObject sphere5item;

	public GameObject crystal1item;
    public GameObject crystal2item;
	public GameObject crystal3item;
	public GameObject crystal4item;
	public GameObject crystal5item;

	/// <summary>
	/// Asks the hosting web page, through Application.ExternalEval, to run a window.open call that
	/// opens the studio page in a new tab.
	/// </summary>
	public void LINKCLICKED(){

		Application.ExternalEval("window.open('http://www.gamestudio.example','_blank')");

	}

	public void MUTEONOFF(){
		
		if(!@global.muted){
	    	AudioListener.volume = 0;
	    	@global.muted = true;
			ES2.Save(true,"muted");
	    	GameObject.Find("MUTEBUTTON").GetComponent<Image>().sprite = muteonImage;
	    	
		}else{
	    	AudioListener.volume = 1;
	    	@global.muted = false;
			ES2.Save(false,"muted");
			GameObject.Find("MUTEBUTTON").GetComponent<Image>().sprite = muteoffImage;
	    	
		}
		
	
	
	}

	/// <summary>
	/// Reapplies the current muted flag to the listener volume and button sprite without changing
	/// the flag. OPENINVENTORY, checkVisible and a delayed call from Main use it to keep the button
	/// in step.
	/// </summary>
	public void CHECKIFMUTED(){	
		
		if(@global.muted==true){
	   		AudioListener.volume = 0;
	   		GameObject.Find("MUTEBUTTON").GetComponent<Image>().sprite = muteonImage;
		}else{
	    	AudioListener.volume = 1;
			GameObject.Find("MUTEBUTTON").GetComponent<Image>().sprite = muteoffImage;
		}

	}


	public void showINTROTEXT(){
		@global.itemCollected("Click 'i' to open inventory!",@global.messagelength*5);
	}

	/// <summary>
	/// While the inventory is open, casts a ray from the main camera through the mouse each frame
	/// and stores the hit collider's name in overStuff. On a left-button release it also stores
	/// that name in clicked. When the ray hits nothing, both fields keep their previous value.
	/// </summary>
	public void Update () {

		
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		

		if(inventoryopen==true){
			if(Input.GetMouseButtonUp(0)){
					if (Physics.Raycast (ray, out hit)) {	
						clicked =  hit.collider.name;
					}
			}

			if (Physics.Raycast (ray, out hit)) {	
				overStuff =  hit.collider.name;

			}
		}
	
	}
	

	/// <summary>
	/// Acts on a slot index from 1 to 25. Slots 1 to 5 close the panel and set itemActive to the
	/// slot number plus one. Sphere and crystal slots 16 to 25 reuse the slot number as the code;
	/// for example, slot 18 with sphere 3 held and unused gives itemActive 18. Note slots 6 to 10
	/// and tape slots 11 to 15 leave the panel open. A slot whose item is missing or used up
	/// matches no branch, and the call only clears the hover text.
	/// </summary>
	public void INVENTORYCLICKED(int slotclicked){

		// Slot 1 has no ownership check, so it can be chosen at any time.
		if(slotclicked == 1) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 2;
		} else if(slotclicked == 2 && @global.boxkeygot==true) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 3;
		} else if(slotclicked == 3 && @global.cogkeygot==true) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 4;
		} else if(slotclicked == 4 && @global.spannergot==true) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 5;
    	} else if(slotclicked == 5 && @global.pentagongot==true && !@global.pentagoninplace) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 6;
    	} else if(slotclicked == 6 && @global.note1got==true) {
			clickNOTE1();
		
		} else if(slotclicked == 7 && @global.note2got==true) {
			clickNOTE2();

		} else if(slotclicked == 8 && @global.note3got==true) {
			clickNOTE3();
        	
		} else if(slotclicked == 9 && @global.note4got==true) {
			clickNOTE4();
        	
		} else if(slotclicked == 10 && @global.note5got==true) {
			clickNOTE5();
        	
		} else if(slotclicked == 11) {
			clickTAPE1();
        	
		} else if(slotclicked == 12) {
			clickTAPE2();
        	
		} else if(slotclicked == 13) {
			clickTAPE3();
        	
		} else if(slotclicked == 14) {
			clickTAPE4();
        	
		} else if(slotclicked == 15) {
			clickTAPE5();
        	
		} else if(slotclicked == 16 && @global.sphere1got==true && !@global.sphere1used) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 16;
        	
		} else if(slotclicked == 17 && @global.sphere2got==true && !@global.sphere2used) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 17;
        	
		} else if(slotclicked == 18 && @global.sphere3got==true && !@global.sphere3used) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 18;
        	
		} else if(slotclicked == 19 && @global.sphere4got==true && !@global.sphere4used) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 19;
        	
		} else if(slotclicked == 20 && @global.sphere5got==true && !@global.sphere5used) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 20;
		} else if(slotclicked == 21 && @global.crystal1got==true && !@global.crystal1used) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 21;
        	
		} else if(slotclicked == 22 && @global.crystal2got==true && !@global.crystal2used) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 22;
        	
		} else if(slotclicked == 23 && @global.crystal3got==true && !@global.crystal3used) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 23;
        	
		} else if(slotclicked == 24 && @global.crystal4got==true && !@global.crystal4used) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 24;
        	
		} else if(slotclicked == 25 && @global.crystal5got==true && !@global.crystal5used) {
			overCLEAR();
			CLOSEINVENTORY();
			
			@global.itemActive = 25;
		}
		
		
		
		// Runs after every branch, so the hover text is cleared even when the click does nothing.
		overCLEAR();
		
	}
	
	public void showOVERSTUFF(int slotover){

		if(slotover == 1) {
				@global.itemMode = 6;
				@global.description = "Camera!";
		} else if(slotover == 2) {
			if(@global.boxkeygot){
			@global.itemMode = 6;
		    @global.description = "Box key?";
			}
		} else if(slotover == 3) {
			if(@global.cogkeygot){
			@global.itemMode = 6;
		    @global.description = "Cog key?";
			}		
		} else if(slotover == 4) {
			if(@global.spannergot){
			@global.itemMode = 6;
		    @global.description = "A Spanner!";
			}
    	} else if(slotover == 5 && !@global.pentagoninplace) {
			if(@global.pentagongot){
			@global.itemMode = 6;
		    @global.description = "Pentagonal centre stone!";
			}
    	} else if(slotover == 6) {
			if(@global.note1got){
			@global.itemMode = 2;
		    @global.description = "Read old note 1?";
			}
		} else if(slotover == 7) {
			if(@global.note2got){
			@global.itemMode = 2;
		    @global.description = "Read old note 2?";
			}
		} else if(slotover == 8) {
			if(@global.note3got){
			@global.itemMode = 2;
		    @global.description = "Read old note 3?";
			}
        } else if(slotover == 9) {
			if(@global.note4got){
			@global.itemMode = 2;
		    @global.description = "Read old note 4?";
			}
        } else if(slotover == 10) {
			if(@global.note5got){
			@global.itemMode = 2;
		    @global.description = "Read old note 5?";
			}
        	
		} else if(slotover == 11) {
			if(@global.tape1got==true){
				// A tape reads as playing only when it is the one last started and the source is
				// still playing. For example, with tapenum 2 and audio running, slot 12 says "Tape
				// 2 is playing!" while slot 11 offers "Play tape 1?".
				if(tapenum == 1 && play.audioTape.isPlaying){
					@global.itemMode = 6;
					@global.description = "Tape 1 is playing!";			
				}else{
					@global.itemMode = 5;
					@global.description = "Play tape 1?";
				}
			}
		} else if(slotover == 12) {
			if(@global.tape2got==true){
				if(tapenum == 2 && play.audioTape.isPlaying){
					@global.itemMode = 6;
					@global.description = "Tape 2 is playing!";			
				}else{
					@global.itemMode = 5;
					@global.description = "Play tape 2?";
				}
			}
		} else if(slotover == 13) {
			if(@global.tape3got==true){
				if(tapenum == 3 && play.audioTape.isPlaying){
					@global.itemMode = 6;
					@global.description = "Tape 3 is playing!";			
				}else{
					@global.itemMode = 5;
					@global.description = "Play tape 3?";
				}
			}
		} else if(slotover == 14) {
			if(@global.tape4got==true){
				if(tapenum == 4 && play.audioTape.isPlaying){
					@global.itemMode = 6;
					@global.description = "Tape 4 is playing!";			
				}else{
					@global.itemMode = 5;
					@global.description = "Play tape 4?";
				}
			}
		} else if(slotover == 15) {
			if(@global.tape5got==true){
				if(tapenum == 5 && play.audioTape.isPlaying){
					@global.itemMode = 6;
					@global.description = "Tape 5 is playing!";			
				}else{
					@global.itemMode = 5;
					@global.description = "Play tape 5?";
				}
			}
		} else if(slotover == 16) {
			if(@global.sphere1got==true && !@global.sphere1used) {
				@global.itemMode = 6;
				@global.description = "Obsidian Sphere 1!";
			}
		} else if(slotover == 17) {
			if(@global.sphere2got==true && !@global.sphere2used) {
				@global.itemMode = 6;
				@global.description = "Obsidian Sphere 2!";
			}
		} else if(slotover == 18) {
			if(@global.sphere3got==true && !@global.sphere3used) {
				@global.itemMode = 6;
				@global.description = "Obsidian Sphere 3!";
			}
		} else if(slotover == 19) {
			if(@global.sphere4got==true && !@global.sphere4used) {
				@global.itemMode = 6;
				@global.description = "Obsidian Sphere 4!";
			}
		} else if(slotover == 20) {
			if (@global.sphere5got == true && !@global.sphere5used) {
				@global.itemMode = 6;
				@global.description = "Obsidian Sphere 5!";
			}
		} else if(slotover == 21) {
			if(@global.crystal1got==true && !@global.crystal1used) {
				@global.itemMode = 6;
				@global.description = "Mystical Crystal 1!";
			}
		} else if(slotover == 22) {
			if(@global.crystal2got==true && !@global.crystal2used) {
				@global.itemMode = 6;
				@global.description = "Mystical Crystal 2!";
			}
		} else if(slotover == 23) {
			if(@global.crystal3got==true && !@global.crystal3used) {
				@global.itemMode = 6;
				@global.description = "Mystical Crystal 3!";
			}
		} else if(slotover == 24) {
			if(@global.crystal4got==true && !@global.crystal4used) {
				@global.itemMode = 6;
				@global.description = "Mystical Crystal 4!";
			}
		} else if(slotover == 25) {
			if (@global.crystal5got == true && !@global.crystal5used) {
				@global.itemMode = 6;
				@global.description = "Mystical Crystal 5!";
			}
		}
		// Once the tape source has stopped, tapenum returns to 0, so the next hover or click
		// treats every tape as stopped.
		if(!play.audioTape.isPlaying){
		tapenum = 0;
		}
	}

	/// <summary>
	/// Resets the hover state to mode 1 with empty text; OPENINVENTORY also starts the panel in
	/// mode 1.
	/// </summary>
	public void overCLEAR(){
			@global.itemMode = 1;
			@global.description = "";
	}
	
	/// <summary>
	/// Toggles note 1's full image and plays the paper sound in both directions. The flag and the
	/// object's active state change together, so each click alternates show and hide. clickNOTE2 to
	/// clickNOTE5 follow the same pattern with their own fields.
	/// </summary>
	public void clickNOTE1(){
		if(note1displayed==false){
				note1displayed = true;
				overCLEAR();
				play.playPaper();
				note1object.SetActive(true);
			}else if(note1displayed==true){
				note1displayed = false;
				overCLEAR();
				play.playPaper();
				note1object.SetActive(false);
        	}
	
	}

	public void clickNOTE2(){
		if(note2displayed==false){
				note2displayed = true;
				overCLEAR();
				play.playPaper();
				note2object.SetActive(true);
			}else if(note2displayed==true){
				note2displayed = false;
				overCLEAR();
				play.playPaper();
				note2object.SetActive(false);
        	}
	
	}

	public void clickNOTE3(){
        	if(note3displayed==false){
				note3displayed = true;
				overCLEAR();
				play.playPaper();
				note3object.SetActive(true);
			}else if(note3displayed==true){
				note3displayed = false;
				overCLEAR();
				play.playPaper();
				note3object.SetActive(false);
        	}
	}

	public void clickNOTE4(){
        	if(note4displayed==false){
				note4displayed = true;
				overCLEAR();
				play.playPaper();
				note4object.SetActive(true);
			}else if(note4displayed==true){
				note4displayed = false;
				overCLEAR();
				play.playPaper();
				note4object.SetActive(false);
        	}
	}

	public void clickNOTE5(){
        	if(note5displayed==false){
				note5displayed = true;
				overCLEAR();
				play.playPaper();
				note5object.SetActive(true);
			}else if(note5displayed==true){
				note5displayed = false;
				overCLEAR();
				play.playPaper();
				note5object.SetActive(false);
        	}
	
	}
	
	/// <summary>
	/// Does nothing unless tape 1 is held. A click while tape 1 is playing stops it. Otherwise it
	/// stops whatever is playing, sets tapenum to 1 and starts tape 1, so switching tapes never
	/// leaves the old one running. clickTAPE2 to clickTAPE5 differ only in their number.
	/// </summary>
	public void clickTAPE1(){
		if(@global.tape1got){
			overCLEAR();
			play.playClick();
			if(play.audioTape.isPlaying && tapenum == 1){
				play.stopTape();
			}else{
				play.stopTape();
				tapenum = 1;
				play.playTape1();
			}
		}
		
	}

	public void clickTAPE2(){
		if(@global.tape2got){
			overCLEAR();
			play.playClick();
			if(play.audioTape.isPlaying && tapenum == 2){
				play.stopTape();
			}else{
				play.stopTape();
				tapenum = 2;
				play.playTape2();
			}
		}

	}

	public void clickTAPE3(){
		if(@global.tape3got){
			overCLEAR();
			play.playClick();
			if(play.audioTape.isPlaying && tapenum == 3){
				play.stopTape();
			}else{
				play.stopTape();
				tapenum = 3;
				play.playTape3();
			}
		}

	}

	public void clickTAPE4(){
		if(@global.tape4got){
			overCLEAR();
			play.playClick();
			if(play.audioTape.isPlaying && tapenum == 4){
				play.stopTape();
			}else{
				play.stopTape();
				tapenum = 4;
				play.playTape4();
			}
		}

	}

	public void clickTAPE5(){
		if(@global.tape5got){
			overCLEAR();
			play.playClick();
			if(play.audioTape.isPlaying && tapenum == 5){
				play.stopTape();
			}else{
				play.stopTape();
				tapenum = 5;
				play.playTape5();
			}
		}

	}

	/// <summary>
	/// Clears the hover text but keeps itemMode, unlike overCLEAR.
	/// </summary>
	public void clearText(){
		@global.description = "";
	}
		
	/// <summary>
	/// Runs through Invoke 0.5 s after OPENINVENTORY, the same length as the slide, to mark the
	/// panel fully open and accept toggles again.
	/// </summary>
	public void opentrue(){
		inventoryopen = true;
		inventoryopening = false;
	}

	/// <summary>
	/// Runs 0.5 s after CLOSEINVENTORY, when the slide ends. It clears both flags and hides
	/// underbutton.
	/// </summary>
	public void openfalse(){
		inventoryopen = false;
		inventoryopening = false;
		underbutton.SetActive(false);
	}

	public void OPENINVENTORY(){
		CHECKIFMUTED();
		underbutton.SetActive(true);
		backbutton.SetActive(false);
		checkVisible();
		
		play.playClick();
		
		iTween.MoveTo(inventoryPanel, new Hashtable { {"y", 0}, {"time", 0.5f}, {"islocal", true} });
		@global.itemActive = 1;
		@global.itemMode = 1;
		
		inventoryopening = true;
		Invoke("opentrue",.5f);
		@global.saveStuff();
	}


	/// <summary>
	/// Also stops any tape and saves state. inventoryopen stays true until openfalse runs after the
	/// slide, so openInventory cannot start a new toggle in between.
	/// </summary>
	public void CLOSEINVENTORY(){
		play.playClick();
		// Moves the panel to local y 1500 over the same 0.5 s used for opening.
		iTween.MoveTo(inventoryPanel, new Hashtable { {"y", 1500}, {"time", 0.5f}, {"islocal", true} });
		inventoryopening = true;
		Invoke("openfalse",.5f);
		play.stopTape();
		@global.saveStuff();
		backbutton.SetActive(true);
	}

	/// <summary>
	/// Toggle entry point that clears the hover text first. It opens the panel when closed and
	/// closes it when open. Calls made while a slide is running match neither branch, so repeated
	/// presses within half a second do nothing.
	/// </summary>
	public void openInventory(){
		clearText();
		if(inventoryopen==false && !inventoryopening){
			OPENINVENTORY();
		}else if(inventoryopen==true && !inventoryopening){
			CLOSEINVENTORY();
		}
	}

	/// <summary>
	/// Leaving fullscreen always drops to a 1280×720 window; entering fullscreen uses the monitor's
	/// current resolution.
	/// </summary>
	public void TOGGLEFULLSCREEN(){

		if(Screen.fullScreen){
			Screen.SetResolution(1280, 720, false);
		}else{
			Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);
		}

	}

	public void checkVisible(){
		
		// totalseconds must be above 1, so a timer at 0 or 1 saves nothing.
		if(timerstuff.totalseconds>1){
			
			@global.totalsecondssaved = timerstuff.guiTime;
			
			ES2.Save(timerstuff.guiTime,"totalsecondssaved");
			print("ES2 SECONDS SAVED = " + @global.totalsecondssaved);
			
		}
		
		CHECKIFMUTED();
		//SET COUNTER TEXTS
        orbTEXT.text = @global.orbsgot.ToString();
        picturesTEXT.text = @global.picturesdone.ToString();
        notesTEXT.text = @global.notesgot.ToString();
        tapesTEXT.text = @global.tapesgot.ToString();
        spheresTEXT.text = @global.spheresgot.ToString();
        crystalsTEXT.text = @global.crystalsgot.ToString();
        bodiesTEXT.text = @global.bodiesgot.ToString();

		//SET KEY VISIBILITY
		if(@global.boxkeygot==true){
			boxkeyitem.SetActive(true);
		}else{
			boxkeyitem.SetActive(false);
		}	

		if(@global.cogkeygot==true){
			cogkeyitem.SetActive(true);
		}else{
			cogkeyitem.SetActive(false);
		}	
		
		if(@global.spannergot==true){
			spanneritem.SetActive(true);
		}else{
			spanneritem.SetActive(false);
		}	
		
		if(@global.pentagongot==true && !@global.pentagoninplace){
			pentagonitem.SetActive(true);
		}else{
			pentagonitem.SetActive(false);
		}	
		
		//SET NOTE VISIBILITY
		if(@global.note1got==true){
			note1item.SetActive(true);
		}else{
			note1item.SetActive(false);
		}	

		if(@global.note2got==true){
			note2item.SetActive(true);
		}else{
			note2item.SetActive(false);
		}	

		if(@global.note3got==true){
			note3item.SetActive(true);
		}else{
			note3item.SetActive(false);
		}	

		if(@global.note4got==true){
			note4item.SetActive(true);
		}else{
			note4item.SetActive(false);
		}	

		if(@global.note5got==true){
			note5item.SetActive(true);
		}else{
			note5item.SetActive(false);
		}	
	
		//SET TAPE VISIBILITY
		if(@global.tape1got==true){
			tape1item.SetActive(true);
		}else{
			tape1item.SetActive(false);
		}	

		if(@global.tape2got==true){
			tape2item.SetActive(true);
		}else{
			tape2item.SetActive(false);
		}	

		if(@global.tape3got==true){
			tape3item.SetActive(true);
		}else{
			tape3item.SetActive(false);
		}	

		if(@global.tape4got==true){
			tape4item.SetActive(true);
		}else{
			tape4item.SetActive(false);
		}	

		if(@global.tape5got==true){
			tape5item.SetActive(true);
		}else{
			tape5item.SetActive(false);
		}	
		
		//SET SPHERE VISIBILITY
		if(@global.sphere1got==true && !@global.sphere1used){
			sphere1item.SetActive(true);
		}else{
			sphere1item.SetActive(false);
		}	

		if(@global.sphere2got==true && !@global.sphere2used){
			sphere2item.SetActive(true);
		}else{
			sphere2item.SetActive(false);
		}	

		if(@global.sphere3got==true && !@global.sphere3used){
			sphere3item.SetActive(true);
		}else{
			sphere3item.SetActive(false);
		}	

		if(@global.sphere4got==true && !@global.sphere4used){
			sphere4item.SetActive(true);
		}else{
			sphere4item.SetActive(false);
		}	

		if(@global.sphere5got==true && !@global.sphere5used){
			sphere5item.SetActive(true);
		}else{
			sphere5item.SetActive(false);
		}	
		
		//SET CRYSTAL VISIBILITY
		if(@global.crystal1got==true && !@global.crystal1used){
			crystal1item.SetActive(true);
		}else{
			crystal1item.SetActive(false);
		}	

		if(@global.crystal2got==true && !@global.crystal2used){
			crystal2item.SetActive(true);
		}else{
			crystal2item.SetActive(false);
		}	

		if(@global.crystal3got==true && !@global.crystal3used){
			crystal3item.SetActive(true);
		}else{
			crystal3item.SetActive(false);
		}	

		if(@global.crystal4got==true && !@global.crystal4used){
			crystal4item.SetActive(true);
		}else{
			crystal4item.SetActive(false);
		}	

		if(@global.crystal5got==true && !@global.crystal5used){
			crystal5item.SetActive(true);
		}else{
			crystal5item.SetActive(false);
		}	
		
	}

	/// <summary>
	/// Looks up components on this object and on the object named Main Camera, then finds the UI
	/// objects by exact scene name. GameObject.Find only returns active objects, so each note image
	/// is found first and hidden afterwards.
	/// </summary>
	public void Main () {

		main = GetComponent<mainstuff>();

	
		@global = GameObject.Find("Main Camera").GetComponent<globalvars>();
		play = gameObject.GetComponent<audiomanager>();
		
		timerstuff = gameObject.GetComponent<timerScript>();
		
		linkurl = "http://www.gamestudio.example";
		
		orbTEXT = GameObject.Find("orbcounter").GetComponent<Text>();
		picturesTEXT = GameObject.Find("picturescounter").GetComponent<Text>();
		notesTEXT = GameObject.Find("notescounter").GetComponent<Text>();
		tapesTEXT = GameObject.Find("tapescounter").GetComponent<Text>();
		spheresTEXT = GameObject.Find("spherescounter").GetComponent<Text>();
		crystalsTEXT = GameObject.Find("crystalscounter").GetComponent<Text>();
		bodiesTEXT = GameObject.Find("bodiescounter").GetComponent<Text>();
		
		tapenum = 0;
		
		backbutton = GameObject.Find("BACKBUTTON");	
		underbutton = GameObject.Find("UNDERBUTTON");
		// The reference is kept after hiding, so OPENINVENTORY can show the button again even
		// though Find could no longer locate it.
		underbutton.SetActive(false);	
	
		// Delays the mute sync by 0.5 s and the hint by 0.1 s through Invoke.
		Invoke("CHECKIFMUTED",.5f);
		Invoke("showINTROTEXT",.1f);
		
		note1object = GameObject.Find("NOTE1Image");
		note1object.SetActive(false);
		
		note2object = GameObject.Find("NOTE2Image");
		note2object.SetActive(false);
		
		note3object = GameObject.Find("NOTE3Image");
		note3object.SetActive(false);
		
		note4object = GameObject.Find("NOTE4Image");
		note4object.SetActive(false);
		
		note5object = GameObject.Find("NOTE5Image");
		note5object.SetActive(false);
		
		if(GameObject.Find("fullscreentext")!=null){
			GameObject.Find("fullscreentext").SetActive(true);
		}
		
		boxkeyitem = GameObject.Find("boxkey1");
		cogkeyitem = GameObject.Find("cogkey1");
		spanneritem = GameObject.Find("spanner1");
		pentagonitem = GameObject.Find("pentagon1");

		note1item = GameObject.Find("note1");
		note2item = GameObject.Find("note2");
		note3item = GameObject.Find("note3");
		note4item = GameObject.Find("note4");
		note5item = GameObject.Find("note5");

		tape1item = GameObject.Find("tape1i");
		tape2item = GameObject.Find("tape2i");
		tape3item = GameObject.Find("tape3i");
		tape4item = GameObject.Find("tape4i");
		tape5item = GameObject.Find("tape5i");
		
		sphere1item = GameObject.Find("sphere1i");
		sphere2item = GameObject.Find("sphere2i");
		sphere3item = GameObject.Find("sphere3i");
		sphere4item = GameObject.Find("sphere4i");
		sphere5item = GameObject.Find("sphere5i");

		crystal1item = GameObject.Find("crystal1i");
		crystal2item = GameObject.Find("crystal2i");
		crystal3item = GameObject.Find("crystal3i");
		crystal4item = GameObject.Find("crystal4i");
		crystal5item = GameObject.Find("crystal5i");
		
	
		// Syncs slot visibility and counters with the current flags as soon as all references are
		// set.
		checkVisible();
	}

	

}
