/*
 * Plays the game's sound cues: one-shot effects at the main camera or at this object, tape
 * recordings on a dedicated source, and ambient sounds and creaks picked by random rolls. Most
 * effects go through AudioSource.PlayClipAtPoint, which creates a temporary source for each call,
 * so cues can overlap. Ambient clips and two of the music loops use PlayOneShot on this object's
 * own AudioSource instead. Main starts a ten-second timer that calls RandomAmbientSounds, which
 * turns a roll into one of thirteen playRandomambient calls, and playRandomcreak picks one of five
 * short creaks the same way.
 */
using UnityEngine;

// Play various sound cues on different events
[System.Serializable]
public class audiomanager : MonoBehaviour
{
    /// <summary>
    /// The playTape methods swap this source's clip, so starting a tape replaces any tape already
    /// playing on it, and stopTape silences it.
    /// </summary>
    public AudioSource audioTape;

	public AudioClip headexplode;
	public AudioClip squijsound;
	public AudioClip scaresound;
	
	public AudioClip noescape;
	
	public AudioClip clicktiny;
	
	public AudioClip valveturn;
	
	public AudioClip bugscamper;
	
	public AudioClip openshowercurtain;
	
	public AudioClip showerapproach;
	
	public AudioClip bathempty;
	
	public AudioClip opengrate;
	
	public AudioClip openfridge;
	
	public AudioClip lock1;
	
	public AudioClip creakdoor1;
	
	public AudioClip creakdoor2;
	
	public AudioClip creakyshort01;
	
	public AudioClip creakyshort02;
	
	public AudioClip creakyshort03;
	
	public AudioClip creakyshort04;
	
	public AudioClip creakyshort05;
	
	public AudioClip knockover;
	
	public AudioClip bats;
	
	public AudioClip picfall1;
	
	public AudioClip switch1;
	
	public AudioClip camerasound;
	
	public AudioClip papersound;
	
	public AudioClip booksound;
	
	public AudioClip spheredrop;
	
	public AudioClip dragrug;
	
	public AudioClip OrbGotClip;
	
	public AudioClip ratsound;
	
	/// <summary>
	/// Played on audioTape by playTape1 to playTape5, one recording per method.
	/// </summary>
	public AudioClip taperecording1;
	public AudioClip taperecording2;
	public AudioClip taperecording3;
	public AudioClip taperecording4;
	public AudioClip taperecording5;
	
	/// <summary>
	/// Picked by RandomAmbientSounds: a roll of 1 plays randomAmbient1, and so on up to 13.
	/// </summary>
	public AudioClip randomAmbient1;
	public AudioClip randomAmbient2;
	public AudioClip randomAmbient3;
	public AudioClip randomAmbient4;
	public AudioClip randomAmbient5;
	public AudioClip randomAmbient6;
	public AudioClip randomAmbient7;
	public AudioClip randomAmbient8;
	public AudioClip randomAmbient9;
	public AudioClip randomAmbient10;
	public AudioClip randomAmbient11;
	public AudioClip randomAmbient12;
	public AudioClip randomAmbient13;
	
	/// <summary>
	/// Exclusive upper bound of the ambient roll. With 20 the roll runs 0 to 19 and only 1 to 13
	/// play a clip, so about 13 ticks in 20 make a sound. Raising the value makes ambient sounds
	/// rarer, and a value below 14 drops the higher clips from the pool.
	/// </summary>
	public int randomMAX = 20;
	/// <summary>
	/// Holds the last ambient roll; it is updated on every tick even while RANDOMSOUNDSON is false.
	/// </summary>
	public int randomAmbient;
	public int randMusic = 1;
	public AudioClip musicloop1;
	public AudioClip musicloop2;
	public AudioClip musicloop3;
	
	/// <summary>
	/// Checked only after the roll, so turning it off silences the ambient ticks without stopping
	/// them.
	/// </summary>
	public bool RANDOMSOUNDSON = true;
	
	/// <summary>
	/// Holds the last creak roll from playRandomcreak.
	/// </summary>
	private int randCreak;
	
	public virtual void playHeadexplode(  )  
	{
		// The clip is spawned at the main camera's position; repeated calls overlap instead of
		// cutting each other off.
		AudioSource.PlayClipAtPoint( headexplode, Camera.main.transform.position );
	}
	
	public virtual void playSquijsound(  )  
	{
		AudioSource.PlayClipAtPoint( squijsound, Camera.main.transform.position );
	}
	
	public virtual void playScaresound(  )  
	{
		AudioSource.PlayClipAtPoint( scaresound, Camera.main.transform.position );
	}
	
	public virtual void playNoescape(  )  
	{
		AudioSource.PlayClipAtPoint( noescape, Camera.main.transform.position );
	}
	
	public virtual void playClick(  )  
	{
		AudioSource.PlayClipAtPoint( clicktiny, Camera.main.transform.position );
	}
	
