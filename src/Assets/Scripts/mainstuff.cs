/*
 * Runs a point-and-click scene. Each frame, Update builds a ray from the mouse. When the left
 * button is released while the camera is still and the inventory is shut, it stores the name of
 * the collider that was hit in clicked and passes the click to the camNclicks handler picked by
 * global.CAMPOSITION. The handlers move the camera through cameratools, change CAMPOSITION and
 * puzzle flags on the shared globalvars object, save progress with ES2.Save and play sounds
 * through audiomanager. Main wires up these collaborators and schedules initializeStuff and
 * INITDOORS, which rebuild the scene from saved flags. Timed sequences, such as the shower scare
 * and the ending, chain together through Invoke by method name.
 */
using UnityEngine;

/// <summary>
/// Keeps only scene references and a few one-shot guards of its own. Almost all game state lives on
/// global, which other components share, so flags set here are visible to them as soon as they
/// change.
/// </summary>
[System.Serializable]
public class mainstuff : MonoBehaviour {

//DECLARE VARIABLES
//SCRIPT VARS
public globalvars global;
/// <summary>
/// Main fills these collaborators, and global above: global comes from the Main Camera and the rest
/// from this same GameObject. Update and every handler use them without null checks, so they must
/// be assigned before the first click is handled.
/// </summary>
public audiomanager play;
public cameramovetools cameratools;
public maininventory mainInv;
public timerScript timerstuff;

//DECLARE GAMEOBJECTS
public GameObject backbutton;
/// <summary>
/// Gates every Application.ExternalCall stats submission. Main sets it to true before calling
/// KONGGameplays, so the later calls in GAMEOVERPAGE and GAMEOVERSTUFF are sent as well.
/// </summary>
public bool onKONGREGATE;

//INITIALISE RAY CASTS
public Ray ray;
/// <summary>
/// ray is rebuilt from the mouse position every frame. hit is written only by the raycast made on
/// an accepted click.
/// </summary>
public RaycastHit hit;

//INITIALISE CLICKS AND HOVERS
public object overStuff;
/// <summary>
/// Holds the name of the collider under the mouse at the last accepted click, or null when nothing
/// was hit. Handlers cast it to string, and a null cast stays null, so no handler branch matches a
/// click on empty space.
/// </summary>
public object clicked;
public bool overActive;
public GameObject overTEXT;
public GameObject overTEXTUNDER;

//PARTICLE OBJECTS
public ParticleSystem batcellarEmitter;
/// <summary>
/// batcellarEmitter is played by showCellarbats after the cellar door opens; finalparticleEmitter
/// is played by playFINALEVENTS.
/// </summary>
public ParticleSystem finalparticleEmitter;

//LIGHTS
public GameObject Spotlight;

//GLOBAL VARS FOR GAME
public bool titleloaded;

//GAMEOVER STUFFS
public GameObject ghostdude;
/// <summary>
/// Main finds these objects by name while they are still active; the game-over sequence later turns
/// them on or off. gameoverclicked makes GAMEOVERSTUFF act only once.
/// </summary>
public GameObject gamepanel;
public GameObject timertextoff;
public bool gameoverclicked;


/// <summary>
/// Calls the host page's kongregate.stats.submit function with the stat name Timetocomplete and the
/// value of global.totalsecondssaved. GAMEOVERPAGE is the only caller, and only when onKONGREGATE
/// is set.
/// </summary>
public virtual  void  KONGTimetocomplete (){ 
	Application.ExternalCall("kongregate.stats.submit","Timetocomplete",global.totalsecondssaved);
}

/// <summary>
/// Submits 1 for Gamecompleted; GAMEOVERSTUFF uses it when any of the collection thresholds is
/// missed.
/// </summary>
public virtual  void  KONGGamecompleted (){ 
	Application.ExternalCall("kongregate.stats.submit","Gamecompleted",1);
}

/// <summary>
/// Submits 1 for Gamecompletedfully; GAMEOVERSTUFF uses it instead of KONGGamecompleted when every
/// collection threshold is met.
/// </summary>
public virtual  void  KONGGamecompletedfully (){ 
	Application.ExternalCall("kongregate.stats.submit","Gamecompletedfully",1);
}

// increment "gameplays" (number of times the game has been started)
public virtual  void  KONGGameplays (){ 
	Application.ExternalCall("kongregate.stats.submit","Gameplays",1);
}

/// <summary>
/// Draws the current CAMPOSITION in the top-left corner only while global.TESTING is on, matching
/// the number-key camera jumps in Update.
/// </summary>
public virtual  void  OnGUI (){

    if (global.TESTING)
    {
        GUI.Label (new Rect (10,10,200,20), "CAMPOSITION = " + global.CAMPOSITION );
    }
}



/// <summary>
/// Rebuilds the scene from flags restored into global, so a resumed game looks as it was left; Main
/// schedules it 0.5 s after start. The pentagon renderer is switched either way, while the other
/// objects here are only ever moved or hidden.
/// </summary>
public virtual  void  initializeStuff (){

    if (global.pentagoninplace)
    {
     GameObject.Find ("pentagonstonerender").renderer.enabled = true; 
    }
    else
    {
     GameObject.Find ("pentagonstonerender").renderer.enabled = false;   
    }
    
    // Repeats the relative shelf move that playFINALEVENTS makes (2.5 along local z) with a time
    // of 0, so the shelves appear already shifted instead of sliding again.
    if (global.finalbuttonpressed)
    {
     iTween.MoveBy(GameObject.Find("shelves3"),iTween.Hash
                   ("z", 2.5f , "islocal",true,"time", 0,"easetype",iTween.EaseType.linear));
          }
          
    print ("UPSTAIRS = " + global.door2upstairsopened);
    
   // Restores the upstairs door to the same local y of -90 that cam4clicks animates to, with a
   // time of 0 so it jumps straight there.
   if (global.door2upstairsopened)
   {
     iTween.RotateTo(GameObject.Find("doorupstairs"),iTween.Hash
                  ("y", -90 , "islocal",true, "time", 0,"easetype",iTween.EaseType.linear));
  }
  
  print ("DINING ROOM DOOR = " + global.door2diningroomopened);
  // Turns the dining-room door to -100, the angle cam6clicks uses, but over 3 s, so on load the
  // door visibly swings into place.
  if (global.door2diningroomopened)
   {
     iTween.RotateTo(GameObject.Find("door2diningroom"),iTween.Hash
                  ("y", -100 , "islocal",true,"time", 3,"easetype",iTween.EaseType.linear));
  }
  
  print ("CELLAR DOOR = " + global.door2cellaropened);
  // Restores the cellar door from its saved flag, turning it to local y 100 over 1 s.
  if (global.door2cellaropened)
   {
     iTween.RotateTo(GameObject.Find("doorcellar"),iTween.Hash
                  ("y", 100 , "islocal",true,"time", 1,"easetype",iTween.EaseType.linear));
  }
 
 //hide objects if not placed
   if (!global.sphere1placed) {GameObject.Find("sphere1final").renderer.enabled = false;  }
   // Each socket's final object is hidden only when its placed flag is false. The matching
   // branches in cam17clicks, cam18clicks and cam19clicks turn the renderer back on when an item
   // is placed, so the two sides must keep the same object names.
   if (!global.sphere2placed) {GameObject.Find("sphere2final").renderer.enabled = false;}
   if (!global.sphere3placed) {GameObject.Find("sphere3final").renderer.enabled = false;}
   if (!global.sphere4placed) {GameObject.Find("sphere4final").renderer.enabled = false;}
   if (!global.sphere5placed) {GameObject.Find("sphere5final").renderer.enabled = false;}

   // The crystals follow the same rule; all five of their sockets are handled in cam18clicks.
   if (!global.crystal1placed) {GameObject.Find("crystal1final").renderer.enabled = false;}
   if (!global.crystal2placed) {GameObject.Find("crystal2final").renderer.enabled = false;}
   if (!global.crystal3placed) {GameObject.Find("crystal3final").renderer.enabled = false;}
   if (!global.crystal4placed) {GameObject.Find("crystal4final").renderer.enabled = false;}
   if (!global.crystal5placed) {GameObject.Find("crystal5final").renderer.enabled = false;}
    //END OF FUNCTION
}



/// <summary>
/// Runs every frame. With global.TESTING on, keys 1 to 8 jump straight to a fixed camera: for
/// example, 4 moves to CAM17, sets CAMPOSITION to 17 and shows the back button. In testing, space
/// calls resetAllVars; with TESTING off, space opens the inventory instead. After that the mouse
/// ray is rebuilt and a qualifying click is routed to the handler for the current position.
/// </summary>
public virtual  void  Update (){


    //START OF DEBUG
    if (global.TESTING)
    {
        //Debug your script - can remove in released version
           if (Input.GetKeyDown("1"))  {global.CAMPOSITION = 8;     cameratools.Movetotarget("CAM8",global.camspeed);      resetText ();}
      else if (Input.GetKeyDown("2"))  {global.CAMPOSITION = 12;    cameratools.Movetotarget("CAM12",global.camspeed);     resetText ();}
      else if (Input.GetKeyDown("3"))  {global.CAMPOSITION = 30;    cameratools.Movetotarget("CAM30",global.camspeed);     resetText ();    resetText ();}
      else if (Input.GetKeyDown("4"))  {global.CAMPOSITION = 17;    cameratools.Movetotarget("CAM17",global.camspeed);     resetText ();    resetText ();    backbutton.SetActive(true);}
      else if (Input.GetKeyDown("5"))  {global.CAMPOSITION = 5 ;    cameratools.Movetotarget("CAM5",global.camspeed);      resetText ();    resetText();}
      else if (Input.GetKeyDown("6"))  {global.CAMPOSITION = 1;     cameratools.Movetotarget("CAM1",global.camspeed);      resetText();    resetText ();}
      else if (Input.GetKeyDown("7"))  {global.CAMPOSITION = 32;    cameratools.Movetotarget("CAM32",global.camspeed);     resetText();    resetText ();}
      else if (Input.GetKeyDown("8"))  {global.CAMPOSITION = 22;    cameratools.Movetotarget("CAM22",global.camspeed);     resetText();    resetText ();}
      //reset for testing purposes
      else if (Input.GetKeyDown ("space")) {global.resetAllVars();  print ("ALL VARS RESET!!!!!!!!!!!!!"); }
 
    
    }
    //END OF DEBUG
    //OPEN INVENTORY SINGLE BUTTON PRESS
     if ((Input.GetKeyDown ("space"))&&(!global.TESTING)) {mainInv.openInventory ();}
    
    //raycast stuffs
    ray = Camera.main.ScreenPointToRay (Input.mousePosition);
 
    // Clicks count only on release of the left button, while no camera move is running and the
    // inventory is closed. cam9clicks sets cameramoving itself so that Update ignores clicks
    // during the bat sequence.
    if ((Input.GetMouseButtonUp(0))&&(!cameratools.cameramoving)&&(!mainInv.inventoryopen))
    {
        // Cleared first so that a click on empty space leaves clicked null instead of the previous
        // target's name.
        clicked = null;
        if(Physics.Raycast(ray,out hit))
        {
            Debug.Log(hit.collider.name);
            // Only the collider's name is kept, so handlers identify targets purely by GameObject
            // name. Renaming a collider in the scene disconnects its branch without any error.
            clicked = hit.collider.name;
        }
        

        // The inventory button works at every camera position. The position handler below still
        // runs for the same click, but none of the handlers compare against this name.
        if (((string)clicked == "inventorybutton")&&(!mainInv.inventoryopen))
        {
            mainInv.openInventory();

        }

    
        // Dispatch on CAMPOSITION. Values with no branch fall through, so clicks are ignored
        // there: for example, -1 set by SCARETHESHITOUTOFEM, or 37 set during the shower scare.
        if (global.CAMPOSITION == 0)
        {
            cam0clicks();
        }

        else if (global.CAMPOSITION == 1)
        {
            cam1clicks();
        }

        else if (global.CAMPOSITION == 2)
        {
            cam2clicks();
        }

        else if (global.CAMPOSITION == 3)
        {
                cam3clicks();
        }

        else if (global.CAMPOSITION == 4)
        {
            cam4clicks();
        }

       else if (global.CAMPOSITION == 5)
           {
               cam5clicks();
        }

        else if (global.CAMPOSITION == 6)
           {
               cam6clicks();
        }

        else if (global.CAMPOSITION == 7)
           {
               cam7clicks();
        }

        else if (global.CAMPOSITION == 8)
           {
               cam8clicks();
        }

        else if (global.CAMPOSITION == 9)
           {
               cam9clicks();
        }

        else if (global.CAMPOSITION == 10)
           {
               cam10clicks();
        }
      else if (global.CAMPOSITION == 11)
           {
               cam11clicks();
        }
     else if (global.CAMPOSITION == 12)
           {
               cam12clicks();
        }
     else if (global.CAMPOSITION == 13)
           {
               cam13clicks();
        }
     else if (global.CAMPOSITION == 14)
           {
               cam14clicks();
        }
     else if (global.CAMPOSITION == 15)
           {
               cam15clicks();
        }
     else if (global.CAMPOSITION == 16)
           {
               cam16clicks();
        }
     else if (global.CAMPOSITION == 17)
           {
               cam17clicks();
        }
     else if (global.CAMPOSITION == 18)
           {
               cam18clicks();
        }
     else if (global.CAMPOSITION == 19)
           {
               cam19clicks();
        }
     else if (global.CAMPOSITION == 20)
           {
               cam20clicks();
        }
     else if (global.CAMPOSITION == 21)
           {
               cam21clicks();
        }
     else if (global.CAMPOSITION == 22)
           {
               cam22clicks();
        }
     else if (global.CAMPOSITION == 23)
           {
               cam23clicks();
        } 
     else if (global.CAMPOSITION == 24)
           {
               cam24clicks();
        } 
     else if (global.CAMPOSITION == 25)
           {
               cam25clicks();
        } 
     else if (global.CAMPOSITION == 26)
           {
               cam26clicks();
        } 
     else if (global.CAMPOSITION == 27)
           {
               cam27clicks();
        } 
     else if (global.CAMPOSITION == 28)
           {
               cam28clicks();
        } 
     else if (global.CAMPOSITION == 29)
           {
               cam29clicks();
        } 
     else if (global.CAMPOSITION == 30)
           {
               cam30clicks();
        }
     else if (global.CAMPOSITION == 31)
           {
               cam31clicks();
        }
     else if (global.CAMPOSITION == 32)
           {
               cam32clicks();
        }
     else if (global.CAMPOSITION == 33)
           {
               cam33clicks();
        }
     else if (global.CAMPOSITION == 34)
           {
               cam34clicks();
        }
     else if (global.CAMPOSITION == 35)
           {
               cam35clicks();
        }
      else if (global.CAMPOSITION == 36)
           {
               cam36clicks();
        }                                       
    }
}

/// <summary>
/// Each handler repeats Update's CAMPOSITION test, so calling one from anywhere else does nothing
/// unless the camera position matches.
/// </summary>
public virtual  void  cam0clicks (){

     if ((global.CAMPOSITION == 0 && (string)clicked == "enterhouse"))
           {
                cameratools.Movetotarget("CAM1",global.camspeed * 2);
                global.CAMPOSITION = 1;
                // Entering the house is the only place in this class that saves CAMPOSITION
                // through ES2. This move also uses twice the normal camera speed.
                ES2.Save (1, "CAMPOSITION");
                resetText ();
                // Swings the front door to local y -120 over 1 s while the camera moves in, then
                // plays the creak and switches the music loop.
                iTween.RotateTo(GameObject.Find("doorentrance"),iTween.Hash
                   ("y", -120 , "islocal",true,"time", 1,"easetype",iTween.EaseType.linear));
                play.playCreakdoor1 ();
                play.playMusicloop2 ();
                // Shows the tape-recorder message through global.itemCollected for
                // global.messagelength.
                global.itemCollected ("Old tape recorder acquired - Collect tapes to play!" ,global.messagelength);
    
           }
}


public virtual  void  cam1clicks (){

     if (global.CAMPOSITION == 1)
     {
          if ((string)clicked == "topofstairs")
      {
              // The two-stage move passes through CAMsteps to CAM3. CAMPOSITION is not assigned
              // here; the final argument, 3, matches the destination number, as in the other
              // two-stage moves.
              cameratools.movevia2cameras("CAMsteps",1,"CAM3",1,1,3);
              resetText ();
      }

     else if ((string)clicked == "understairs")
      {
              cameratools.Movetotarget("CAM2",global.camspeed);
              global.CAMPOSITION = 2;
              resetText ();
              global.spotlightFlicker(2);
      }
      else if ((string)clicked == "move2cam6")
      {
              cameratools.Movetotarget("CAM6",global.camspeed);
              global.CAMPOSITION = 6;
              resetText ();
      }

      else if ((string)clicked == "move2cam7")
      {
              cameratools.Movetotarget("CAM7",global.camspeed);
              global.CAMPOSITION = 7;
              resetText ();
      }
     }

}

public virtual  void  cam2clicks (){


    // Position 2 offers two ways back to CAM1 and, once the door is open, a way on to CAM8.
    if (global.CAMPOSITION == 2)
    {
      if ((string)clicked == "understairsback")
      {
              cameratools.Movetotarget("CAM1",global.camspeed);
              global.CAMPOSITION = 1;
              resetText ();
      }
      else if ((string)clicked == "BACKBUTTON")
      {
              cameratools.Movetotarget("CAM1",global.camspeed);
              global.CAMPOSITION = 1;
              resetText ();
      }
      else if (((string)clicked == "move2cam8")&&(global.doorunderstairsopened))
      {
              // CAM8 is reachable only after the switch puzzle has opened the under-stairs door.
              cameratools.Movetotarget("CAM8",global.camspeed);
              global.CAMPOSITION = 8;
              resetText ();
      }
    // While the door is shut, every click at this position also goes to checkuSwitches, which
    // ignores any name other than switchu1 to switchu8. Once the door opens, the switches stop
    // responding.
    if (!global.doorunderstairsopened)
    {
        checkuSwitches ();
    }

    }





}

public virtual  void  cam3clicks (){

     if (global.CAMPOSITION == 3)
     {
          if ((string)clicked == "backdownstairs")
      {
              // Both cam3 exits go back down through CAMsteps2 and end at CAM1, the final
              // argument.
              cameratools.movevia2cameras("CAMsteps2",1,"CAM1",1,1,1);
              resetText();
      }
        else if ((string)clicked == "BACKBUTTON")
      {
              cameratools.movevia2cameras("CAMsteps2",1,"CAM1",1,1,1);
              resetText();
      }
      else if ((string)clicked == "move2cam4")
      {
              cameratools.Movetotarget("CAM4",global.camspeed);
              global.CAMPOSITION = 4;
              resetText ();
      }
     }
}

/// <summary>
/// Position 4 has a close-up, CAM4under, that keeps CAMPOSITION at 4 and sets global.CLOSEUP. The
/// CLOSEUP tests give each name two meanings. For example, tablelanding enters the close-up when
/// CLOSEUP is false and leaves it when true. In the close-up, BACKBUTTON returns to CAM4 instead of
/// going to CAM3. The else-if order matters, because the CLOSEUP-false branches are tested first.
/// </summary>
public virtual  void  cam4clicks (){


     if (global.CAMPOSITION == 4)
     {
      
          

          if (((string)clicked == "cam4back23")&&(global.CLOSEUP == false))
          {
              cameratools.Movetotarget("CAM3",global.camspeed);
              global.CAMPOSITION = 3;
              resetText ();
          }

           else if (((string)clicked == "BACKBUTTON")&&(global.CLOSEUP == false))
          {
              cameratools.Movetotarget("CAM3",global.camspeed);
              global.CAMPOSITION = 3;
              resetText ();
          }

          else if (((string)clicked == "move2cam5")&&(global.CLOSEUP == false))
          {
              cameratools.Movetotarget("CAM5",global.camspeed);
              global.CAMPOSITION = 5;
              resetText();
              //check to see if door 2 upstairs has opened
              if (!global.door2upstairsopened)
              {
                    // The upstairs door opens the first time the player reaches CAM5. The flag is
                    // saved so initializeStuff can restore it, and later visits skip the
                    // animation.
                    global.door2upstairsopened = true;
                    ES2.Save(true,"door2upstairsopened");
                    iTween.RotateTo(GameObject.Find("doorupstairs"),iTween.Hash
                        ("y", -90 , "islocal",true,"time", 4,"easetype",iTween.EaseType.linear));
                        play.playCreakdoor2 ();
              }
          }
          else if (((string)clicked == "tablelanding")&&(global.CLOSEUP == false))
          {
                    global.CLOSEUP = true;
                    cameratools.Movetotarget("CAM4under",global.camspeed);
                    resetText();
          }
           else if (((string)clicked == "tablelanding")&&(global.CLOSEUP))
          {
                    global.CLOSEUP = false;
                    cameratools.Movetotarget("CAM4",global.camspeed);
                    resetText();
          }
           else if (((string)clicked == "BACKBUTTON")&&(global.CLOSEUP))
          {
                    global.CLOSEUP = false;
                    cameratools.Movetotarget("CAM4",global.camspeed);
                    resetText();
          }





     }

}

/// <summary>
/// Position 5 links back to CAM4 and on to CAM24, the upstairs hub.
/// </summary>
public virtual  void  cam5clicks (){

     if (global.CAMPOSITION == 5)
     {
          if ((string)clicked == "cam5back24")
          {
              cameratools.Movetotarget("CAM4",global.camspeed);
              global.CAMPOSITION = 4;
              resetText ();
          }
           else if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM4",global.camspeed);
              global.CAMPOSITION = 4;
              resetText ();
          }

          else if ((string)clicked == "cam5move224")
          {
              cameratools.Movetotarget("CAM24",global.camspeed);
              global.CAMPOSITION = 24;
              resetText ();
              // The back button is shown explicitly when CAM24 is entered.
              backbutton.SetActive(true);
          }




     }




}

