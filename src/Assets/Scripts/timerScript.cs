using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class timerScript : MonoBehaviour {
	// this script measures time real time
	public globalvars globals;
	private float startTime;
	private float pausedTime;
	private float currentTime;
	private float overallTime;
	public string textTime;
	public bool timeron;
	public int minutes;
	public int seconds;
	public int totalseconds;
	public int timesaved;
	public Text timertextObject;
	public float guiTime;
	
	
	public timerScript(){
		timeron=true;
		}
	

 public virtual void Start () {
   startTime = Time.time;
 }
 

 public virtual void wait1sec (){
 	// Until this runs, one second after Main, timesaved is 0, so the clock at first shows only
 	// this run's time.
 	timesaved=(int)globals.totalsecondssaved;
 	print ("TIME SAVED = "+timesaved);
 	}
 	

 public virtual void OnGUI () {
 if(timeron){ //https://forum.unity3d.com/threads/formatting-system-datetime-frame-time.356188/
   overallTime = Time.time;                                // this time is extracted from overallTime
   // timesaved is added both here and in unpauseTimer, so after a pause the two cancel and the
   // clock resumes at the paused value. For example, guiTime 125.7 shows 02:05, because the cast
   // binds before /60 and gives 125/60 = 2.
   guiTime = Time.time - startTime + timesaved;
   		minutes = (int) guiTime/60;
  			 seconds = (int)guiTime%60;
  			 totalseconds = (int)guiTime;
  			 textTime = string.Format("{0:00}:{1:00}", minutes, seconds);
   		timertextObject.text=textTime;
   }else{
 	overallTime = Time.time;//dummy line to keep overall time going at normal speed
 	}
 }

 public virtual void pauseTimer () {
   timeron=false;
   currentTime = guiTime;
 }
       
       public virtual void unpauseTimer () {
   timeron=true;
   startTime = overallTime - currentTime + timesaved;                   // this is how to adjust the timer after a pause
 }

 public virtual void stopTimer () {
   timeron=false;
 }
 
 
 public virtual void Main () {
		globals=(globalvars)GameObject.Find("Main Camera").GetComponent(typeof(globalvars));
 totalseconds=0;
 Invoke("wait1sec",1);
 }
}
