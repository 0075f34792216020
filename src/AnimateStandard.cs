/*
 * Drives a tappable character scene. A tap plays one of four random Animator states, with a
 * matching clip unless muted. The VoiceRepeater callbacks switch the character between hearing and
 * talking poses. An immediate-mode GUI draws the exit, record, screenshot and scene-change
 * buttons. Animator state is driven only through named bool parameters, and each handler sets a
 * group of them at once, turning one on and the others it touches off.
 */
using UnityEngine;
using System.Collections;
using TouchScript.Gestures;
using System;

public class AnimateStandard : MonoBehaviour
{
	public GUISkin camera;
	public GUISkin board;
	public GUISkin button;
	public GUISkin exit;
	public GUISkin rec;
	public GUISkin recOn;
	
	public Animator girlAnimator;
	
	public AudioClip anim1;
	public AudioClip anim2;
	public AudioClip anim3;
	public AudioClip anim5;

	public AudioClip shutter;
	
	/// <summary>
	/// Read once in Start from the "mute" PlayerPrefs key, where 1 means muted; it gates the tap
	/// clips and the shutter sound.
	/// </summary>
	private bool mute;
	private bool screenshot;
	private bool screenshotFb;

	private string language = string.Empty;
	
	private bool listen;
	
	private VoiceRepeater repeater;

	private bool animate=true;

	private string stadium = string.Empty;
	
	void Awake()
	{
		// This replaces any Animator assigned on the component; GameObject.Find returns null if no
		// active object has this exact name, and GetComponent would then throw.
		girlAnimator = GameObject.Find("girl2_prefab_game").GetComponent<Animator>();
		
		
		
	}
	void Start()
	{
		if (PlayerPrefs.GetInt ("mute") == 1) {
			mute=true;
				}
				else {
			mute=false;
				}
		language = Application.systemLanguage.ToString();

		// Stamps the time, in whole seconds expressed as milliseconds (see getTime), under
		// last_action; handleAnims refreshes it on every tap.
		PlayerPrefs.SetFloat ("last_action", getTime ());
		// The VoiceRepeater must sit on the same GameObject; the calls below hook this class's
		// handlers into it before the record button can start it.
		repeater = GetComponent<VoiceRepeater>();
		
		repeater.RegisterStartListen(StartListen);
		
		repeater.RegisterStartTalking(StartTalking);
		
		repeater.UnRegisterEndTalking(StopTalking);
		
		repeater.RegisterTalking(Talk);
		
		repeater.RegisterEndTalking(EndTalking);
		
		repeater.RegisterTalkingLevelMute(Mute);
		
		if (UnityEngine.Application.HasUserAuthorization(UserAuthorization.Microphone))
		{
		}
	}
	void Update(){
	}
	