/// <summary>
/// Position 6 leads to the dining room once its cog lock has been opened.
/// </summary>
public virtual  void  cam6clicks (){


     if (global.CAMPOSITION == 6)
     {
         if ((string)clicked == "BACKBUTTON")
         {        
                   cameratools.Movetotarget("CAM1",global.camspeed);
                   global.CAMPOSITION = 1;
                   resetText ();
         }

         else if (((string)clicked == "coglock1")&&(global.itemActive == 4)&&(!global.door2diningroomopened))
         {

                   // coglock1 reacts only when global.itemActive is 4 and the door is still shut.
                   // The door flag is saved, and itemActive is set back to 1 afterwards, as every
                   // other item use in this class does.
                   global.door2diningroomopened = true;
                   ES2.Save(true,"door2diningroomopened");
                   iTween.RotateTo(GameObject.Find("door2diningroom"),iTween.Hash
                   ("y", -100 , "islocal",true,"time",1,"easetype",iTween.EaseType.linear));
                   play.playCreakdoor1 ();
                   global.itemActive = 1;
          }

           else if (((string)clicked == "cam6move212")&&(global.door2diningroomopened))
         {
                   // CAM12, the dining-room side, is reachable only once the door above has been
                   // opened.
                   cameratools.Movetotarget("CAM12",global.camspeed);
                   global.CAMPOSITION = 12;
                   resetText ();
          }




     }


}

