/*
 * Drives a four-cube combination lock that lowers an attic ladder in stages. Each cube steps
 * through four positions, each with its own shown number, turning a quarter turn per click.
 * checkCorrect compares the four numbers against one combination per stage, then advances
 * global.atticphase, saves it with ES2 and rotates the ladder further. Clicks are accepted only at
 * camera spot 26 while atticphase is below 4, and the turning flag blocks new clicks until the
 * current cube's tween calls stopTurning. Main fetches the shared components and cube objects,
 * then schedules checkAtticdoor to restore the ladder angle for the saved phase.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class numberpuzzle : MonoBehaviour
{
	private globalvars global;

	private audiomanager play;

	private cameramovetools cameratools;

	private GameObject ATTICLADDER;

	private GameObject CUBE1;

	private GameObject CUBE2;

	private GameObject CUBE3;

	private GameObject CUBE4;

	private Ray ray;

	private RaycastHit hit;

	private object clicked;

	/// <summary>
	/// True while a cube tween runs; checkClicks sets it and only stopTurning, called from a
	/// tween's oncomplete, clears it.
	/// </summary>
	private bool turning;

	/// <summary>
	/// Each cube has a position 1 to 4 and the number shown there; the constructor starts all four
	/// at position 1, showing 1, 3, 4 and 8.
	/// </summary>
	private int cube1pos;

	private int cube1number;

	private int cube2pos;

	private int cube2number;

	private int cube3pos;

	private int cube3number;

	private int cube4pos;

	private int cube4number;

	public numberpuzzle()
	{
		cube1pos = 1;
		cube1number = 1;
		cube2pos = 1;
		cube2number = 3;
		cube3pos = 1;
		cube3number = 4;
		cube4pos = 1;
		cube4number = 8;
	}

	public virtual void checkAtticdoor()
	{
		// Each of these calls advances its cube one step, so after load cube 1 shows 2 and cube 4
		// shows 6. Each call also runs checkCorrect against the current phase.
		checkCube1();
		checkCube4();
		// Rotates the ladder to the angle for the current phase: -5, -10 and -15 degrees for
		// phases 1 to 3 and -70 for 4 or more. A phase below 1 leaves it as placed.
		if (global.atticphase == 1)
		{
			iTween.RotateTo(ATTICLADDER, iTween.Hash("x", -5, "islocal", true, "time", 0.8f, "easetype", "linear"));
		}
		else if (global.atticphase == 2)
		{
			iTween.RotateTo(ATTICLADDER, iTween.Hash("x", -10, "islocal", true, "time", 0.8f, "easetype", "linear"));
		}
		else if (global.atticphase == 3)
		{
			iTween.RotateTo(ATTICLADDER, iTween.Hash("x", -15, "islocal", true, "time", 0.8f, "easetype", "linear"));
		}
		else if (global.atticphase >= 4)
		{
			iTween.RotateTo(ATTICLADDER, iTween.Hash("x", -70, "islocal", true, "time", 0.8f, "easetype", "linear"));
		}
	}

	public virtual void LateUpdate()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonUp(0) && !cameratools.cameramoving && Physics.Raycast(ray, out hit))
		{
			clicked = hit.collider.name;
			checkClicks();
		}
	}

	public virtual void checkClicks()
	{
		// Only one cube can turn at a time; a click on any cube while turning is true is ignored,
		// not queued.
		if (global.atticphase < 4 && global.CAMPOSITION == 26)
		{
			if (RuntimeServices.EqualityOperator(clicked, "numcube1") && !turning)
			{
				turning = true;
				checkCube1();
				Debug.Log(RuntimeServices.op_Addition("CUBE 1 CLICKED = ", cube1number));
				play.playClick();
			}
			else if (RuntimeServices.EqualityOperator(clicked, "numcube2") && !turning)
			{
				turning = true;
				checkCube2();
				Debug.Log(RuntimeServices.op_Addition("CUBE 2 CLICKED = ", cube2number));
				play.playClick();
			}
			else if (RuntimeServices.EqualityOperator(clicked, "numcube3") && !turning)
			{
				turning = true;
				checkCube3();
				Debug.Log(RuntimeServices.op_Addition("CUBE 3 CLICKED = ", cube3number));
				play.playClick();
			}
			else if (RuntimeServices.EqualityOperator(clicked, "numcube4") && !turning)
			{
				turning = true;
				checkCube4();
				Debug.Log(RuntimeServices.op_Addition("CUBE 4 CLICKED = ", cube4number));
				play.playClick();
			}
		}
	}

	public virtual void checkCorrect()
	{
		// Each stage's combination is checked only when atticphase equals that stage, so stages
		// must be solved in order. Example: at phase 1 the target 1, 6, 6, 6 means cube 1 at
		// position 1 and cubes 2, 3 and 4 each one click past their start.
		if (cube1number == 1 && cube2number == 3 && cube3number == 4 && cube4number == 8 && global.atticphase == 0)
		{
			Debug.Log("CORRECT CORRECT 1");
			global.atticphase = 1;
			ES2.Save(1, "atticphase");
			play.playCreakyshort05();
			iTween.RotateTo(ATTICLADDER, iTween.Hash("x", -5, "islocal", true, "time", 0.8f, "easetype", "linear"));
		}
		// These are separate ifs, so a phase raised above is seen by the next check in the same
		// call; since neighbouring combinations differ, at most one stage advances per call.
		if (cube1number == 1 && cube2number == 6 && cube3number == 6 && cube4number == 6 && global.atticphase == 1)
		{
			Debug.Log("CORRECT CORRECT 2");
			global.atticphase = 2;
			ES2.Save(2, "atticphase");
			play.playCreakyshort05();
			iTween.RotateTo(ATTICLADDER, iTween.Hash("x", -10, "islocal", true, "time", 0.8f, "easetype", "linear"));
		}
		if (cube1number == 1 && cube2number == 9 && cube3number == 1 && cube4number == 4 && global.atticphase == 2)
		{
			Debug.Log("CORRECT CORRECT 3");
			global.atticphase = 3;
			ES2.Save(3, "atticphase");
			play.playCreakyshort05();
			iTween.RotateTo(ATTICLADDER, iTween.Hash("x", -15, "islocal", true, "time", 0.8f, "easetype", "linear"));
		}
		// The last stage plays a different sound and swings the ladder to -70 over 2 seconds
		// instead of 0.8; atticphase 4 then stops checkClicks from accepting clicks.
		if (cube1number == 1 && cube2number == 9 && cube3number == 3 && cube4number == 9 && global.atticphase == 3)
		{
			Debug.Log("CORRECT CORRECT 4");
			global.atticphase = 4;
			ES2.Save(4, "atticphase");
			play.playCreakdoor1();
			iTween.RotateTo(ATTICLADDER, iTween.Hash("x", -70, "islocal", true, "time", 2, "easetype", "linear"));
		}
	}

	public virtual void checkCube1()
	{
		// Cube 1 cycles positions 1→2→3→4→1, and the number it shows equals its position.
		if (cube1pos == 1)
		{
			cube1pos = 2;
			cube1number = 2;
			rotateCube1();
		}
		else if (cube1pos == 2)
		{
			cube1pos = 3;
			cube1number = 3;
			rotateCube1();
		}
		else if (cube1pos == 3)
		{
			cube1pos = 4;
			cube1number = 4;
			rotateCube1();
		}
		else if (cube1pos == 4)
		{
			cube1pos = 1;
			cube1number = 1;
			rotateCube1();
		}
		checkCorrect();
	}

	public virtual void rotateCube1()
	{
		// iTween's RotateBy takes amounts in full turns, so 0.25 is 90 degrees about local x and
		// four clicks bring the cube back to its start face; oncomplete calls stopTurning on this
		// object.
		iTween.RotateBy(CUBE1, iTween.Hash("x", 0.25f, "islocal", true, "time", 0.2f, "easetype", "linear", "oncomplete", "stopTurning", "oncompletetarget", gameObject));
	}

	public virtual void checkCube2()
	{
		// Cube 2 shows 3, 6, 9 and 0 at positions 1 to 4.
		if (cube2pos == 1)
		{
			cube2pos = 2;
			cube2number = 6;
			rotateCube2();
		}
		else if (cube2pos == 2)
		{
			cube2pos = 3;
			cube2number = 9;
			rotateCube2();
		}
		else if (cube2pos == 3)
		{
			cube2pos = 4;
			cube2number = 0;
			rotateCube2();
		}
		else if (cube2pos == 4)
		{
			cube2pos = 1;
			cube2number = 3;
			rotateCube2();
		}
		checkCorrect();
	}

	public virtual void rotateCube2()
	{
		iTween.RotateBy(CUBE2, iTween.Hash("x", 0.25f, "islocal", true, "time", 0.2f, "easetype", "linear", "oncomplete", "stopTurning", "oncompletetarget", gameObject));
	}

	public virtual void checkCube3()
	{
		// Cube 3 shows 4, 6, 1 and 3 at positions 1 to 4.
		if (cube3pos == 1)
		{
			cube3pos = 2;
			cube3number = 6;
			rotateCube3();
		}
		else if (cube3pos == 2)
		{
			cube3pos = 3;
			cube3number = 1;
			rotateCube3();
		}
		else if (cube3pos == 3)
		{
			cube3pos = 4;
			cube3number = 3;
			rotateCube3();
		}
		else if (cube3pos == 4)
		{
			cube3pos = 1;
			cube3number = 4;
			rotateCube3();
		}
		checkCorrect();
	}

	public virtual void rotateCube3()
	{
		iTween.RotateBy(CUBE3, iTween.Hash("x", 0.25f, "islocal", true, "time", 0.2f, "easetype", "linear", "oncomplete", "stopTurning", "oncompletetarget", gameObject));
	}

	public virtual void checkCube4()
	{
		// Cube 4 shows 8, 6, 4 and 9 at positions 1 to 4.
		if (cube4pos == 1)
		{
			cube4pos = 2;
			cube4number = 6;
			rotateCube4();
		}
		else if (cube4pos == 2)
		{
			cube4pos = 3;
			cube4number = 4;
			rotateCube4();
		}
		else if (cube4pos == 3)
		{
			cube4pos = 4;
			cube4number = 9;
			rotateCube4();
		}
		else if (cube4pos == 4)
		{
			cube4pos = 1;
			cube4number = 8;
			rotateCube4();
		}
		checkCorrect();
	}

	public virtual void rotateCube4()
	{
		iTween.RotateBy(CUBE4, iTween.Hash("x", 0.25f, "islocal", true, "time", 0.2f, "easetype", "linear", "oncomplete", "stopTurning", "oncompletetarget", gameObject));
	}

	public virtual void stopTurning()
	{
		turning = false;
	}

	public virtual void Main()
	{
		global = (globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
		play = (audiomanager)GameObject.Find("Main Camera").GetComponent(typeof(audiomanager));
		cameratools = (cameramovetools)GameObject.Find("Main Camera").GetComponent(typeof(cameramovetools));
		ATTICLADDER = GameObject.Find("atticladder");
		CUBE1 = GameObject.Find("numcube1");
		CUBE2 = GameObject.Find("numcube2");
		CUBE3 = GameObject.Find("numcube3");
		CUBE4 = GameObject.Find("numcube4");
		// The ladder is restored after a 0.5 second delay rather than at once. checkAtticdoor
		// reads global.atticphase, so the saved phase must already be in globalvars by then.
		Invoke("checkAtticdoor", 0.5f);
	}
}