	private void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable keeps a single tap handler attached, so
		// toggling the component doesn't stack callbacks.
		GetComponent<TapGesture>().Tapped += tappedHandler;
	}
	
	private void OnDisable()
	{
		GetComponent<TapGesture>().Tapped -= tappedHandler;
	}
	
	private void tappedHandler(object sender, EventArgs eventArgs)
	{
		
		// Each tap starts a separate handleAnims, so quick repeated taps run overlapping
		// coroutines that all write the Animator flags.
		StartCoroutine ("handleAnims");
	}
	
	private void StartListen()
	{
		
	}
	
	private void StartTalking()
	{
		
	}
	
	private void EndTalking()
	{
		
		
		// When the repeater ends talking, turns talk2hear on and clears the talk, hear and
		// tap-animation flags.
		girlAnimator.SetBool ("talk2idle", false);
		girlAnimator.SetBool ("hear2talk", false);
		girlAnimator.SetBool ("idle2hear", false);
		girlAnimator.SetBool ("talk2hear", true);
		girlAnimator.SetBool ("anim4", false);
		girlAnimator.SetBool ("anim1", false);
		girlAnimator.SetBool ("anim2", false);
		girlAnimator.SetBool ("anim3", false);
		girlAnimator.SetBool ("anim5", false);
	}
	
	private void StopTalking()
	{
		
	}
	
	private void Talk(float sound)
	{
		
		
		
		// Called by the repeater while talking; the level argument is ignored, and every call
		// turns on hear2talk alone.
		girlAnimator.SetBool ("anim4", false);
		girlAnimator.SetBool ("idle2hear", false);
		girlAnimator.SetBool ("talk2hear", false);
		girlAnimator.SetBool ("hear2talk", true);
		girlAnimator.SetBool ("talk2idle", false);

		girlAnimator.SetBool ("anim1", false);
		girlAnimator.SetBool ("anim2", false);
		girlAnimator.SetBool ("anim3", false);
		girlAnimator.SetBool ("anim5", false);


	}
	
	private void Mute(float sound)
	{
	}
	

	/// <summary>
	/// The delay is a tiny fraction of a frame, e.g. 0.01 × 0.016 s ≈ 0.00016 s, so in practice
	/// this resumes on a later frame, leaving the chosen anim flag set for at least one frame
	/// before anim4 takes over.
	/// </summary>
	IEnumerator wait(){
		
		//change anim to idle
		
		yield return new WaitForSeconds (0.01f * Time.deltaTime);
		
		girlAnimator.SetBool ("anim4", true);
		girlAnimator.SetBool ("anim2", false);
		girlAnimator.SetBool ("anim3", false);
		girlAnimator.SetBool ("anim1", false);
		girlAnimator.SetBool ("anim5", false);
		girlAnimator.SetBool ("talk2idle", false);
		girlAnimator.SetBool ("hear2talk", false);
		girlAnimator.SetBool ("idle2hear", false);
		girlAnimator.SetBool ("talk2hear", false);
	}
	
	
	IEnumerator handleAnims(){

		PlayerPrefs.SetFloat ("last_action", getTime ());

		// With int arguments the upper bound is excluded, so r is 0, 1, 2 or 3, and each value has
		// its own case.
		int r=UnityEngine.Random.Range(0,4);

		
		yield return new WaitForSeconds (0.01f * Time.deltaTime);


		UnityEngine.Debug.Log("randomized:"+r);



		
		// Cases 0 to 3 turn on anim1, anim2, anim3 and anim5 respectively; talk2hear is left as it
		// was.
		switch (r) {
			
		case 0:
			//girl anim
			

			girlAnimator.SetBool ("anim4", false);
			girlAnimator.SetBool ("anim1", true);
			girlAnimator.SetBool ("anim2", false);
			girlAnimator.SetBool ("anim3", false);
			girlAnimator.SetBool ("anim5", false);
			girlAnimator.SetBool ("talk2idle", false);
			girlAnimator.SetBool ("hear2talk", false);
			girlAnimator.SetBool ("idle2hear", false);
			

			
			
			// audio is the AudioSource on this GameObject; setting clip and calling Play cuts off
			// any tap clip still playing.
			if (!mute) {
				audio.clip=anim1;
				
				audio.Play();}
			
			


			
			break;
			
			

		case 1:
			//girl anim
			
			
			girlAnimator.SetBool ("anim4", false);
			girlAnimator.SetBool ("anim2", true);
			girlAnimator.SetBool ("anim1", false);
			girlAnimator.SetBool ("anim3", false);
			girlAnimator.SetBool ("anim5", false);
			girlAnimator.SetBool ("talk2idle", false);
			girlAnimator.SetBool ("hear2talk", false);
			girlAnimator.SetBool ("idle2hear", false);
			

			
			
			if (!mute) {
				audio.clip=anim2;
				audio.Play();
			}
			
			
			
			
			break;
			
		case 2:
			//girl anim
			

			girlAnimator.SetBool ("anim4", false);
			girlAnimator.SetBool ("anim3", true);
			girlAnimator.SetBool ("anim2", false);
			girlAnimator.SetBool ("anim1", false);
			girlAnimator.SetBool ("anim5", false);
			girlAnimator.SetBool ("talk2idle", false);
			girlAnimator.SetBool ("hear2talk", false);
			girlAnimator.SetBool ("idle2hear", false);
			

			
			
			if (!mute) {
				audio.clip=anim3;
				audio.Play();}
			
			
			
			
			break;
			
		case 3:
			//girl anim
			

			girlAnimator.SetBool ("anim4", false);
			girlAnimator.SetBool ("anim3", false);
			girlAnimator.SetBool ("anim2", false);
			girlAnimator.SetBool ("anim1", false);
			girlAnimator.SetBool ("anim5", true);
			girlAnimator.SetBool ("talk2idle", false);
			girlAnimator.SetBool ("hear2talk", false);
			girlAnimator.SetBool ("idle2hear", false);
			
			
			
			
			if (!mute) {
				audio.clip=anim5;
				audio.Play();}
			
			
			
			
			break;
			
		default:
			girlAnimator.SetBool ("anim4", true);
			girlAnimator.SetBool ("anim2", false);
			girlAnimator.SetBool ("anim1", false);
			girlAnimator.SetBool ("anim3", false);
			girlAnimator.SetBool ("anim5", false);
			girlAnimator.SetBool ("talk2idle", false);
			girlAnimator.SetBool ("hear2talk", false);
			girlAnimator.SetBool ("idle2hear", false);
			
			break;
		}
		// Yielding on wait keeps this coroutine alive until the follow-up flags are applied.
		yield return StartCoroutine (wait ());
		
	}
	
	/// <summary>
	/// Button rectangles scale with Screen.height using integer division, e.g. at 1080 px the exit
	/// button is 108 px square at (36, 36), the record button is 135 px at y 720 and the camera
	/// button is 180 px at y 900.
	/// </summary>
	void OnGUI() {

		GUI.skin = exit;
		if (GUI.Button (new Rect (Screen.height / 30, Screen.height / 30, Screen.height / 10,Screen.height/10), string.Empty)) {
			// Saved before LoadLevel so the Menu scene can read the flag after the switch.
			PlayerPrefs.SetInt ("backFromGameplay", 1);
			PlayerPrefs.Save ();
			AirScript.showCachedAirSmartWallAd();
			Application.LoadLevel ("Menu");
		}
		

		
		if (listen) {
			GUI.skin = recOn;
		} else {
			GUI.skin = rec;
		}

		
		if (GUI.Button (new Rect (Screen.height / 30, Screen.height - Screen.height / 3, Screen.height / 8,Screen.height/8), string.Empty)) {
			
			// The first press starts the repeater and switches to the hearing pose; the next press
			// stops it and returns to anim4.
			if (!listen) {
				listen=true;
				repeater.StartTalking(null, 44100);
				girlAnimator.SetBool("anim4", false);
				girlAnimator.SetBool("idle2hear", true);
				girlAnimator.SetBool("hear2talk", false);
				girlAnimator.SetBool("talk2idle", false);
				girlAnimator.SetBool("anim1", false);
				girlAnimator.SetBool("anim2", false);
				girlAnimator.SetBool("anim3", false);
				girlAnimator.SetBool("anim5", false);
				
			}else{
				listen=false;
				repeater.StopTalking();
				girlAnimator.SetBool("anim4", true);
				girlAnimator.SetBool("idle2hear", false);
				girlAnimator.SetBool("talk2hear", false);
				girlAnimator.SetBool("hear2talk", false);
				girlAnimator.SetBool("talk2idle", false);
				girlAnimator.SetBool("anim1", false);
				girlAnimator.SetBool("anim2", false);
				girlAnimator.SetBool("anim3", false);
				girlAnimator.SetBool("anim5", false);
			}
		}
		
		GUI.skin = camera;
		if (GUI.Button (new Rect (Screen.height / 30, Screen.height - Screen.height / 6, Screen.height / 6, Screen.height / 6), string.Empty)) {

			if (!mute) {
				audio.PlayOneShot(shutter);
			}
			animate=false;

            Debug.Log ("Trying to write scrteenshot here: " + Application.persistentDataPath);
            // The name is stamped to the second, so two captures in the same second get the same
            // name.
            String screenshotFile = "../../../../screenshot" + System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".png";
            Application.CaptureScreenshot (screenshotFile);

            // showSSDialog shows the confirmation box half a second later.
            StartCoroutine (showSSDialog ());
		}
		
		GUI.skin = button;
		
		// GUI.skin is a shared asset, so this size change persists; it is set back to 40 right
		// after the button.
		GUI.skin.button.fontSize = Screen.height / 16;
		
			if (GUI.Button (new Rect (Screen.width - Screen.width / 2.8f, Screen.height - Screen.height / 9, Screen.width / 3, Screen.height / 8), "Start Real Mode")) {
				Application.LoadLevel ("Game");
			}
			
		GUI.skin.button.fontSize = 40;
		
		// showSSDialog sets screenshot and the OK button clears it, so the box stays up across
		// OnGUI calls until dismissed.
		if (screenshot) {
			GUI.skin=board;
			GUI.skin.box.fontSize=40;
			GUI.Box(new Rect(Screen.width/2-Screen.width/4,Screen.height/2-Screen.height/4,Screen.width/2,Screen.height/2),Strings.getScreenShot(language));
			GUI.skin=button;
			if (GUI.Button (new Rect (Screen.width/2-Screen.width/8,Screen.height/2, Screen.width/4, Screen.height/8),"OK")) {
				screenshot=false;
			}}
		
		if (screenshotFb) {
			GUI.skin=board;
			GUI.skin.box.fontSize=40;
			GUI.Box(new Rect(Screen.width/2-Screen.width/4,Screen.height/2-Screen.height/4,Screen.width/2,Screen.height/2),Strings.getScreenShotFb(language));
			GUI.skin=button;
			if (GUI.Button (new Rect (Screen.width/2-Screen.width/8,Screen.height/2, Screen.width/4, Screen.height/8),"OK")) {
				screenshotFb=false;
			}}
		
		
		
		
		
		
		
	}
	
	private void SetInit()    {
		// Enabling the component runs OnEnable, which attaches the tap handler.
		enabled = true;
	}
	
	
	void OnHideUnity(bool isGameShown)
	{
		// A time scale of zero also stalls WaitForSeconds, so pending tap and dialog coroutines
		// resume only once the game is shown again.
		if (!isGameShown) {
			
			Time.timeScale=0;
		}
		else
		Time.timeScale=1;
	}
	
	IEnumerator showSSDialog(){
		yield return new WaitForSeconds (0.5f);
		screenshot = true;

	}

	/// <summary>
	/// Truncates Time.time to whole seconds before scaling, e.g. 3.7 s gives 3000, so the value
	/// moves in steps of 1000.
	/// </summary>
	public static long getTime(){
		return  (long)(Time.time) * 1000L;
	}
}