public virtual  void  cam7clicks (){

     if (global.CAMPOSITION == 7)
     {
          if ((string)clicked == "cam7move23")
          {
                // cam7move23 uses the same two-stage stair move, through CAMsteps to CAM3, as
                // topofstairs in cam1clicks.
                cameratools.movevia2cameras("CAMsteps",1,"CAM3",1,1,3);
                resetText();
          }
          else if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM1",global.camspeed);
              global.CAMPOSITION = 1;
              resetText ();
          }


     }

}

/// <summary>
/// Position 8 fans out to CAM9, CAM10 and CAM11; BACKBUTTON returns to CAM2.
/// </summary>
public virtual  void  cam8clicks (){

     if (global.CAMPOSITION == 8)
     {
          if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM2",global.camspeed);
              global.CAMPOSITION = 2;
              resetText ();
          }
          else if ((string)clicked == "cam8move29")
          {
              cameratools.Movetotarget("CAM9",global.camspeed);
              global.CAMPOSITION = 9;
              resetText ();
            }
          else if ((string)clicked == "cam8move210")
          {
              cameratools.Movetotarget("CAM10",global.camspeed);
              global.CAMPOSITION = 10;
              resetText ();
          }
          else if ((string)clicked == "cam8move211")
          {
              cameratools.Movetotarget("CAM11",global.camspeed);
              global.CAMPOSITION = 11;
              resetText ();
          }
         else if ((string)clicked == "door")
          {
              // Both cam8move211 and the collider named door lead to CAM11.
              cameratools.Movetotarget("CAM11",global.camspeed);
              global.CAMPOSITION = 11;
              resetText ();
          }






     }



}

public virtual  void  cam9clicks (){



     if (global.CAMPOSITION == 9)
     {

          if ((string)clicked == "cam9back28")
          {
              cameratools.Movetotarget("CAM8",global.camspeed);
              global.CAMPOSITION = 8;
              resetText ();
          }
          else if ((string)clicked == "BACKBUTTON")
          {
              // Both BACKBUTTON and cam8move29 lead to CAM10 from here; cam9back28 is the way back
              // to CAM8.
              cameratools.Movetotarget("CAM10",global.camspeed);
              global.CAMPOSITION = 10;
              resetText ();
          }
           else if ((string)clicked == "cam8move29")
          {
              cameratools.Movetotarget("CAM10",global.camspeed);
              global.CAMPOSITION = 10;
              resetText ();
          }
          else if (((string)clicked == "cam9move217")&&(global.door2cellaropened))
          {
                   // Going down to the cellar needs the cellar door open. The two-stage move
                   // through CAMcellardown ends at CAM17 (the final argument), then the spotlight
                   // flickers and the back button is shown.
                   cameratools.movevia2cameras("CAMcellardown",1,"CAM17",2,1,17);
                   resetText ();
                   global.spotlightFlicker(3);
                   backbutton.SetActive(true);
              
          }

          else if (((string)clicked == "coglock2")&&(!global.door2cellaropened)&&(global.itemActive == 4))
          {
                   // Item 4, the same one coglock1 takes, opens the cellar door. Setting
                   // cameramoving makes Update ignore clicks. showCellarbats runs 1 s later
                   // through Invoke, which finds the method by its name string, so renaming the
                   // method breaks the call without a compile error.
                   global.door2cellaropened = true;
                   ES2.Save(true,"door2cellaropened");
                   iTween.RotateTo(GameObject.Find("doorcellar"),iTween.Hash
                   ("y", 110 , "islocal",true,"time",1,"easetype",iTween.EaseType.linear));
                   play.playCreakdoor1 ();
                   global.itemActive = 1;
                   cameratools.cameramoving = true;
                   Invoke("showCellarbats",1);
          }







     }

}