	public virtual void playValveturn(  )  
	{
		// This cue plays at this component's own object position rather than at the main camera,
		// as do bugscamper, openfridge and ratsound.
		AudioSource.PlayClipAtPoint( valveturn, transform.position );
	}
	
	public virtual void playBugscamper(  )  
	{
		AudioSource.PlayClipAtPoint( bugscamper, transform.position );
	}
	
	public virtual void playOpenshowercurtain(  )  
	{
		AudioSource.PlayClipAtPoint( openshowercurtain, Camera.main.transform.position );
	}
	
	public virtual void playShowerapproach(  )  
	{
		AudioSource.PlayClipAtPoint( showerapproach, Camera.main.transform.position );
	}
	
	public virtual void playBathempty(  )  
	{
		AudioSource.PlayClipAtPoint( bathempty, Camera.main.transform.position );
	}
	
	public virtual void playOpengrate(  )  
	{
		AudioSource.PlayClipAtPoint( opengrate, Camera.main.transform.position );
	}
	
	public virtual void playOpenfridge(  )  
	{
		AudioSource.PlayClipAtPoint( openfridge, gameObject.transform.position );
	}
	
	public virtual void playLock1(  )  
	{
		AudioSource.PlayClipAtPoint( lock1, Camera.main.transform.position );
	}
	
	public virtual void playCreakdoor1(  )  
	{
		AudioSource.PlayClipAtPoint( creakdoor1, Camera.main.transform.position );
	}
	
	public virtual void playCreakdoor2(  )  
	{
		AudioSource.PlayClipAtPoint( creakdoor2, Camera.main.transform.position );
	}
	
	public virtual void playCreakyshort01(  )  
	{
		AudioSource.PlayClipAtPoint( creakyshort01, Camera.main.transform.position );
	}
	
	public virtual void playCreakyshort02(  )  
	{
		AudioSource.PlayClipAtPoint( creakyshort02, Camera.main.transform.position );
	}
	
	public virtual void playCreakyshort03(  )  
	{
		AudioSource.PlayClipAtPoint( creakyshort03, Camera.main.transform.position );
	}
	
	public virtual void playCreakyshort04(  )  
	{
		AudioSource.PlayClipAtPoint( creakyshort04, Camera.main.transform.position );
	}
	
	public virtual void playCreakyshort05(  )  
	{
		AudioSource.PlayClipAtPoint( creakyshort05, Camera.main.transform.position );
	}

	public virtual void playKnockover(  )  
	{
		AudioSource.PlayClipAtPoint( knockover, Camera.main.transform.position );
	}
	
	public virtual void playBats(  )  
	{
		AudioSource.PlayClipAtPoint( bats, Camera.main.transform.position );
	}
	
	public virtual void playPicfall1(  )  
	{
		AudioSource.PlayClipAtPoint( picfall1, Camera.main.transform.position );
	}
	
	public virtual void playSwitch1(  )  
	{
		AudioSource.PlayClipAtPoint( switch1, Camera.main.transform.position );
	}
	
	public virtual void playCamera(  )  
	{
		AudioSource.PlayClipAtPoint( camerasound, Camera.main.transform.position );
	}
	
	public virtual void playPaper(  )  
	{
		AudioSource.PlayClipAtPoint( papersound, Camera.main.transform.position );
	}
	
	public virtual void playOpenbook(  )  
	{
		AudioSource.PlayClipAtPoint( booksound, Camera.main.transform.position );
	}
		
	public virtual void playSpheredrop(  )  
	{
		AudioSource.PlayClipAtPoint( spheredrop, Camera.main.transform.position );
	}
	
	public virtual void playDragrug(  )  
	{
		AudioSource.PlayClipAtPoint( dragrug, Camera.main.transform.position );
	}
	
	public virtual void playOrbgot(  )  
	{
		AudioSource.PlayClipAtPoint( OrbGotClip, Camera.main.transform.position );
	}
	
	public virtual void playRatsound(  )  
	{
		AudioSource.PlayClipAtPoint( ratsound, gameObject.transform.position );
	}
	
	////// TAPE RECORDINGS /////////
	
	public virtual void playTape1(  )  
	{
		// The clip is assigned before Play, so the source starts the new recording from its
		// beginning.
		audioTape.clip = taperecording1; audioTape.Play();
	}
	
	public virtual void playTape2(  )  
	{
		audioTape.clip = taperecording2; audioTape.Play();
	}
	
	public virtual void playTape3(  )  
	{
		audioTape.clip = taperecording3; audioTape.Play();
	}
	
	public virtual void playTape4(  )  
	{
		audioTape.clip = taperecording4; audioTape.Play();
	}
	
	public virtual void playTape5(  )  
	{
		audioTape.clip = taperecording5; audioTape.Play();
	}
	
	public virtual void stopTape(  )  
	{
		audioTape.Stop();
	}
	
