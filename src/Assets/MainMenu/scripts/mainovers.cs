/*
 * Turns the mouse hover into an on-screen prompt. Each frame it casts a ray from the main camera
 * through the cursor and takes the name of the collider it hits. It passes that name to the
 * handler chosen by globalvars.CAMPOSITION, which writes itemMode and a description to globalvars;
 * progress flags on the same object often decide which branch a hotspot takes. A few hotspots
 * start a one-off scene event (a ghost, or rats with a camera shake) the first time they are
 * hovered, and a flag set before the event stops it repeating. Hover handling is skipped while the
 * camera is moving or the inventory is open. Main fills in the references that Update uses every
 * frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class mainovers : MonoBehaviour
{
    public mainstuff main;

    /// <summary>
    /// Only inventoryopen is read here; while it is true Update skips all hover handling, so
    /// itemMode and description keep whatever the last handler wrote.
    /// </summary>
    public maininventory inv;

    /// <summary>
    /// Shared state on the object named "Main Camera". CAMPOSITION selects the handler, itemMode
    /// and description receive the hover result, and the other flags and counters decide which
    /// branch a hotspot takes.
    /// </summary>
    public globalvars global;

    public audiomanager play;

    /// <summary>
    /// cameramoving suppresses hover handling during camera moves, and Camerashake is called once
    /// from cam3overs.
    /// </summary>
    public cameramovetools cameratools;

    /// <summary>
    /// Rebuilt every frame from the cursor position through Camera.main.
    /// </summary>
    public Ray ray;

    /// <summary>
    /// Holds the latest raycast result. Update aims the spotlight at hit.point before it casts the
    /// new ray, so the light follows the point found in the previous frame.
    /// </summary>
    public RaycastHit hit;

    /// <summary>
    /// Name of the collider under the cursor, stored as object and compared with string literals
    /// through Boo's RuntimeServices.EqualityOperator. It changes only when the raycast hits and
    /// hovering is allowed, so at other times it keeps the last name.
    /// </summary>
    public object overStuff;

    public bool overActive;

    public GameObject overTEXT;

    public GameObject overTEXTUNDER;

    public GameObject Spotlight;

    public virtual void Update()
    {
        // Runs before the raycast below, so it reads the hit from the previous frame (or the
        // default struct on the first frame).
        Spotlight.transform.LookAt(hit.point);
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Physics.Raycast is the first operand, so hit is refreshed every frame even while the
        // camera moves or the inventory is open; those two checks only stop the dispatch. On a
        // miss nothing below runs and the previous prompt state stays.
        if (Physics.Raycast(ray, out hit) && !cameratools.cameramoving && !inv.inventoryopen)
        {
            overStuff = hit.collider.name;
            // One handler for each position from 0 to 36; for example CAMPOSITION 9 runs
            // cam9overs. Any other value runs no handler, so only the inventory button check below
            // can change itemMode.
            if (global.CAMPOSITION == 0) cam0overs();
            else if (global.CAMPOSITION == 1) cam1overs();
            else if (global.CAMPOSITION == 2) cam2overs();
            else if (global.CAMPOSITION == 3) cam3overs();
            else if (global.CAMPOSITION == 4) cam4overs();
            else if (global.CAMPOSITION == 5) cam5overs();
            else if (global.CAMPOSITION == 6) cam6overs();
            else if (global.CAMPOSITION == 7) cam7overs();
            else if (global.CAMPOSITION == 8) cam8overs();
            else if (global.CAMPOSITION == 9) cam9overs();
            else if (global.CAMPOSITION == 10) cam10overs();
            else if (global.CAMPOSITION == 11) cam11overs();
            else if (global.CAMPOSITION == 12) cam12overs();
            else if (global.CAMPOSITION == 13) cam13overs();
            else if (global.CAMPOSITION == 14) cam14overs();
            else if (global.CAMPOSITION == 15) cam15overs();
            else if (global.CAMPOSITION == 16) cam16overs();
            else if (global.CAMPOSITION == 17) cam17overs();
            else if (global.CAMPOSITION == 18) cam18overs();
            else if (global.CAMPOSITION == 19) cam19overs();
            else if (global.CAMPOSITION == 20) cam20overs();
            else if (global.CAMPOSITION == 21) cam21overs();
            else if (global.CAMPOSITION == 22) cam22overs();
            else if (global.CAMPOSITION == 23) cam23overs();
            else if (global.CAMPOSITION == 24) cam24overs();
            else if (global.CAMPOSITION == 25) cam25overs();
            else if (global.CAMPOSITION == 26) cam26overs();
            else if (global.CAMPOSITION == 27) cam27overs();
            else if (global.CAMPOSITION == 28) cam28overs();
            else if (global.CAMPOSITION == 29) cam29overs();
            else if (global.CAMPOSITION == 30) cam30overs();
            else if (global.CAMPOSITION == 31) cam31overs();
            else if (global.CAMPOSITION == 32) cam32overs();
            else if (global.CAMPOSITION == 33) cam33overs();
            else if (global.CAMPOSITION == 34) cam34overs();
            else if (global.CAMPOSITION == 35) cam35overs();
            else if (global.CAMPOSITION == 36) cam36overs();
            // Runs after the position handler. No handler tests for "inventorybutton", so every
            // one except the empty cam27overs has already fallen through to clearStuff (empty
            // description, itemMode 1), and inventorybuttonOver then raises itemMode to 3.
            if (RuntimeServices.EqualityOperator(overStuff, "inventorybutton"))
				inventorybuttonOver();
        }
    }

    /// <summary>
    /// Has a single hotspot: "enterhouse" gives itemMode 2 and a prompt, and any other name clears
    /// the description.
    /// </summary>
    public virtual void cam0overs()
    {
        // Each handler calls this first, so itemMode starts at 1 and is raised only by a branch
        // that matches and sets it.
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "enterhouse"))
        {
            global.itemMode = 2;
            global.description = "Go inside the house?";
        }
        else
            clearStuff();
    }

    public virtual void cam1overs()
    {
        showStuff();
        // The tests form one else-if chain, so the first name that matches wins and at most one
        // branch runs per frame.
        if (RuntimeServices.EqualityOperator(overStuff, "topofstairs"))
        {
            global.itemMode = 2;
            global.description = "Climb the stairs?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "understairs"))
        {
            global.itemMode = 2;
            global.description = "Look under the stairs?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "move2cam6"))
        {
            global.itemMode = 4;
            global.description = "Look closer?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "bloodentrance"))
        {
            // This branch sets no itemMode, so it keeps the baseline 1 from showStuff.
            global.description = "Fresh blood stains!";
            // ghost1moved is set before the message is sent, so the ghost is triggered once
            // however many frames the cursor rests here; nothing in this class sets the flag back.
            if (!global.ghost1moved)
            {
                global.ghost1moved = true;
                // Looks up the object named ghost1 on every trigger. SendMessage on its
                // ghost1moveupwards component calls moveGhost on every script of that object. If
                // the lookup returns null, the call throws after the flag has already been set.
                GameObject.Find("ghost1").GetComponent(typeof(ghost1moveupwards)).SendMessage("moveGhost");
            }
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "entranceceiling"))
        {
            // These two colliders are also handled in cam6overs with different text, and there
            // they trigger no ghost.
            global.description = "This place is about to collapse!";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam7back21"))
        {
            global.description = "The floorboards are rotten in here!";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "move2cam7"))
        {
            global.itemMode = 5;
            global.description = "Look in this corner?";
        }
        else
            clearStuff();
    }

    public virtual void cam2overs()
    {
        // A local constant true. Comparing a bool with it is the same as testing the bool, so each
        // "flag == MAGIC_BOOLEAN_VALUE" branch is the exact complement of the "!flag" test beside
        // it.
        System.Boolean MAGIC_BOOLEAN_VALUE = true;
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "understairsback"))
        {
            global.itemMode = 5;
            global.description = "Back to entrance?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "move2cam8"))
        {
            // While the door is locked only the text changes and itemMode stays 1. Once
            // doorunderstairsopened is true, the same collider offers itemMode 2.
            if (!global.doorunderstairsopened)
                global.description = "This door is locked somehow?";
            else if (global.doorunderstairsopened == MAGIC_BOOLEAN_VALUE)
            {
                global.itemMode = 2;
                global.description = "Take a look in here?";
            }
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            clearStuff();
    }

    public virtual void cam3overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "backdownstairs"))
        {
            global.itemMode = 3;
            global.description = "Go back downstairs?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "move2cam4"))
        {
            global.itemMode = 2;
            global.description = "Walk along the landing?";
            // Entering this hotspot for the first time shakes the camera and sends moveRat to
            // three rat objects, each found by name. The flag is set first, so later frames only
            // show the prompt.
            if (!global.ratundertablelanding)
            {
                global.ratundertablelanding = true;
                cameratools.Camerashake(0.5f, 0.5f, 0.5f, 0.5f);
                GameObject.Find("ratty4").GetComponent(typeof(ratmove)).SendMessage("moveRat");
                GameObject.Find("ratty5").GetComponent(typeof(ratmove)).SendMessage("moveRat");
                GameObject.Find("ratty6").GetComponent(typeof(ratmove)).SendMessage("moveRat");
            }
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            clearStuff();
    }

    public virtual void cam4overs()
    {
        System.Boolean MAGIC_BOOLEAN_VALUE = true;
        showStuff();
        // Every test pairs a name with the CLOSEUP state, so the same collider can give different
        // results. For example "tablelanding" gives itemMode 3 when not close up and 2 "Back up?"
        // when close up, while "cam4back23" matches nothing in close-up and ends in clearStuff.
        if (RuntimeServices.EqualityOperator(overStuff, "cam4back23") && !global.CLOSEUP)
        {
            global.itemMode = 4;
            global.description = "Back to stairs?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "move2cam4") && !global.CLOSEUP)
            global.description = "This place is freaking me out!";
        else
            if (RuntimeServices.EqualityOperator(overStuff, "move2cam5") && !global.CLOSEUP)
        {
            global.itemMode = 2;
            global.description = "Check out this corridor?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "tablelanding") && !global.CLOSEUP)
        {
            global.itemMode = 3;
            global.description = "Look under this table?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "tablelanding") && global.CLOSEUP == MAGIC_BOOLEAN_VALUE)
        {
            global.itemMode = 2;
            global.description = "Back up?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON") && global.CLOSEUP == MAGIC_BOOLEAN_VALUE)
        {
            global.itemMode = 2;
            global.description = "Back up?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON") && !global.CLOSEUP)
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            clearStuff();
    }

    public virtual void cam5overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "cam5back24"))
        {
            global.itemMode = 5;
            global.description = "Back to landing?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "move2cam5"))
            global.description = "This place is creepy as hell!";
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam5move224"))
        {
            global.itemMode = 2;
            global.description = "Enter the doorway?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            clearStuff();
    }

    public virtual void cam6overs()
    {
        System.Boolean MAGIC_BOOLEAN_VALUE = true;
        showStuff();
        // Reuses the entrance colliders with other text and no ghost trigger.
        if (RuntimeServices.EqualityOperator(overStuff, "bloodentrance"))
            global.description = "Why is this blood still fresh?";
        else
            if (RuntimeServices.EqualityOperator(overStuff, "entranceceiling"))
            global.description = "I can hear strange noises upstairs!";
        else
            if (RuntimeServices.EqualityOperator(overStuff, "coglock1"))
        {
            // The text follows door2diningroomopened, and itemMode stays 1 in both states.
            if (!global.door2diningroomopened)
                global.description = "A cog shaped lock!";
            else if (global.door2diningroomopened == MAGIC_BOOLEAN_VALUE)
                global.description = "Door unlocked!";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam6move212"))
        {
            // Uses the same flag as coglock1. While locked only the text changes; once opened,
            // itemMode becomes 2.
            if (!global.door2diningroomopened)
                global.description = "This door is locked!";
            else if (global.door2diningroomopened == MAGIC_BOOLEAN_VALUE)
            {
                global.description = "Enter the dining room?";
                global.itemMode = 2;
            }
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            clearStuff();
    }

    public virtual void cam7overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "cam7move23"))
        {
            global.itemMode = 2;
            global.description = "Climb the rotten staircase?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            clearStuff();
    }

    public virtual void cam8overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam8move29"))
        {
            global.itemMode = 4;
            global.description = "Check out this corner?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam8move210"))
        {
            global.itemMode = 2;
            global.description = "Check out the far corner?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "door"))
        {
            global.itemMode = 2;
            global.description = "Check out the fridge?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam8move211"))
        {
            global.itemMode = 2;
            global.description = "Check out this area?";
            // Same one-shot pattern as ghost1: a separate flag, and the ghost3 object is driven
            // through a ghost1moveupwards component.
            if (!global.ghost3moved)
            {
                global.ghost3moved = true;
                GameObject.Find("ghost3").GetComponent(typeof(ghost1moveupwards)).SendMessage("moveGhost");
            }
        }
        else
            clearStuff();
    }

    public virtual void cam9overs()
    {
        System.Boolean MAGIC_BOOLEAN_VALUE = true;
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "cam9back28"))
        {
            global.itemMode = 4;
            global.description = "Back to kitchen doorway?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam8move29"))
        {
            global.itemMode = 5;
            global.description = "Look to the right?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Turn around?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam9move217") && global.door2cellaropened == MAGIC_BOOLEAN_VALUE)
        {
            global.itemMode = 3;
            global.description = "Descend to the cellar?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "coglock2"))
        {
            // Uses the same flag as cam9move217, so the lock text changes once the cellar door
            // opens.
            if (!global.door2cellaropened)
                global.description = "A cog shaped lock!";
            else if (global.door2cellaropened == MAGIC_BOOLEAN_VALUE)
                global.description = "Door unlocked!";
        }
        else
            clearStuff();
    }

    public virtual void cam10overs()
    {
        System.Boolean MAGIC_BOOLEAN_VALUE = true;
        showStuff();
        // Mixes tests with and without CLOSEUP. cam10back28 gives itemMode 3 away from the table
        // and 4 "Back up to table?" close up. tablekitchen, cam10move210under and cam10move29
        // match only when not close up. cam11move210 and BACKBUTTON answer the same in both
        // states.
        if (RuntimeServices.EqualityOperator(overStuff, "cam10back28") && !global.CLOSEUP)
        {
            global.itemMode = 3;
            global.description = "Back to kitchen doorway?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "tablekitchen") && !global.CLOSEUP)
            global.description = "A rotten old table.";
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam10move210under") && !global.CLOSEUP)
        {
            global.itemMode = 3;
            global.description = "Look under the table?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam10back28") && global.CLOSEUP == MAGIC_BOOLEAN_VALUE)
        {
            global.itemMode = 4;
            global.description = "Back up to table?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam11move210"))
        {
            global.itemMode = 5;
            global.description = "Look in this corner?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam10move29") && !global.CLOSEUP)
        {
            global.itemMode = 4;
            global.description = "Look to the left?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Back to doorway?";
        }
        else
            clearStuff();
    }

    public virtual void cam11overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "cam11back28"))
        {
            global.itemMode = 5;
            global.description = "Back to door?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam11move210"))
        {
            global.itemMode = 4;
            global.description = "Look over here?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "shelves2"))
            global.description = "Some big old dusty bookshelves!";
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 5;
            global.description = "Back to doorway?";
        }
        else
            clearStuff();
    }

    public virtual void cam12overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Back to entrance hall?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam12move213"))
        {
            global.itemMode = 2;
            global.description = "Look at the fireplace?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam12move214"))
        {
            global.itemMode = 4;
            global.description = "Look in this corner?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam13move215"))
        {
            global.itemMode = 5;
            global.description = "Look in this corner?";
        }
        else
            if ((RuntimeServices.EqualityOperator(overStuff, "shelves1")) || (RuntimeServices.EqualityOperator(overStuff, "cam15move216")))
        {
            global.itemMode = 2;
            global.description = "Look over here?";
        }
        else
            clearStuff();
    }

    public virtual void cam13overs()
    {
        System.Boolean MAGIC_BOOLEAN_VALUE = true;
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Back to doorway?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam13move214"))
        {
            global.itemMode = 4;
            global.description = "Look over here?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam13move215"))
        {
            global.itemMode = 5;
            global.description = "Look in this corner?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "fireplace3d") && !global.firemoved)
        {
            global.itemMode = 6;
            global.description = "A big old cast iron fire!";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "fireplace3d") && global.firemoved == MAGIC_BOOLEAN_VALUE)
        {
            global.itemMode = 1;
            global.description = "I almost did my back in moving this thing!";
        }
        else
            clearStuff();
    }

    public virtual void cam14overs()
    {
        showStuff();
        // The three names cam14move213, cam12move214 and BACKBUTTON all produce "Look at the
        // fireplace?" at itemMode 5.
        if (RuntimeServices.EqualityOperator(overStuff, "cam14move213"))
        {
            global.itemMode = 5;
            global.description = "Look at the fireplace?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam12move214"))
        {
            global.itemMode = 5;
            global.description = "Look at the fireplace?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam14back212"))
        {
            global.itemMode = 4;
            global.description = "Back to doorway?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 5;
            global.description = "Look at the fireplace?";
        }
        else
            clearStuff();
    }

    public virtual void cam15overs()
    {
        System.Boolean MAGIC_BOOLEAN_VALUE = true;
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Back to doorway?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam15move216") && global.diningsecretfound == MAGIC_BOOLEAN_VALUE)
        {
            global.itemMode = 2;
            global.description = "Enter the secret room?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam13move215"))
        {
            global.itemMode = 4;
            global.description = "Look at the fireplace?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "shelves1"))
            global.description = "Some big heavy book shelves.";
        else
            clearStuff();
    }

    public virtual void cam16overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Back to dining room?";
        }
        else
            clearStuff();
    }

    public virtual void cam17overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "cam17back29"))
        {
            global.itemMode = 5;
            global.description = "Back up to kitchen?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam17move218"))
        {
            global.itemMode = 2;
            global.description = "Check out the Pentacle?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam17move219"))
        {
            global.itemMode = 2;
            global.description = "Look closer at the boiler?";
            // One-shot ghost trigger as above, with a separate flag and the ghost4 object.
            if (!global.ghost4moved)
            {
                global.ghost4moved = true;
                GameObject.Find("ghost4").GetComponent(typeof(ghost1moveupwards)).SendMessage("moveGhost");
            }
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam17move220"))
        {
            global.itemMode = 2;
            global.description = "Look over here?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 5;
            global.description = "Back up to kitchen?";
        }
        else
            clearStuff();
    }

    public virtual void cam18overs()
    {
        System.Boolean MAGIC_BOOLEAN_VALUE = true;
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam20move221") && global.finalbuttonpressed == MAGIC_BOOLEAN_VALUE)
        {
            global.itemMode = 2;
            global.description = "Enter the secret passageway?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "finalbutton") && !global.pentagoninplace)
        {
            global.itemMode = 1;
            global.description = "Looks like something fits here?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "finalbutton") && global.pentagoninplace == MAGIC_BOOLEAN_VALUE && !global.finalbuttonpressed)
            if ((global.crystalsused >= 5) && (global.spheresused >= 5))
        {
            global.itemMode = 6;
            global.description = "Press it into place?";
        }
        else
        {
            global.itemMode = 1;
            global.description = "Something is still missing!";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "finalbutton") && global.pentagoninplace == MAGIC_BOOLEAN_VALUE && global.finalbuttonpressed == MAGIC_BOOLEAN_VALUE)
        {
            global.itemMode = 1;
            global.description = "Pentagon stone activated!";
        }
        else
            clearStuff();
    }

    public virtual void cam19overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "indicatorhousing"))
        {
            global.itemMode = 1;
            // valves2do 3 gives "There are 3 valves left to do!", 1 gives the singular sentence,
            // and 0 or any negative count gives "All valves done!".
            if (global.valves2do > 1)
                global.description = (("There are " + global.valves2do) + " valves left to do!");
            else if (global.valves2do == 1)
                global.description = (("There is still " + global.valves2do) + " valve left to do!");
            else
                global.description = "All valves done!";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "ovendoor"))
            if (!global.boileropen)
        {
            global.itemMode = 1;
            global.description = "I can't open this it's stll too hot?";
        }
        else
        {
            global.itemMode = 1;
            global.description = "Boiler dooropened!";
        }
        else
            clearStuff();
    }

    public virtual void cam20overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam20move221"))
        {
            // Ungated here, unlike the same collider in cam18overs.
            global.itemMode = 2;
            global.description = "Enter the secret passageway?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "shelves3"))
            global.description = "Some more big old book shelves!";
        else
            clearStuff();
    }

    public virtual void cam21overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            // BACKBUTTON uses itemMode 4 at this position, where most others use 3.
            global.itemMode = 4;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam21move222"))
        {
            global.itemMode = 2;
            global.description = "Move forward?";
        }
        else
            clearStuff();
    }

    public virtual void cam22overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam22move223"))
        {
            global.itemMode = 2;
            global.description = "Do you want to go further?";
        }
        else
            clearStuff();
    }

    public virtual void cam23overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam22move223"))
        {
            // The same collider as in cam22overs, with another prompt.
            global.itemMode = 2;
            global.description = "Enter the darkness?";
        }
        else
            clearStuff();
    }

    public virtual void cam24overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 5;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam5back24"))
        {
            // Gives the same prompt and itemMode as BACKBUTTON.
            global.itemMode = 5;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam24move225"))
        {
            global.itemMode = 2;
            global.description = "Look at this doorway?";
            // One-shot ghost trigger with its own flag and the ghost5 object.
            if (!global.ghost5moved)
            {
                global.ghost5moved = true;
                GameObject.Find("ghost5").GetComponent(typeof(ghost1moveupwards)).SendMessage("moveGhost");
            }
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam24move226"))
        {
            global.itemMode = 2;
            global.description = "Move down the corridor?";
        }
        else
            clearStuff();
    }

    public virtual void cam25overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam25move228"))
        {
            global.itemMode = 2;
            global.description = "Enter the bedroom?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam26move230"))
        {
            // This collider is also handled in cam26overs, with itemMode 2 and other text.
            global.itemMode = 5;
            global.description = "Look at this door?";
        }
        else
            clearStuff();
    }

    public virtual void cam26overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam26move230"))
        {
            global.itemMode = 2;
            global.description = "Enter the bathroom?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam26move227") && global.atticphase >= 4)
        {
            global.itemMode = 2;
            global.description = "Climb up the attic?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam26move227") && global.atticphase < 4)
        {
            global.itemMode = 1;
            global.description = "Must lower the attic steps!";
        }
        else
            clearStuff();
    }

    public virtual void cam27overs()
    {
    }

    public virtual void cam28overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam28move229"))
        {
            global.itemMode = 2;
            global.description = "Look over by the window?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "mattress"))
        {
            // The mattress text depends on the position: here it is one sentence, and in
            // cam29overs it is another.
            global.itemMode = 1;
            global.description = "A blood stained mattress!";
        }
        else
            clearStuff();
    }

    public virtual void cam29overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 5;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam29move2bed"))
        {
            global.itemMode = 3;
            global.description = "Look under the bed?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "mattress"))
        {
            global.itemMode = 1;
            global.description = "A disgusting mattress!";
        }
        else
            clearStuff();
    }

    public virtual void cam30overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam30move231"))
        {
            global.itemMode = 5;
            global.description = "Look over here?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "scurtain") && !global.showercurtainopened)
        {
            // Offered only until showercurtainopened is true; after that the curtain falls to
            // clearStuff.
            global.itemMode = 2;
            global.description = "Look in the shower cubicle?";
        }
        else
            clearStuff();
    }

    public virtual void cam31overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 5;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "plughole") && !global.bathempty)
        {
            // Offered at itemMode 6 only while bathempty is false; after that it clears.
            global.itemMode = 6;
            global.description = "Pull the plug?";
        }
        else
            clearStuff();
    }

    public virtual void cam32overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Climb back down?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam32move233"))
        {
            // The three move colliders each carry their own itemMode: 2, 4 and 5.
            global.itemMode = 2;
            global.description = "Look closer?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam32move234"))
        {
            global.itemMode = 4;
            global.description = "Look over here?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam32move235"))
        {
            global.itemMode = 5;
            global.description = "Look this way?";
        }
        else
            clearStuff();
    }

    public virtual void cam33overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            clearStuff();
    }

    public virtual void cam34overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 3;
            global.description = "Turn around?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam27move232"))
        {
            // Uses the same itemMode 3 as BACKBUTTON but different text.
            global.itemMode = 3;
            global.description = "Back to the entrance?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam34move235"))
        {
            global.itemMode = 2;
            global.description = "Look at this end of the attic?";
        }
        else
            clearStuff();
    }

    public virtual void cam35overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            global.itemMode = 5;
            global.description = "Go back?";
        }
        else
            if (RuntimeServices.EqualityOperator(overStuff, "cam35move232"))
        {
            // Gives the same result as BACKBUTTON.
            global.itemMode = 5;
            global.description = "Go back?";
        }
        else
            clearStuff();
    }

    public virtual void cam36overs()
    {
        showStuff();
        if (RuntimeServices.EqualityOperator(overStuff, "BACKBUTTON"))
        {
            // BACKBUTTON is the only hotspot at this position.
            global.itemMode = 3;
            global.description = "Go back?";
        }
        else
            clearStuff();
    }

    /// <summary>
    /// Resets itemMode to 1 at the start of each handler, so a branch that sets only description
    /// leaves it at 1 instead of the last frame's value. description is not touched here and keeps
    /// the last text until a branch or clearStuff writes it.
    /// </summary>
    public virtual void showStuff()
    {
        global.itemMode = 1;
    }

    /// <summary>
    /// Fallback for names a handler does not recognise: itemMode 1 and an empty description.
    /// </summary>
    public virtual void clearStuff()
    {
        global.itemMode = 1;
        global.description = string.Empty;
    }

    /// <summary>
    /// Writes the same two values as clearStuff.
    /// </summary>
    public virtual void clearStuff2()
    {
        global.itemMode = 1;
        global.description = string.Empty;
    }

    public virtual void inventorybuttonOver()
    {
        // When reached from Update the name has already matched, so itemMode becomes 3 and the
        // description emptied by the handler stays empty.
        if (RuntimeServices.EqualityOperator(overStuff, "inventorybutton"))
            global.itemMode = 3;
        else
            clearStuff();
    }

    /// <summary>
    /// Gets mainstuff, maininventory, audiomanager and cameramovetools from this GameObject, and
    /// globalvars from the object named "Main Camera". Update dereferences global, inv and
    /// cameratools every frame, so they must be assigned before it runs; if no object has that
    /// name, the global lookup throws. Update's ray comes from Camera.main, which is found by tag,
    /// not by this name.
    /// </summary>
    public virtual void Main()
    {
        main = (mainstuff)GetComponent(typeof(mainstuff));
        inv = (maininventory)GetComponent(typeof(maininventory));
        global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
        play = (audiomanager)gameObject.GetComponent(typeof(audiomanager));
        cameratools = (cameramovetools)gameObject.GetComponent(typeof(cameramovetools));
        // Starts hover handling at position 0, so cam0overs runs first whatever value globalvars
        // held before.
        global.CAMPOSITION = 0;
    }
}