/// <summary>
/// Like position 4, position 10 has a close-up, CAM10under, marked by CLOSEUP. The first entry
/// sends moveRat to ratty, ratty2 and ratty3, guarded by ratundertable. cam10back28 goes to CAM8
/// outside the close-up but back to CAM10 inside it. BACKBUTTON always clears CLOSEUP and goes to
/// CAM8.
/// </summary>
public virtual  void  cam10clicks (){


     if (global.CAMPOSITION == 10)
     {
          if (((string)clicked == "cam10back28")&&(global.CLOSEUP == false))
          {
              cameratools.Movetotarget("CAM8",global.camspeed);
              global.CAMPOSITION = 8;
              resetText ();
          }
          else if (((string)clicked == "cam10move210under")&&(global.CLOSEUP == false))
          {
              global.CLOSEUP = true;
              cameratools.Movetotarget("CAM10under",global.camspeed);
              resetText();
              if (!global.ratundertable)
              {
                      global.ratundertable = true;
                      GameObject.Find("ratty").GetComponent<ratmove>().SendMessage("moveRat");
                      GameObject.Find("ratty2").GetComponent<ratmove>().SendMessage("moveRat");
                      GameObject.Find("ratty3").GetComponent<ratmove>().SendMessage("moveRat");
              }
          }
          else if (((string)clicked == "cam10back28")&&(global.CLOSEUP))
          {

              global.CLOSEUP = false;
              cameratools.Movetotarget("CAM10",global.camspeed);
              resetText ();
          }

          else if ((string)clicked == "cam11move210")
          {
              cameratools.Movetotarget("CAM11",global.camspeed);
              global.CAMPOSITION = 11;
              resetText ();
          }
          else if (((string)clicked == "cam10move29")&&(global.CLOSEUP == false))
          {
              cameratools.Movetotarget("CAM9",global.camspeed);
              global.CAMPOSITION = 9;
              resetText ();
            }
             else if ((string)clicked == "BACKBUTTON")
          {
              global.CLOSEUP = false;
              cameratools.Movetotarget("CAM8",global.camspeed);
              global.CAMPOSITION = 8;
              resetText ();
          }



     }


}

/// <summary>
/// Position 11 links only back to CAM8, by name or by BACKBUTTON, and across to CAM10.
/// </summary>
public virtual  void  cam11clicks (){

     if (global.CAMPOSITION == 11)
     {
          if ((string)clicked == "cam11back28")
          {
              cameratools.Movetotarget("CAM8",global.camspeed);
              global.CAMPOSITION = 8;
              resetText ();
          }
          else if ((string)clicked == "cam11move210")
          {
              cameratools.Movetotarget("CAM10",global.camspeed);
              global.CAMPOSITION = 10;
              resetText ();
          }
           else if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM8",global.camspeed);
              global.CAMPOSITION = 8;
              resetText ();
          }



     }




}

/// <summary>
/// From the dining room, three names lead to CAM15: cam13move215, shelves1 and cam15move216.
/// </summary>
public virtual  void  cam12clicks (){

     if (global.CAMPOSITION == 12)
     {
          if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM1",global.camspeed);
              global.CAMPOSITION = 1;
              resetText ();
          }
          else if ((string)clicked == "cam12move213")
          {
              cameratools.Movetotarget("CAM13",global.camspeed);
              global.CAMPOSITION = 13;
              resetText ();
          }
          else if ((string)clicked == "cam12move214")
          {
              cameratools.Movetotarget("CAM14",global.camspeed);
              global.CAMPOSITION = 14;
              resetText ();
          }

          else if ((string)clicked == "cam13move215")
          {
              cameratools.Movetotarget("CAM15",global.camspeed);
              global.CAMPOSITION = 15;
              resetText ();
          }
          else if ((string)clicked == "shelves1")
          {
              cameratools.Movetotarget("CAM15",global.camspeed);
              global.CAMPOSITION = 15;
              resetText ();
          }

          else if ((string)clicked == "cam15move216")
          {
              cameratools.Movetotarget("CAM15",global.camspeed);
              global.CAMPOSITION = 15;
              resetText ();
          }


     }

}

/// <summary>
/// Position 13 links to CAM12, CAM14 and CAM15, and holds the movable fireplace.
/// </summary>
public virtual  void  cam13clicks (){

     if (global.CAMPOSITION == 13)
     {

          if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM12",global.camspeed);
              global.CAMPOSITION = 12;
              resetText ();
          }
          else if ((string)clicked == "cam13move214")
          {
              cameratools.Movetotarget("CAM14",global.camspeed);
              global.CAMPOSITION = 14;
              resetText ();
          }

          else if ((string)clicked == "cam13move215")
          {
              cameratools.Movetotarget("CAM15",global.camspeed);
              global.CAMPOSITION = 15;
              resetText ();
          }
          else if (((string)clicked == "fireplace3d")&&(!global.firemoved))
          {
              // The fireplace slides 1.2 along local z over 4 s. It runs once, guarded by
              // firemoved.
              global.firemoved = true;
              iTween.MoveBy(GameObject.Find("fireplace3d"),iTween.Hash
                   ("z",1.2f, "time", 4,"islocal",true));
              play.playOpenfridge ();
              resetText();
          }






     }




}

/// <summary>
/// cam14move213 and cam12move214 both lead to CAM13 from here; cam14back212 returns to CAM12.
/// </summary>
public virtual  void  cam14clicks (){

     if (global.CAMPOSITION == 14)
     {
          if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM13",global.camspeed);
              global.CAMPOSITION = 13;
              resetText ();
          }
          else if ((string)clicked == "cam14move213")
          {
              cameratools.Movetotarget("CAM13",global.camspeed);
              global.CAMPOSITION = 13;
              resetText ();
          }

          else if ((string)clicked == "cam12move214")
          {
              cameratools.Movetotarget("CAM13",global.camspeed);
              global.CAMPOSITION = 13;
              resetText ();
          }
          else if ((string)clicked == "cam14back212")
          {
              cameratools.Movetotarget("CAM12",global.camspeed);
              global.CAMPOSITION = 12;
              resetText ();
          }








     }



}

public virtual  void  cam15clicks (){


     if (global.CAMPOSITION == 15)
     {
          if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM12",global.camspeed);
              global.CAMPOSITION = 12;
              resetText ();
          }
          else if (((string)clicked == "cam15move216")&&(global.diningsecretfound))
          {
              // CAM16 opens only once global.diningsecretfound is true; nothing in this class sets
              // that flag.
              cameratools.Movetotarget("CAM16",global.camspeed);
              global.CAMPOSITION = 16;
              resetText ();
          }

            else if ((string)clicked == "cam13move215")
          {
              cameratools.Movetotarget("CAM13",global.camspeed);
              global.CAMPOSITION = 13;
              resetText ();
          }








     }
}

/// <summary>
/// A dead end whose only exit is BACKBUTTON to CAM15.
/// </summary>
public virtual  void  cam16clicks (){

     if (global.CAMPOSITION == 16)
     {
          if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM15",global.camspeed);
              global.CAMPOSITION = 15;
              resetText ();
          }








     }
}

/// <summary>
/// Invoked 2 s after the first climb out of the cellar. It sends moveGhost to ghost6's
/// ghost1moveupwards component, which is found by name, so ghost6 must be active at that time.
/// </summary>
public virtual  void  ghost6kitchen (){
        GameObject.Find("ghost6").GetComponent<ghost1moveupwards>().SendMessage("moveGhost");
}

public virtual  void  cam17clicks (){

     if (global.CAMPOSITION == 17)
     {
          // Leaving the cellar by either name takes the two-stage move through CAMcellarup to
          // CAM9, and triggers ghost6kitchen once, guarded by ghost6moved.
          if ((string)clicked == "cam17back29")
          {
              cameratools.movevia2cameras("CAMcellarup",1,"CAM9",1,1,9);
              resetText ();
              if (!global.ghost6moved)
              {
                global.ghost6moved = true;
                Invoke("ghost6kitchen",2);
                }

          }

           else if ((string)clicked == "BACKBUTTON")
          {
              cameratools.movevia2cameras("CAMcellarup",1,"CAM9",1,1,9);
              resetText ();
              if (!global.ghost6moved)
              {
                global.ghost6moved = true;
                Invoke("ghost6kitchen",2);
                }

          }


          else if ((string)clicked == "cam17move218")
          {
              cameratools.Movetotarget("CAM18",global.camspeed);
              global.CAMPOSITION = 18;
              resetText ();
          }
          else if ((string)clicked == "cam17move219")
          {
              cameratools.Movetotarget("CAM19",global.camspeed);
              global.CAMPOSITION = 19;
              resetText ();
          }
          else if ((string)clicked == "cam17move220")
          {
              cameratools.Movetotarget("CAM20",global.camspeed);
              global.CAMPOSITION = 20;
              resetText ();
          }
          else if (((string)clicked == "sphere1button")&&(!global.sphere1placed)&&((global.itemActive >= 16)&&(global.itemActive <= 20)))
          {
                 // Any sphere item (itemActive from 16 to 20) fits any sphere socket.
                 // checkSPHERESANDCRYSTALS must run before the placed flag is set, because it
                 // reads itemActive to find which item was used and then resets it to 1. Example:
                 // holding item 18 and clicking sphere1button marks sphere3used and sphere1placed.
                 checkSPHERESANDCRYSTALS ();
                 global.sphere1placed = true;
                 ES2.Save(true,"sphere1placed");
                 GameObject.Find("sphere1final").renderer.enabled = true; 
                 resetText();
                 play.playSpheredrop();
           }
          else if (((string)clicked == "sphere2button")&&(!global.sphere2placed)&&((global.itemActive >= 16)&&(global.itemActive <= 20)))
          {
                 checkSPHERESANDCRYSTALS ();
                 global.sphere2placed = true;
                 ES2.Save(true,"sphere2placed");
                 GameObject.Find("sphere2final").renderer.enabled = true;
                 resetText();
                 play.playSpheredrop();
           }
          else if (((string)clicked == "sphere3button")&&(!global.sphere3placed)&&((global.itemActive >= 16)&&(global.itemActive <= 20)))
          {
                 checkSPHERESANDCRYSTALS ();
                 global.sphere3placed = true;
                 ES2.Save(true,"sphere3placed");
                 GameObject.Find("sphere3final").renderer.enabled = true;
                 resetText();
                 play.playSpheredrop();
           }
     }




}