	////// TAPE RECORDINGS /////////
	
	/// RANDOM CALLOUTS ////////////
	
	public virtual void playMusicloop1(  )  
	{
		// PlayOneShot layers the clip over whatever this object's AudioSource is already playing,
		// and it ignores that source's loop setting.
		audio.PlayOneShot(musicloop1);
	}
	
	public virtual void playMusicloop2(  )  
	{
		audio.PlayOneShot(musicloop2);
	}
	
	public virtual void playMusicloop3(  )  
	{
		// Unlike the other two loops, this one plays through a temporary source at the camera
		// position.
		AudioSource.PlayClipAtPoint( musicloop3, Camera.main.transform.position );
	}
	
	public virtual void RandomThing(  )  
	{
		// The int overload of Random.Range excludes its maximum, so the delay is a whole number
		// from 5 to 9 seconds.
		float timex = Random.Range(5, 10);
		
		// The method reschedules itself by name, so a single call keeps it repeating at random
		// intervals.
		Invoke("RandomThing", timex);
	}
	
	public virtual void RandomAmbientSounds(  )  
	{
		// Example with randomMAX at 20: a roll of 7 plays randomAmbient7, while 0 or 14 to 19
		// match no branch below and leave that tick silent.
		randomAmbient = Random.Range(0, randomMAX);
		
		if (RANDOMSOUNDSON){
		
		
			if (randomAmbient == 1) {
				playRandomambient1(); 
			} else if (randomAmbient == 2) {
				playRandomambient2(); 
			} else if (randomAmbient == 3) {
				playRandomambient3();
			} else if (randomAmbient == 4) {
				playRandomambient4();
			} else if (randomAmbient == 5) {
				playRandomambient5();
			} else if (randomAmbient == 6) {
				playRandomambient6();
			} else if (randomAmbient == 7) {
				playRandomambient7();
			} else if (randomAmbient == 8) {
				playRandomambient8();
			} else if (randomAmbient == 9) {
				playRandomambient9();
			} else if (randomAmbient == 10) {
				playRandomambient10();
			} else if (randomAmbient == 11) {
				playRandomambient11();
			} else if (randomAmbient == 12) {
				playRandomambient12();
			} else if (randomAmbient == 13) {
				playRandomambient13();
			}
		}	
	}
	
	public virtual void playRandomambient1(  )  
	{
		// Each playRandomambient method layers its clip on this object's AudioSource with
		// PlayOneShot.
		audio.PlayOneShot(randomAmbient1);
	}
	
	public virtual void playRandomambient2(  )  
	{
		audio.PlayOneShot(randomAmbient2);
	}
	
	public virtual void playRandomambient3(  )  
	{
		audio.PlayOneShot(randomAmbient3);
	}

	public virtual void playRandomambient4(  )  
	{
		audio.PlayOneShot(randomAmbient4);
	}

	public virtual void playRandomambient5(  )  
	{
		audio.PlayOneShot(randomAmbient5);
	}
	
	public virtual void playRandomambient6(  )  
	{
		audio.PlayOneShot(randomAmbient6);
	}
	
	public virtual void playRandomambient7(  )  
	{
		audio.PlayOneShot(randomAmbient7);
	}

	public virtual void playRandomambient8(  )  
	{
		audio.PlayOneShot(randomAmbient8);
	}
	
	public virtual void playRandomambient9(  )  
	{
		audio.PlayOneShot(randomAmbient9);
	}
	
	public virtual void playRandomambient10(  )  
	{
		audio.PlayOneShot(randomAmbient10);
	}
	
	public virtual void playRandomambient11(  )  
	{
		audio.PlayOneShot(randomAmbient11);
	}
	
	public virtual void playRandomambient12(  )  
	{
		audio.PlayOneShot(randomAmbient12);
	}
	
	public virtual void playRandomambient13(  )  
	{
		audio.PlayOneShot(randomAmbient13);
	}
	
	public virtual void playRandomcreak(  )  
	{
		// The int overload excludes 6, so the roll is 1 to 5; every value matches exactly one
		// branch below, and each creak is equally likely.
		randCreak = Random.Range(1, 6);
		
		// Writes the chosen creak number to the Unity console on every call.
		print("CREAK PLAYED = " + randCreak);
		
		if (randCreak == 1){
			playCreakyshort01(); 
		} else if (randCreak == 2){
			playCreakyshort02(); 
		} else if (randCreak == 3){
			playCreakyshort03(); 
		} else if (randCreak == 4){
			playCreakyshort04(); 
		} else if (randCreak == 5){
			playCreakyshort05(); 
		} 
		
	}

		
	 	

	public virtual void Main(  )  
	{
		// The first RandomAmbientSounds call comes after 10 seconds and then repeats every 10
		// seconds; calling Main again adds a second repeating timer.
		InvokeRepeating("RandomAmbientSounds", 10, 10);
	}
	
}