/// <summary>
/// Position 18 holds the pentagon slot, all five crystal sockets and the final button. Once the
/// ending has run, it also opens the way to CAM21.
/// </summary>
public virtual  void  cam18clicks (){


     if (global.CAMPOSITION == 18)
     {

          if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM17",global.camspeed);
              global.CAMPOSITION = 17;
              resetText ();
          }

          else if (((string)clicked == "cam20move221")&&(global.finalbuttonpressed))
          {
              cameratools.Movetotarget("CAM21",global.camspeed);
              global.CAMPOSITION = 21;
              resetText ();
          }

          else if (((string)clicked == "finalbutton")&&(global.pentagoninplace))
          {

                  // With the pentagon already placed, finalbutton always goes to playFINALEVENTS.
                  // That method does nothing unless at least five spheres and five crystals have
                  // been used.
                  resetText();
                  playFINALEVENTS ();

          }
          
                else if (((string)clicked == "finalbutton")&&(global.pentagoninplace == false)&&(global.itemActive == 6))
          {
                  // The first finalbutton click needs item 6 and only places the pentagon, saving
                  // the flag. A second click is needed to start the ending.
                  global.pentagoninplace = true;
                  ES2.Save(true,"pentagoninplace");
                  play.playSpheredrop();
                  global.itemActive = 1;
                  GameObject.Find("pentagonstonerender").renderer.enabled = true;
                  resetText();

          }
          
          

          else if (((string)clicked == "crystal1button")&&(!global.crystal1placed)&&((global.itemActive >= 21)&&(global.itemActive <= 25)))
          {
                 // Crystal items are 21 to 25 and follow the same order as the spheres:
                 // checkSPHERESANDCRYSTALS first, then the placed flag.
                 checkSPHERESANDCRYSTALS ();
                 global.crystal1placed = true;
                 ES2.Save(true,"crystal1placed");
                 GameObject.Find("crystal1final").renderer.enabled = true;
                 resetText();
                 play.playSpheredrop();
           }
           
           
           else if (((string)clicked == "crystal2button")&&(!global.crystal2placed)&&((global.itemActive >= 21)&&(global.itemActive <= 25)))
          {
                 checkSPHERESANDCRYSTALS ();
                 global.crystal2placed = true;
                 ES2.Save(true,"crystal2placed");
                 GameObject.Find("crystal2final").renderer.enabled = true;
                 resetText();
                 play.playSpheredrop();
           }
           
           
           else if (((string)clicked == "crystal3button")&&(!global.crystal3placed)&&((global.itemActive >= 21)&&(global.itemActive <= 25)))
          {
                 checkSPHERESANDCRYSTALS ();
                 global.crystal3placed = true;
                 ES2.Save(true,"crystal3placed");
                 GameObject.Find("crystal3final").renderer.enabled = true;
                 resetText();
                 play.playSpheredrop();
           }
           
           
            else if (((string)clicked == "crystal4button")&&(!global.crystal4placed)&&((global.itemActive >= 21)&&(global.itemActive <= 25)))
          {
                 checkSPHERESANDCRYSTALS ();
                 global.crystal4placed = true;
                 ES2.Save(true,"crystal4placed");
                 GameObject.Find("crystal4final").renderer.enabled = true;
                 resetText();
                 play.playSpheredrop();
           }
           
           
            else if (((string)clicked == "crystal5button")&&(!global.crystal5placed)&&((global.itemActive >= 21)&&(global.itemActive <= 25)))
          {
                 checkSPHERESANDCRYSTALS ();
                 global.crystal5placed = true;
                 ES2.Save(true,"crystal5placed");
                 GameObject.Find("crystal5final").renderer.enabled = true;
                 resetText();
                 play.playSpheredrop();
           }






     }


}

/// <summary>
/// The last two sphere sockets are at position 19; the first three are in cam17clicks.
/// </summary>
public virtual  void  cam19clicks (){

     if (global.CAMPOSITION == 19)
     {
          if ((string)clicked == "BACKBUTTON")
          {
                 cameratools.Movetotarget("CAM17",global.camspeed);
                 global.CAMPOSITION = 17;
                 resetText ();
          }
        else if (((string)clicked == "sphere4button")&&(!global.sphere4placed)&&((global.itemActive >= 16)&&(global.itemActive <= 20)))
          {
                 checkSPHERESANDCRYSTALS ();
                 global.sphere4placed = true;
                 ES2.Save(true,"sphere4placed");
                 GameObject.Find("sphere4final").renderer.enabled = true;
                 resetText();
                 play.playSpheredrop();
           }
         else if (((string)clicked == "sphere5button")&&(!global.sphere5placed)&&((global.itemActive >= 16)&&(global.itemActive <= 20)))
          {
                 checkSPHERESANDCRYSTALS ();
                 global.sphere5placed = true;
                 ES2.Save(true,"sphere5placed");
                 GameObject.Find("sphere5final").renderer.enabled = true;
                 resetText();
                 play.playSpheredrop();
           }




     }

}

public virtual  void  cam20clicks (){

     if (global.CAMPOSITION == 20)
     {
           if ((string)clicked == "BACKBUTTON")
          {
                 cameratools.Movetotarget("CAM17",global.camspeed);
                 global.CAMPOSITION = 17;
                 resetText ();
          }
          else if ((string)clicked == "cam20move221")
          {
                 // cam20move221 is accepted here with no flag check and leads to CAM21.
                 cameratools.Movetotarget("CAM21",global.camspeed);
                 global.CAMPOSITION = 21;
                 resetText ();
          }





     }



}

public virtual  void  cam21clicks (){

     if (global.CAMPOSITION == 21)
     {
          if ((string)clicked == "BACKBUTTON")
          {
                 cameratools.Movetotarget("CAM17",global.camspeed);
                 global.CAMPOSITION = 17;
                 resetText ();
          }

           else if ((string)clicked == "cam21move222")
          {
                 cameratools.Movetotarget("CAM22",global.camspeed);
                 global.CAMPOSITION = 22;
                 resetText ();
          }

     }

}

/// <summary>
/// Position 22 sits between CAM21 and CAM23.
/// </summary>
public virtual  void  cam22clicks (){

     if (global.CAMPOSITION == 22)
     {

          if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM21",global.camspeed);
                global.CAMPOSITION = 21;
                resetText ();
          }

           else if ((string)clicked == "cam22move223")
          {
                cameratools.Movetotarget("CAM23",global.camspeed);
                global.CAMPOSITION = 23;
                resetText ();
          }



     }



}

public virtual  void  cam23clicks (){

     if (global.CAMPOSITION == 23)
     {
          if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM22",global.camspeed);
                global.CAMPOSITION = 22;
                resetText ();
          }

           else if ((string)clicked == "cam22move223")
          {
                 // At position 23, clicking cam22move223 does not move the camera; it starts the
                 // ending sequence in SCARETHESHITOUTOFEM.
                 SCARETHESHITOUTOFEM ();
          }



     }


}

/// <summary>
/// Position 24 is reached from CAM5 and links to CAM25 and CAM26. Both BACKBUTTON and cam5back24
/// return to CAM5.
/// </summary>
public virtual  void  cam24clicks (){

     if (global.CAMPOSITION == 24)
     {
           if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM5",global.camspeed);
                global.CAMPOSITION = 5;
                resetText ();
          }
           else if ((string)clicked == "cam5back24")
          {
                cameratools.Movetotarget("CAM5",global.camspeed);
                global.CAMPOSITION = 5;
                resetText ();

          }

          else if ((string)clicked == "cam24move225")
          {
                cameratools.Movetotarget("CAM25",global.camspeed);
                global.CAMPOSITION = 25;
                resetText ();
          }

          else if ((string)clicked == "cam24move226")
          {
                cameratools.Movetotarget("CAM26",global.camspeed);
                global.CAMPOSITION = 26;
                resetText ();
          }

     }

}

public virtual  void  cam25clicks (){

     if (global.CAMPOSITION == 25)
     {
           if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM24",global.camspeed);
                global.CAMPOSITION = 24;
                resetText ();
          }

          else if ((string)clicked == "cam25move228")
          {
                cameratools.Movetotarget("CAM28",global.camspeed);
                global.CAMPOSITION = 28;
                resetText ();
          }

          else if ((string)clicked == "cam26move230")
          {
                // The name cam26move230 leads to CAM26 from here, while in cam26clicks the same
                // name leads to CAM30.
                cameratools.Movetotarget("CAM26",global.camspeed);
                global.CAMPOSITION = 26;
                resetText ();
          }









     }

}

public virtual  void  cam26clicks (){

     if (global.CAMPOSITION == 26)
     {
          if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM24",global.camspeed);
                global.CAMPOSITION = 24;
                resetText ();
          }
           else if ((string)clicked == "cam26move230")
          {
                cameratools.Movetotarget("CAM30",global.camspeed);
                global.CAMPOSITION = 30;
                resetText ();
          }

           else if (((string)clicked == "cam26move227")&&(global.atticphase >= 4))
          {
                // The attic needs global.atticphase to be at least 4. The two-stage move goes
                // through CAM27 at camspeed and on to CAM32 at twice that speed, and CAMPOSITION
                // is also set to 32 directly. The rats are sent once, 2 s later, through
                // ratintheattic.
                cameratools.movevia2cameras("CAM27",global.camspeed,"CAM32",global.camspeed * 2,1,32);
                global.CAMPOSITION = 32;
                resetText ();
                if (!global.ratinattic)
                {
                    global.ratinattic = true;
                    Invoke("ratintheattic",2);
                }
          }

     }
}

/// <summary>
/// Sends moveRat to ratty7 and ratty8. Both are found by name, so they must be active when this
/// runs.
/// </summary>
public virtual  void  ratintheattic (){
        GameObject.Find("ratty7").GetComponent<ratmove>().SendMessage("moveRat");
        GameObject.Find("ratty8").GetComponent<ratmove>().SendMessage("moveRat");
}

/// <summary>
/// This class never assigns CAMPOSITION 27; CAM27 is used only as the midpoint of the attic moves.
/// </summary>
public virtual  void  cam27clicks (){

     if (global.CAMPOSITION == 27)
     {
              if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM26",global.camspeed);
                global.CAMPOSITION = 26;
                resetText ();
          }


     }


}

/// <summary>
/// Position 28 links back to CAM25 and on to CAM29.
/// </summary>
public virtual  void  cam28clicks (){

     if (global.CAMPOSITION == 28)
     {

          if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM25",global.camspeed);
                global.CAMPOSITION = 25;
                resetText ();
          }

           else if ((string)clicked == "cam28move229")
          {
                cameratools.Movetotarget("CAM29",global.camspeed);
                global.CAMPOSITION = 29;
                resetText ();
          }






     }


}

public virtual  void  cam29clicks (){

     if (global.CAMPOSITION == 29)
     {

          if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM28",global.camspeed);
                global.CAMPOSITION = 28;
                resetText ();
          }
          
           else if ((string)clicked == "cam29move2bed")
          {
                // The bed view uses camspeed times 10 and position number 36. cam36clicks handles
                // that position and leads back to CAM29.
                cameratools.Movetotarget("CAM29bed",global.camspeed * 10);
                play.playShowerapproach ();
                global.CAMPOSITION = 36;
                resetText ();
          }



     }



}

public virtual  void  cam30clicks (){

     if (global.CAMPOSITION == 30)
     {
          if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM26",global.camspeed);
                global.CAMPOSITION = 26;
                resetText ();
          }
           else if ((string)clicked == "cam30move231")
          {
                cameratools.Movetotarget("CAM31",global.camspeed);
                global.CAMPOSITION = 31;
                resetText ();
          }

          else if (((string)clicked == "scurtain")&&(!global.showercurtainopened))
          {
                
                // The shower scare runs once, guarded by showercurtainopened. At 0 s the camera
                // moves to CAM37 at camspeed times 9, and CAMPOSITION becomes 37. No handler
                // exists for 37, so clicks are ignored. This object's AudioSource stops and random
                // sounds are turned off. At 15 s showercurtainscare opens the curtain, and at 17 s
                // showercam returns to CAM30.
                global.showercurtainopened = true;
                cameratools.Movetotarget("CAM37",global.camspeed * 9);
                Invoke("showercurtainscare",15);
                Invoke("showercam",17);
                global.CAMPOSITION = 37;
                resetText ();
                GetComponent<AudioSource>().Stop ();
                play.playShowerapproach ();
                play.RANDOMSOUNDSON = false;
                
          }


     }


}

/// <summary>
/// Runs 15 s into the shower scare. It scales the curtain's x by 0.1 over 0.5 s, shakes the camera
/// and restarts the AudioSource that cam30clicks stopped.
/// </summary>
public virtual  void  showercurtainscare (){
    play.playOpenshowercurtain ();
    iTween.ScaleBy(GameObject.Find("scurtain"),iTween.Hash("x", 0.1f, "time", 0.5f));
    cameratools.Camerashake (0.5f, 0.5f, 0.5f, 0.5f);
    GetComponent<AudioSource>().Play();
}

/// <summary>
/// Ends the shower scare 2 s after the curtain opens. It restores position 30, which re-enables
/// clicks, and turns random sounds back on.
/// </summary>
public virtual  void  showercam (){
     cameratools.Movetotarget("CAM30",global.camspeed);
     global.CAMPOSITION = 30;
     play.RANDOMSOUNDSON = true;
}

public virtual  void  cam31clicks (){

     if (global.CAMPOSITION == 31)
     {
          if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM30",global.camspeed);
                global.CAMPOSITION = 30;
                resetText ();
          }
           else if (((string)clicked == "plughole")&&(global.bathempty == false))
          {
                // Draining the bath happens once, guarded by bathempty. It multiplies the
                // bloodwater object's y scale by 0.2 over 6 s.
                global.bathempty = true;
                play.playBathempty ();
                iTween.ScaleBy(GameObject.Find("bloodwater"),iTween.Hash("y", 0.2f, "time",6,"easetype",iTween.EaseType.linear));
                resetText();
          }



     }


}

public virtual  void  cam32clicks (){



     if (global.CAMPOSITION == 32)
     {
          if ((string)clicked == "BACKBUTTON")
          {
                // Going back leaves the attic through CAM27 and ends at CAM26, with CAMPOSITION
                // set to 26 here as well.
                cameratools.movevia2cameras("CAM27",global.camspeed,"CAM26",global.camspeed,1,26);
                global.CAMPOSITION = 26;
                resetText ();
          }


           else if ((string)clicked == "cam32move233")
          {
                cameratools.Movetotarget("CAM33",global.camspeed);
                global.CAMPOSITION = 33;
                resetText ();
          }
          else if ((string)clicked == "cam32move234")
          {
                cameratools.Movetotarget("CAM34",global.camspeed);
                global.CAMPOSITION = 34;
                resetText ();
          }
          else if ((string)clicked == "cam32move235")
          {
                cameratools.Movetotarget("CAM35",global.camspeed);
                global.CAMPOSITION = 35;
                resetText ();
          }






     }

     


}

/// <summary>
/// Position 33 has only BACKBUTTON, which leads to CAM32.
/// </summary>
public virtual  void  cam33clicks (){

     if (global.CAMPOSITION == 33)
     {
          if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM32",global.camspeed);
                global.CAMPOSITION = 32;
                resetText ();
          }





     }



}

public virtual  void  cam34clicks (){

     if (global.CAMPOSITION == 34)
     {
          if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM33",global.camspeed);
                global.CAMPOSITION = 33;
                resetText ();
          }
           else if ((string)clicked == "cam27move232")
          {
                // BACKBUTTON at position 34 goes to CAM33; cam27move232 returns to CAM32 and
                // cam34move235 goes to CAM35.
                cameratools.Movetotarget("CAM32",global.camspeed);
                global.CAMPOSITION = 32;
                resetText ();
          }
          else if ((string)clicked == "cam34move235")
          {
                cameratools.Movetotarget("CAM35",global.camspeed);
                global.CAMPOSITION = 35;
                resetText ();
          }





     }



}

/// <summary>
/// Both exits from position 35 lead to CAM32.
/// </summary>
public virtual  void  cam35clicks (){

     if (global.CAMPOSITION == 35)
     {
           if ((string)clicked == "BACKBUTTON")
          {
                cameratools.Movetotarget("CAM32",global.camspeed);
                global.CAMPOSITION = 32;
                resetText ();
          }
          else if ((string)clicked == "cam35move232")
          {
                cameratools.Movetotarget("CAM32",global.camspeed);
                global.CAMPOSITION = 32;
                resetText ();
          }





     }


}

/// <summary>
/// The bed view set by cam29clicks; its only exit is back to CAM29.
/// </summary>
public virtual  void  cam36clicks (){

     if (global.CAMPOSITION == 36)
     {
          if ((string)clicked == "BACKBUTTON")
          {
              cameratools.Movetotarget("CAM29",global.camspeed);
              global.CAMPOSITION = 29;
              resetText ();
          }





     }



}



/// <summary>
/// titleloaded ensures the title scene is requested only once, even if this method is called on
/// several frames.
/// </summary>
public virtual  void  loadTitle (){
        if (!titleloaded)
        {
            titleloaded = true;
            Application.LoadLevel ("title");
        }
}

/// <summary>
/// Resets the hover and description state: itemMode back to 1 and description emptied. Almost every
/// camera move in this class calls it straight after changing position.
/// </summary>
public virtual  void  resetText (){
        global.itemMode = 1;
        global.description = "";

}

/// <summary>
/// Runs 1 s after the cellar door opens through cam9clicks: plays the bat sound, starts the bat
/// particles and shakes the camera.
/// </summary>
public virtual  void  showCellarbats (){
     play.playBats ();
     batcellarEmitter.particleSystem.Play ();
     cameratools.Camerashake (0.5f,0.5f,0.5f,1);
}


/// <summary>
/// Toggles one of eight switches, switchu1 to switchu8, then tests the whole combination. Each
/// switch flips its global.uswitchN flag and sets switchbutN to local y -0.2 when on or 0.2 when
/// off, keeping x and z. clicked holds a single name, so at most one block matches per call.
/// </summary>
public virtual  void  checkuSwitches (){


     if ((string)clicked == "switchu1")
    {
            play.playSwitch1 ();
            Debug.Log ("SWITCH1 CLICKED");
            global.uswitch1 = !global.uswitch1;

                if (global.uswitch1)
                {
                     Vector3 pos = GameObject.Find("switchbut1").transform.localPosition;
                     pos.y = -0.2f;
                     GameObject.Find("switchbut1").transform.localPosition = pos;
                }
                else
                {
                     Vector3 pos = GameObject.Find("switchbut1").transform.localPosition;
                     pos.y = 0.2f;
                     GameObject.Find("switchbut1").transform.localPosition = pos;
                }

    }

   if ((string)clicked == "switchu2")
    {
            play.playSwitch1 ();
            Debug.Log ("SWITCH2 CLICKED");
            global.uswitch2 = !global.uswitch2;

                if (global.uswitch2)
                {
                     Vector3 pos = GameObject.Find("switchbut2").transform.localPosition;
                     pos.y = -0.2f;
                     GameObject.Find("switchbut2").transform.localPosition = pos;
                }
                else
                {
                     Vector3 pos = GameObject.Find("switchbut2").transform.localPosition;
                     pos.y = 0.2f;
                     GameObject.Find("switchbut2").transform.localPosition = pos;
                }
    }

   if ((string)clicked == "switchu3")
    {
            play.playSwitch1 ();
            Debug.Log ("SWITCH3 CLICKED");
            global.uswitch3 = !global.uswitch3;

                if (global.uswitch3)
                {
                     Vector3 pos = GameObject.Find("switchbut3").transform.localPosition;
                     pos.y = -0.2f;
                     GameObject.Find("switchbut3").transform.localPosition = pos;
                }
                else
                {
                     Vector3 pos = GameObject.Find("switchbut3").transform.localPosition;
                     pos.y = 0.2f;
                     GameObject.Find("switchbut3").transform.localPosition = pos;
                }
    }

    if ((string)clicked == "switchu4")
    {
            play.playSwitch1 ();
            Debug.Log ("SWITCH4 CLICKED");
            global.uswitch4 = !global.uswitch4;

                if (global.uswitch4)
                {
                     Vector3 pos = GameObject.Find("switchbut4").transform.localPosition;
                     pos.y = -0.2f;
                     GameObject.Find("switchbut4").transform.localPosition = pos;
                }
                else
                {
                     Vector3 pos = GameObject.Find("switchbut4").transform.localPosition;
                     pos.y = 0.2f;
                     GameObject.Find("switchbut4").transform.localPosition = pos;
                }
    }

     if ((string)clicked == "switchu5")
    {
            play.playSwitch1 ();
            Debug.Log ("SWITCH5 CLICKED");
            global.uswitch5 = !global.uswitch5;

                if (global.uswitch5)
                {
                     Vector3 pos = GameObject.Find("switchbut5").transform.localPosition;
                     pos.y = -0.2f;
                     GameObject.Find("switchbut5").transform.localPosition = pos;
                }
                else
                {
                     Vector3 pos = GameObject.Find("switchbut5").transform.localPosition;
                     pos.y = 0.2f;
                     GameObject.Find("switchbut5").transform.localPosition = pos;
                }
    }

    if ((string)clicked == "switchu6")
    {
            play.playSwitch1 ();
            Debug.Log ("SWITCH6 CLICKED");
            global.uswitch6 = !global.uswitch6;

                if (global.uswitch6)
                {
                     Vector3 pos = GameObject.Find("switchbut6").transform.localPosition;
                     pos.y = -0.2f;
                     GameObject.Find("switchbut6").transform.localPosition = pos;
                }
                else
                {
                     Vector3 pos = GameObject.Find("switchbut6").transform.localPosition;
                     pos.y = 0.2f;
                     GameObject.Find("switchbut6").transform.localPosition = pos;
                }
    }

    if ((string)clicked == "switchu7")
    {
            play.playSwitch1 ();
            Debug.Log ("SWITCH7 CLICKED");
            global.uswitch7 = !global.uswitch7;

                if (global.uswitch7)
                {
                     Vector3 pos = GameObject.Find("switchbut7").transform.localPosition;
                     pos.y = -0.2f;
                     GameObject.Find("switchbut7").transform.localPosition = pos;
                }
                else
                {
                     Vector3 pos = GameObject.Find("switchbut7").transform.localPosition;
                     pos.y = 0.2f;
                     GameObject.Find("switchbut7").transform.localPosition = pos;
                }
    }

    if ((string)clicked == "switchu8")
    {
            play.playSwitch1 ();
            Debug.Log ("SWITCH8 CLICKED");
            global.uswitch8 = !global.uswitch8;

                if (global.uswitch8)
                {
                     Vector3 pos = GameObject.Find("switchbut8").transform.localPosition;
                     pos.y = -0.2f;
                     GameObject.Find("switchbut8").transform.localPosition = pos;
                }
                else
                {
                     Vector3 pos = GameObject.Find("switchbut8").transform.localPosition;
                     pos.y = 0.2f;
                     GameObject.Find("switchbut8").transform.localPosition = pos;
                }
    }





    // The door opens only with switches 2, 4, 7 and 8 on and switches 1, 3, 5 and 6 off. The
    // pattern is checked on every call, so any toggle order works: starting from all off, toggling
    // 2, 4, 7 and 8 opens the door on the fourth click. The saved flag stops the door from opening
    // again.
    if ((global.uswitch1 == false)&&(global.uswitch2 == true)&&
    (global.uswitch3 == false)&&(global.uswitch4 == true)&&
    (global.uswitch5 == false)&&(global.uswitch6 == false)&&
    (global.uswitch7 == true)&&(global.uswitch8 == true)&&
    (!global.doorunderstairsopened))
         {

                   global.doorunderstairsopened = true;
                   ES2.Save(true,"doorunderstairsopened");
                   print ("DOOR OPENED = " + global.doorunderstairsopened);
                   iTween.RotateTo(GameObject.Find("doorunderstairs"),iTween.Hash
                   ("y", 100 , "islocal",true,"time",1,"easetype",iTween.EaseType.linear));
                   play.playCreakdoor1 ();
          }







}

/// <summary>
/// Scheduled by Main together with initializeStuff. When the saved flag says the under-stairs door
/// is open, it snaps the door to the local y of 100 that checkuSwitches uses.
/// </summary>
public virtual  void  INITDOORS (){
                  print ("DOORS OPENED = " + global.doorunderstairsopened);

                  if (global.doorunderstairsopened)
                  {
                     iTween.RotateTo(GameObject.Find("doorunderstairs"),iTween.Hash
                  ("y", 100 , "islocal",true,"time", 0,"easetype",iTween.EaseType.linear));
                  }
}

/// <summary>
/// Uses up the held item. For whichever itemActive value from 16 to 25 matches, it marks that item
/// used, adds one to spheresused or crystalsused, saves both, shows a message and resets itemActive
/// to 1. The ifs are not chained with else, but the reset to 1 keeps any later block from matching.
/// Any other value changes nothing.
/// </summary>
public virtual  void  checkSPHERESANDCRYSTALS (){


     if (global.itemActive == 16)
     {
          global.itemActive = 1;
          global.itemCollected ("Obsidian Sphere placed in position!" ,global.messagelength);
          global.sphere1used = true;
          ES2.Save(true,"sphere1used");
          // The counters saved here feed the at-least-5 tests in playFINALEVENTS.
          global.spheresused = global.spheresused + 1;
          print ("SPHERES USED SPHERES USED SPHERES USED = " + global.spheresused);
          ES2.Save (global.spheresused,"spheresused");

     }
     if (global.itemActive == 17)
     {
            global.itemActive = 1;
            global.itemCollected ("Obsidian Sphere placed in position!" ,global.messagelength);
            global.sphere2used = true;
            ES2.Save(true,"sphere2used");
            global.spheresused = global.spheresused + 1;
            print ("SPHERES USED SPHERES USED SPHERES USED = " + global.spheresused);
            ES2.Save (global.spheresused,"spheresused");
      }
      if (global.itemActive == 18)
     {
            global.itemActive = 1;
            global.itemCollected ("Obsidian Sphere placed in position!" ,global.messagelength);
            global.sphere3used = true;
            ES2.Save(true,"sphere3used");
            global.spheresused = global.spheresused + 1;
            print ("SPHERES USED SPHERES USED SPHERES USED = " + global.spheresused);
            ES2.Save (global.spheresused,"spheresused");
      }
      
      if (global.itemActive == 19)
     {
            global.itemActive = 1;
            global.itemCollected ("Obsidian Sphere placed in position!" ,global.messagelength);
            global.sphere4used = true;
            ES2.Save(true,"sphere4used");
            global.spheresused = global.spheresused + 1;
            print ("SPHERES USED SPHERES USED SPHERES USED = " + global.spheresused);
            ES2.Save (global.spheresused,"spheresused");
      }
      
            if (global.itemActive == 20)
     {
            global.itemActive = 1;
            global.itemCollected ("Obsidian Sphere placed in position!" ,global.messagelength);
            global.sphere5used = true;
            ES2.Save(true,"sphere5used");
            global.spheresused = global.spheresused + 1;
            print ("SPHERES USED SPHERES USED SPHERES USED = " + global.spheresused);
            ES2.Save (global.spheresused,"spheresused");
      }
      
      
     // Crystal items 21 to 25 mirror the sphere blocks, counting into crystalsused.
     if (global.itemActive == 21)
     {
          global.itemActive = 1;
          global.itemCollected ("Mystical Crystal placed in position!" ,global.messagelength);
          global.crystal1used = true;
          ES2.Save(true,"crystal1used");
          global.crystalsused = global.crystalsused + 1;
          
          print ("CRYSTALS CRYSTALS CRYSTALS USED = " + global.crystalsused);
          ES2.Save (global.crystalsused,"crystalsused");

     }
     if (global.itemActive == 22)
     {
            global.itemActive = 1;
            global.itemCollected ("Mystical Crystal placed in position!" ,global.messagelength);
            global.crystal2used = true;
            ES2.Save(true,"crystal2used");
            global.crystalsused = global.crystalsused + 1;
            print ("CRYSTALS CRYSTALS CRYSTALS USED = " + global.crystalsused);
            ES2.Save (global.crystalsused,"crystalsused");
      }
      if (global.itemActive == 23)
     {
            global.itemActive = 1;
            global.itemCollected ("Mystical Crystal placed in position!" ,global.messagelength);
            global.crystal3used = true;
            ES2.Save(true,"crystal3used");
            global.crystalsused = global.crystalsused + 1;
            print ("CRYSTALS CRYSTALS CRYSTALS USED = " + global.crystalsused);
            ES2.Save (global.crystalsused,"crystalsused");
      }
      
      if (global.itemActive == 24)
     {
            global.itemActive = 1;
            global.itemCollected ("Mystical Crystal placed in position!" ,global.messagelength);
            global.crystal4used = true;
            ES2.Save(true,"crystal4used");
            global.crystalsused = global.crystalsused + 1;
            print ("CRYSTALS CRYSTALS CRYSTALS USED = " + global.crystalsused);
            ES2.Save (global.crystalsused,"crystalsused");
      }
      
            if (global.itemActive == 25)
     {
            global.itemActive = 1;
            global.itemCollected ("Mystical Crystal placed in position!" ,global.messagelength);
            global.crystal5used = true;
            ES2.Save(true,"crystal5used");
            global.crystalsused = global.crystalsused + 1;
            print ("CRYSTALS CRYSTALS CRYSTALS USED = " + global.crystalsused);
            ES2.Save (global.crystalsused,"crystalsused");
      }


}

/// <summary>
/// Runs the ending once. It needs the pentagon placed, at least five spheres and five crystals
/// used, and finalbuttonpressed still false. Saving finalbuttonpressed blocks a repeat and lets
/// initializeStuff restore the shelf move on a later load.
/// </summary>
public virtual  void  playFINALEVENTS (){


     if ((global.pentagoninplace)&&(global.crystalsused >= 5)&&(global.spheresused >= 5)&&(!global.finalbuttonpressed))
     {
                cameratools.Lookattarget("shelves3",1);

                iTween.MoveBy(GameObject.Find("shelves3"),iTween.Hash
                   ("z", 2.5f , "islocal",true,"time", 1,"easetype",iTween.EaseType.linear));

                // The stone sinks 0.05 over 2 s, then, after a 3 s delay, rises the same 0.05 and
                // ends where it started.
                iTween.MoveBy(GameObject.Find("pentagonstonecellar"),iTween.Hash
                   ("y", -0.05f , "islocal",true,"time", 2));

                iTween.MoveBy(GameObject.Find("pentagonstonecellar"),iTween.Hash
                   ("y", 0.05f , "islocal",true,"time", 2,"delay",3));


                global.redFX (1);
                global.spotlightFlicker (3);

                play.playMusicloop1 ();
                play.playOpenfridge ();

                global.finalbuttonpressed = true;
                ES2.Save (true,"finalbuttonpressed");

                finalparticleEmitter.particleSystem.Play ();





     }

}




/// <summary>
/// Last step of the scare chain, 24 s after SCARETHESHITOUTOFEM. It shows the game-over panel and
/// timer text, calls OPENINVENTORY, stops the timer, this object's audio and random sounds, then
/// starts music loop 3.
/// </summary>
public virtual  void  GAMEOVERPAGE (){

    gamepanel.SetActive(true);
    timertextoff.SetActive(true);

    mainInv.OPENINVENTORY ();
    timerstuff.stopTimer ();
    GetComponent<AudioSource>().Stop ();
    play.RANDOMSOUNDSON = false;

    play.playMusicloop3 ();

    if (onKONGREGATE) KONGTimetocomplete ();



}

/// <summary>
/// Sends the player onward once, guarded by gameoverclicked. Full completion needs at least 10
/// orbs, 8 pictures and 5 each of notes, tapes and bodies. Example: 10 orbs, 8 pictures, 5 notes, 5
/// tapes and 4 bodies misses the bodies threshold and loads psisplash.
/// </summary>
public virtual  void  GAMEOVERSTUFF (){

       if (!gameoverclicked)
       {

            gameoverclicked = true;

            if ((global.orbsgot >= 10)&&(global.picturesdone >= 8)&&(global.notesgot >= 5)&&(global.tapesgot >= 5)&&(global.bodiesgot >= 5))
            {
                   if (onKONGREGATE) KONGGamecompletedfully ();
                   print ("ALL STUFF COLLECTED");
                   gameoverclicked = true;
                   // resetAllVars runs only on the full-completion path, just before the epilogue
                   // scene loads; the psisplash path leaves global as it is.
                   global.resetAllVars();
                   Application.LoadLevel ("epilogue");
            }
            else
            {

              if (onKONGREGATE) KONGGamecompleted ();
              print ("NOT GOT ALL STUFFS");
              gameoverclicked = true;
              Application.LoadLevel ("psisplash");
            }

       }

}

/// <summary>
/// Starts the ending. At 0 s the timer text, inventory button and dust storm are hidden and the
/// camera moves to CAMGAMEOVER at camspeed times 15. CAMPOSITION becomes -1, so Update dispatches
/// no handler, and ghostdude is activated. At 1 s the ambient light goes black. At 14 s the ghost
/// darts to local z 7.2 in 0.2 s, and at 16 s scareEvent runs.
/// </summary>
public virtual  void  SCARETHESHITOUTOFEM (){


    timertextoff.SetActive(false);
    // GameObject.Find returns only active objects, so these null checks cover the case where the
    // objects are already hidden.
    if (GameObject.Find("inventorybutton") != null){ GameObject.Find("inventorybutton").SetActive(false);}
    if (GameObject.Find("duststorm") != null){ GameObject.Find("duststorm").SetActive(false);}
    cameratools.Movetotarget("CAMGAMEOVER",global.camspeed*15);
    global.CAMPOSITION = -1;
    resetText();
    Invoke("setAmbientblack",1);
    Invoke("scareEvent",16);
    play.playNoescape ();
    global.spotlightFlicker(3);
    play.RANDOMSOUNDSON = false;
    ghostdude.SetActive(true);
   iTween.MoveTo(ghostdude, iTween.Hash("z", 7.2f, "islocal",true,"delay",14,"time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));
}

/// <summary>
/// Looks the light up by the name Spotlight instead of using the Spotlight field.
/// </summary>
public virtual  void  turnspotlightoff (){
    GameObject.Find("Spotlight").light.intensity = 0.0f;

}

public virtual  void  setAmbientblack (){
    print ("AMBIENT BLACK!!!!!!!!!!");
    RenderSettings.ambientLight = Color.black;

}

/// <summary>
/// Fires 16 s into the ending: scare sound, camera shake and spotlight flicker. The spotlight goes
/// out 3 s later, at 19 s, and GAMEOVERPAGE opens 8 s later, at 24 s.
/// </summary>
public virtual  void  scareEvent (){
    print ("SCARE EVENT!!!!!!!!!!");
    play.playScaresound ();
    cameratools.Camerashake (0.5f,0.5f,0.5f,3);
    global.spotlightFlicker(3);
    Invoke("turnspotlightoff",3);
    Invoke("GAMEOVERPAGE",8);
}


    // Use this for initialization
    public virtual  void  Main (){

     // global comes from the Main Camera; the other collaborators are components on this same
     // GameObject.
     global = GameObject.Find("Main Camera").GetComponent<globalvars>();
     play = gameObject.GetComponent<audiomanager>();
     cameratools = gameObject.GetComponent<cameramovetools>();
     mainInv = GetComponent<maininventory>();
     timerstuff = GetComponent<timerScript>();

     // BACKBUTTON must be active at this point for Find to return it; handlers later call
     // SetActive on the stored reference.
     backbutton = GameObject.Find("BACKBUTTON");

     cameratools.cameraFadein (1,1);

     // Set to true here, so every stats call in this class is sent to the host page.
     onKONGREGATE = true;
     if (onKONGREGATE) KONGGameplays ();

     //for registry saving etc
     global.gameActive = true;
     ES2.Save(true,"gameActive");

     print ("GAME ACTIVE = " + global.gameActive);


     global.spotlightFlicker (1);
     // Both restore passes are delayed 0.5 s through Invoke, which finds them by method name.
     Invoke("initializeStuff", 0.5f);
     Invoke("INITDOORS", 0.5f);
     
     // Find has to come before SetActive(false): once inactive, these objects can no longer be
     // found by name, so the references are kept in fields for later use.
     ghostdude = GameObject.Find("ghost");
     ghostdude.SetActive(false);
     
     gamepanel = GameObject.Find("GAMEOVERPANEL");
     
     gamepanel.SetActive(false);
     
     // TIMERTEXT is captured while it is still active; SCARETHESHITOUTOFEM hides it and
     // GAMEOVERPAGE shows it again.
     timertextoff = GameObject.Find("TIMERTEXT");

    }
    
    
    
}
