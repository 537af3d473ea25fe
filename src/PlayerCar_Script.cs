/*
 * Drives a wheel-collider truck from keyboard and static input values, draws its on-screen
 * controls and level dialogs with the immediate-mode GUI, and runs the level timer and the win,
 * crash, time-over and pause outcomes. Start loads textures, button styles and sounds from
 * Resources and lays out the control rectangles in an 800 by 480 reference space scaled to the
 * screen. Each Update applies brakes, motor torque and steering, recomputes engine RPM and gear,
 * and tests whether the object named sattelzugmaschine_02 sits inside the parking area. Each OnGUI
 * then reads the flags set by Update, collisions and buttons and picks the dialog to draw. Static
 * fields are reached through the class, not an instance, and keep their values across level loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerCar_Script : MonoBehaviour {
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider BackLeftWheel;
	public WheelCollider BackRightWheel;
	public Texture Starttexture;
	public Texture buttontexture;
	public GUIStyle labels;
	public Texture ForwardButtonNormalText;
	public Texture ForwardButtonActiveText;
	public Texture2D TitleTexture;
	public Texture2D warningtexture;
	public Texture2D levelfailedtxture;
	public Texture2D LevelPausedTexture;
	public Texture ParkingToggleBtn;
	public Texture ReverseToggleBtn;
	public GUIStyle CameraButtonStyle;
	public GUIStyle RestartButtonStyle;
	public GUIStyle LevelsButtonStyle;
	public GUIStyle NextButtonStyle;
	public GUIStyle PausedButtonStyle;
	public GUIStyle ResumeButtonStyle;
	public Texture BrakeButtonNormalText;
	public Texture BrakeButtonActiveText;
	/// <summary>
	/// Read by playstate to choose the pressed or normal texture for the accelerator and brake
	/// buttons.
	/// </summary>
	public static bool ForwardButtonPressed = false;
	public static bool BackwardButtonPressed = false;
	public static bool CameraViewChanged = false;
	public static bool BrakeButtonPressed = false;
	public bool levelCompleted;
	public static bool isCrashed;
	public bool timeOver;
	/// <summary>
	/// Set in Start from the 800 by 480 layout, so they match the screen size at the time the level
	/// starts.
	/// </summary>
	public static Rect btnForwardRect;
	public static Rect btnForwardRect1;
	public static Rect btnBackwardRect;
	public static Rect tglbtnParkingRect;
	public static Rect btnBrakeRect;
	public static Rect btnBrakeRect1;
	private Rect GroupRect;
	private Rect CameraRect;
	private Rect pauseRect;
	private Rect DialogBoxRect;
	public static bool isParkingGear = true;
	public static bool crashed= true;
	public static bool TrailerParked;
	public static bool cemratuch = true;
	public static bool cemracollision = false;
	public ArrayList trackers = new ArrayList ();
	public Hashtable trackerLookup = new Hashtable ();
	/// <summary>
	/// Indexed by CurrentGear in Update, so it must hold at least one entry and CurrentGear must
	/// stay inside its bounds.
	/// </summary>
	public float[] GearRatio;
	public int CurrentGear;
	public int score;
	public bool isDeathAds = true;
	public bool ischartboostAds = true;
	public bool Isresume;
	public float EngineTorque = 50.0f;
	public float MaxEngineRPM = 300.0f;
	public float MinEngineRPM = 100.0f;
	/// <summary>
	/// Scales the front-wheel motor torque in Update; its sign and size come from outside this
	/// class.
	/// </summary>
	public static float simplevaue;
	public static float brakevaue;
	private float EngineRPM;
	public GUISkin mainskin;
	private bool doWindow0 = false;
	public GUIStyle style;
	private eCameraAngles cameraCurrentView = eCameraAngles.steeringview;
	private egamestate gmstate = egamestate.play;
	/// <summary>
	/// Multiplied by 10 to give the front steer angle in degrees, so a value of 1 gives 10 degrees.
	/// </summary>
	public static float xAxis;
	public AudioSource aud;
	public AudioClip diconnectbodysounds;
	public AudioClip enginstartsound;
	public AudioClip Idlesound;
	public bool isPaused;
	public bool isAdCalled;
	public bool issleepede;
	bool isleadAds = true;
	public bool isMenuAds = true;
	public int w;
	public int h;
	/// <summary>
	/// Whole seconds since level load plus one, refreshed each OnGUI while the level is running;
	/// the timer and time-over checks compare against it.
	/// </summary>
	public int startTime;
	/// <summary>
	/// Seconds left, computed in OnGUI as timeDuration minus startTime; with 160 and a startTime of
	/// 31 it shows 129.
	/// </summary>
	public int Etimer;
	/// <summary>
	/// Holds startTime at the moment of pausing so the resume step can add the paused interval to
	/// timeDuration.
	/// </summary>
	public int timer;
	/// <summary>
	/// Whole-second Time.time at which the crash dialog first appears, set once per crash.
	/// </summary>
	public static int time1;
	public bool timenoted;
	/// <summary>
	/// Level length in seconds; the level is over once startTime reaches it, and resuming from
	/// pause adds to it.
	/// </summary>
	public double timeDuration =160;
	public ConfigurableJoint myJoint;

	/// <summary>
	/// Seeds startTime from Time.time before the first OnGUI overwrites it with the level-relative
	/// count.
	/// </summary>
	public virtual void Awake(){
		startTime=(int)Time.time;
	}
	
	/// <summary>
	/// Resets per-level static flags, loads every texture, style and sound by resource name, and
	/// builds all layout rectangles; OnGUI depends on these being set first.
	/// </summary>
	public virtual void Start () {
		Time.timeScale=1;
		// isCrashed is static and survives a level load, whichever dialog button loaded it.
		isCrashed=false;
		w = Screen.width;
		h = Screen.height;
		TrailerParked=false;
		// Lowers the rigidbody's centre of mass by half a unit, which makes the truck harder to
		// tip in turns.
		rigidbody.centerOfMass = new Vector3(0, -0.5f, 0);
		ForwardButtonNormalText =  (Texture) Resources.Load ("accelerator");
		ForwardButtonActiveText =  (Texture) Resources.Load ("accelerator");
		ParkingToggleBtn =  (Texture) Resources.Load ("parking");
		ReverseToggleBtn =  (Texture) Resources.Load ("reverse");
		BrakeButtonNormalText = (Texture)Resources.Load ("brake");
		BrakeButtonActiveText = (Texture)Resources.Load ("brake");
		TitleTexture = (Texture2D) Resources.Load ("level-cmplted-frame");
		warningtexture= (Texture2D) Resources.Load ("warning");
		levelfailedtxture=(Texture2D) Resources.Load ("failed-frame");
		buttontexture= (Texture) Resources.Load ("button");

		CameraButtonStyle.normal.background= (Texture2D) Resources.Load ("camera");
		CameraButtonStyle.hover.background = (Texture2D) Resources.Load ("camera");
		CameraButtonStyle.active.background = (Texture2D) Resources.Load ("camera");

		diconnectbodysounds = ( AudioClip) Resources.Load ("Glass_Break-sample_artist-958181291") ;
		enginstartsound = (AudioClip) Resources.Load ("startsound");
		Idlesound = (AudioClip) Resources.Load ("EngineIdle");

		LevelPausedTexture = (Texture2D)Resources.Load ("pause-menu-frame");
		
		RestartButtonStyle.normal.background= (Texture2D) Resources.Load ("restart-btn-off");
		RestartButtonStyle.hover.background = (Texture2D) Resources.Load ("restart-btn-on");
		RestartButtonStyle.active.background = (Texture2D) Resources.Load ("restart-btn-on");
		
		LevelsButtonStyle.normal.background= (Texture2D) Resources.Load ("main-menu-btn-off");
		LevelsButtonStyle.hover.background = (Texture2D) Resources.Load ("main-menu-btn-on");
		LevelsButtonStyle.active.background = (Texture2D) Resources.Load ("main-menu-btn-on");
		
		NextButtonStyle.normal.background= (Texture2D) Resources.Load ("next-btn-off");
		NextButtonStyle.hover.background = (Texture2D) Resources.Load ("next-btn-on");
		NextButtonStyle.active.background = (Texture2D) Resources.Load ("next-btn-on");
		
		PausedButtonStyle.normal.background= (Texture2D) Resources.Load ("pause");
		PausedButtonStyle.hover.background = (Texture2D) Resources.Load ("pause");
		PausedButtonStyle.active.background = (Texture2D) Resources.Load ("pause");		
		
		ResumeButtonStyle.normal.background= (Texture2D) Resources.Load ("resume-btn-off");
		ResumeButtonStyle.hover.background = (Texture2D) Resources.Load ("resume-btn-on");
		ResumeButtonStyle.active.background = (Texture2D) Resources.Load ("resume-btn-on");							
		
		// Each rectangle runs through GetWidth and GetHeight, so on a 1600 by 960 screen x 720
		// becomes 1440 and height 139 becomes 278.
		btnForwardRect= new Rect(GetWidth(300+420),GetHeight(275+60),GetWidth(60),GetHeight(139));
		btnForwardRect1= new Rect(GetWidth(300+420),GetHeight(275+75),GetWidth(60),GetHeight(125));
		
		btnBackwardRect= new Rect(GetWidth(180),GetHeight(40),GetWidth(150),GetHeight(69));		
		
		tglbtnParkingRect= new Rect(GetWidth(300+360),GetHeight(75+105),GetWidth(130),GetHeight(130));
		
		btnBrakeRect= new Rect(GetWidth(550),GetHeight(405),GetWidth(150),GetHeight(69));		
		btnBrakeRect1= new Rect(GetWidth(550),GetHeight(415),GetWidth(150),GetHeight(59));		
		
		GroupRect= new Rect(0,0,GetWidth(800),GetHeight(480));
		DialogBoxRect= new Rect((Screen.width/2) - 380,(Screen.height/2) -250,300,300);		
		CameraRect= new Rect(GetWidth(300+430),GetHeight(10),GetWidth(60),GetHeight(59));		
		pauseRect= new Rect(GetWidth(10),GetHeight(10),GetWidth(60),GetHeight(59));
		
		
		
		CameraViewChanged = false;
		// Starts in Normal, so the first camera button press moves to the far view built in
		// setCameraView.
		cameraCurrentView= eCameraAngles.Normal;
		labels.normal.textColor = Color.yellow;
		labels.fontSize=GetWidth(36);
		labels.font=(Font) Resources.Load ("28 Days Later_0");
		
		myJoint = (ConfigurableJoint) GetComponent ("ConfigurableJoint");
		// Plays the start sound once and queues the idle clip to loop in two seconds.
		audio.PlayOneShot (enginstartsound);
		audio.clip = Idlesound;
		audio.PlayDelayed(2);
	}

	/// <summary>
	/// Per frame: brakes, pause toggle, drag, engine RPM and gear, audio pitch, the parking check,
	/// drive torque, steering, and touch tracker upkeep, in that order.
	/// </summary>
	public virtual void Update () {
		GameObject parkingArea= GameObject.Find("parkingarea");
		GameObject Sattle=GameObject.Find ("sattelzugmaschine_02");
		// Space puts 10 brake torque on all four wheels, but the front wheels are assigned
		// brakevaue further down, so by the end of Update only the rear wheels keep this value.
		if(Input.GetKey("space")==true)
		{
			print ("space");
			int breakpower=10;
			FrontLeftWheel.brakeTorque = breakpower;
			FrontRightWheel.brakeTorque = breakpower;
			BackLeftWheel.brakeTorque = breakpower;
			BackRightWheel.brakeTorque = breakpower;
		}
		else
		{
			FrontLeftWheel.brakeTorque =0;
			FrontRightWheel.brakeTorque = 0;
			BackLeftWheel.brakeTorque = 0;
			BackRightWheel.brakeTorque = 0;

		}
		// Escape toggles pause. Pausing stores the current startTime, and resuming adds the level
		// time spent paused, counted as startTime counts it, to timeDuration. The pause dialog sets
		// timeScale to 0, so the level clock stands still and a pause costs no time.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		
				if (gmstate == egamestate.play)
								{
					isPaused=true;
					audio.Pause();						
					timer=startTime;
					transform.rigidbody.Sleep();
					}
				else
								{
					isPaused=false;
					gmstate = egamestate.play;
					timeDuration +=  (int)(Time.timeSinceLevelLoad+1)-timer;
				}	
		// Drag grows with speed: at 25 units per second it is 0.1.
		rigidbody.drag= rigidbody.velocity.magnitude /250;
		// Average front-wheel rpm times the current gear ratio; ShiftGears reads this value
		// straight after.
		EngineRPM = ((FrontLeftWheel.rpm+FrontRightWheel.rpm)/2)*GearRatio[CurrentGear];
		ShiftGears();
		// Maps RPM to pitch as 1 plus RPM over MaxEngineRPM: 150 of 300 gives 1.5, and anything
		// above 300 is held at 2.
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1;
		if (audio.pitch > 2)
			audio.pitch = 2;

		// Completion needs the named object within 0.8 units of the parking area on both x and z;
		// height is ignored, and levelCompleted is not cleared here once set.
		if (Sattle.transform.position.x <= parkingArea.transform.position.x + 0.8f)
						if (Sattle.transform.position.x >= parkingArea.transform.position.x - 0.8f)
								if (Sattle.transform.position.z <= parkingArea.transform.position.z + 0.8f)
										if (Sattle.transform.position.z >= parkingArea.transform.position.z - 0.8f) {
												print ("level completed");
												levelCompleted = true;
										}
			((tuchsteering)GetComponent (typeof(tuchsteering))).enabled=true;
		

		
		
		// Torque is divided by the gear ratio, so higher ratios give less torque per input: 50
		// torque, ratio 2 and input 1 give 25.
		FrontLeftWheel.motorTorque = ((EngineTorque/GearRatio[CurrentGear]) * PlayerCar_Script.simplevaue);
		FrontRightWheel.motorTorque = ((EngineTorque/GearRatio[CurrentGear]) * PlayerCar_Script.simplevaue);				

		
		
		FrontLeftWheel.steerAngle = 10 * PlayerCar_Script.xAxis;

		FrontRightWheel.steerAngle = 10 * PlayerCar_Script.xAxis;
		
		// Replaces the front-wheel brake torque set by the space check above with the static brake
		// input.
		FrontLeftWheel.brakeTorque = PlayerCar_Script.brakevaue;
		FrontRightWheel.brakeTorque = PlayerCar_Script.brakevaue;
		
		// count the number of fingers currently on the screen
		int fingerCount = Input.touchCount;

		// clean up any stale trackers
		foreach (TouchTracker tracker in trackers)
		{
			tracker.Clean();
		}
		
		// go through every finger that's currently in contact
		// with the surface
		foreach (Touch touch in Input.touches)
		{
			// we keep a lookup table from fingerId to tracker
			// object using a hashtable. this makes it fast to
			// tell if we're tracking this finger and to get
			// the existing tracker object. if we've never seen
			// this finger before, it'll return null
			TouchTracker tracker = (TouchTracker) trackerLookup[touch.fingerId];
			
			// if we are tracking this finger, update it with the
			// state of the finger for this frame
			if (tracker != null)
			{
				tracker.Update(touch);
			}
			
			// if we aren't tracking it yet, begin tracking it
			else
			{
				tracker = BeginTracking(touch);
			}	
		}

		// check all of our trackers that we didn't update to see
		// if they need to have interactions interpreted based on
		// finger up information, as no updates means that these
		// trackers did not have a finger associated with them
		
		// first, we'll make a list of them so that we don't have
		// to remove prior to enumeration
		
		ArrayList doneTrackers = new ArrayList();
		
		// A tracker whose isDirty is false after the touch loop had no finger this frame and is
		// ended below.
		foreach (TouchTracker tracker in trackers)
		{
			if (!tracker.isDirty)
			{
				doneTrackers.Add(tracker);
			}
		}
		
		// now we can iterate over a safe list
		foreach (TouchTracker tracker in doneTrackers)
		{
			EndTracking(tracker);		
		}
	}

	/// <summary>
	/// Checks each contact point, so a hit that reports several contacts with an Aicar-tagged
	/// collider plays the break sound once per contact.
	/// </summary>
	public virtual void OnCollisionEnter(Collision collision)
	{

		foreach (ContactPoint contact in collision.contacts)
		{

			if(contact.otherCollider.tag.Equals("Aicar")){
				isCrashed=true;
				cemracollision=true;
				audio.PlayOneShot (diconnectbodysounds);
			}
		}
	}
	

	/// <summary>
	/// Registers the tracker in both the list Update walks and the fingerId lookup, so the next
	/// frame finds it by fingerId.
	/// </summary>
	public virtual TouchTracker BeginTracking(Touch touch)
	{

		TouchTracker tracker = new TouchTracker(touch);
		trackers.Add(tracker);
		trackerLookup[touch.fingerId] = tracker;
		
		return tracker;
	}

	
	public virtual void EndTracking(TouchTracker tracker)
	{
		tracker.End();
		trackers.Remove(tracker);
		// The key is set to null rather than removed; a lookup then still returns null, so a new
		// touch with that fingerId starts a new tracker.
		trackerLookup[tracker.fingerId] = null;
	}
	
	/// <summary>
	/// Etimer is updated after showgui, so the time label drawn this call shows the value from the
	/// previous call.
	/// </summary>
	public virtual void OnGUI()
	{
		showgui();
		Etimer = (int) (timeDuration - startTime);
	}


	/// <summary>
	/// Runs the branches in order: running HUD, level complete, crashed, start-time refresh, timer
	/// label or time over, then pause; a later branch can redraw or change state set by an earlier
	/// one in the same call.
	/// </summary>
	public virtual void showgui()
	{
		if (gmstate == egamestate.play)
						{	
								playstate ();
								// Resetting timeScale each call while running undoes the 0 left by
								// a dialog once play resumes.
								Time.timeScale = 1;
								((tuchsteering)GetComponent (typeof(tuchsteering))).enabled = true;
								
						}
		if (levelCompleted == true && isCrashed == false && isPaused==false) {
			// Saves score before the line below recomputes it; because the branch repeats every
			// OnGUI while its flags hold, later calls store the computed value. The next level's
			// key gets its own index as value.
			PlayerPrefs.SetInt(Application.loadedLevelName, score);
			PlayerPrefs.SetInt("LockedLevel"+ ( Application.loadedLevel +1),Application.loadedLevel +1);
			PlayerPrefs.Save();
	

			Time.timeScale=0;
			transform.rigidbody.Sleep();
			score = (int)(timeDuration - startTime);
			((tuchsteering)GetComponent (typeof(tuchsteering))).enabled = false;
			ShowDialog (eDialogs.Success);
			gmstate = egamestate.nonplay;
			transform.FindChild("Camera").audio.Pause();
			audio.Pause();
			if (isleadAds == true) {
				print("Ads Placed c 1");
				isleadAds = false;
				}
		}
		else if (isCrashed == true && isPaused==false && levelCompleted == false) {

			// Forces the view to Normal and then toggles, so each call here moves the camera to
			// the far view, 30 units behind and 15 above the truck.
			if ( cemracollision == true ){
					cameraCurrentView = eCameraAngles.Normal;
					setCameraView();
					}

			if (isDeathAds == true) {
				print ("Ads Placed game over 2");
				isDeathAds = false;
			}

			gmstate = egamestate.nonplay;
			((tuchsteering)GetComponent (typeof(tuchsteering))).enabled = false;
			// Notes the dialog time once per crash: a crash at Time.time 12.3 gives (int)13.8,
			// which is 13.
			if (timenoted == false) {
				time1 = (int)(Time.time + 1.5f);
				timenoted = true;
				}
			int timeplay = (int)Time.time;
			// The dialog only appears when the whole second equals time1; the Crashed dialog then
			// sets timeScale to 0, which stops Time.time inside that second and keeps the dialog
			// showing.
			if(timeplay == time1)
			ShowDialog(eDialogs.Crashed);
			transform.FindChild("Camera").audio.Pause();
			audio.Pause();
			
		}
		if (isCrashed == false && isPaused==false && levelCompleted == false)
						{
			// Stops advancing once the level has ended, crashed or paused, which freezes both the
			// timer label and the score.
			startTime = (int)Time.timeSinceLevelLoad+1;
				}

		// With timeDuration 160 the label shows until startTime reaches 160, then timeOver is set
		// and stays set.
		if(!(startTime >= timeDuration))
		{
			labels.fontSize = TimerFormat.getFontSize(20);
			GUI.Box(new Rect (0.72f*w ,0.02f *h, 200, 40), "Time : "+TimerFormat.FormatTime(Etimer),labels);
		}
		else{
			timeOver=true;
		}
		
		// The isCrashed check lets a crash dialog take priority over the time-over dialog.
		if(timeOver==true && isCrashed==false)
		{
			print ("timeover");
			transform.rigidbody.Sleep();
			Time.timeScale=0;
			gmstate=egamestate.nonplay;
			((tuchsteering)GetComponent (typeof(tuchsteering))).enabled = false;
			if (isDeathAds == true) {
				print ("Ads Placed game over 3");
				isDeathAds = false;
			}
			ShowDialog(eDialogs.TimeOver);
			transform.FindChild("Camera").audio.Pause();
			audio.Pause();
			
		}
		
		// Runs after playstate in the same call, so a pause button press takes effect at once:
		// timeScale drops to 0 and the Paused dialog is drawn.
		if (isPaused == true&& timeOver==false && isCrashed==false )
						{
			transform.rigidbody.Sleep();
			transform.FindChild("Camera").audio.Pause();
			Time.timeScale=0;
			gmstate=egamestate.nonplay;
			((tuchsteering)GetComponent (typeof(tuchsteering))).enabled = false;
			ShowDialog(eDialogs.Paused);
			audio.Pause();
	

				}
	}
	/// <summary>
	/// Restarts the engine audio if anything paused it, draws the state textures for the
	/// accelerator, parking or reverse and brake, and handles the pause and camera buttons.
	/// </summary>
	public virtual void playstate()
	{
		if(audio.isPlaying==false)
			audio.Play();

		// Pressed states use the shorter rectangles, which start lower so the button appears to
		// sink.
		if(ForwardButtonPressed)
			GUI.DrawTexture(btnForwardRect1, ForwardButtonActiveText);
		else			
		GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);
		
			if(isParkingGear)
			GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
			else
				GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);
		if(BrakeButtonPressed)
			GUI.DrawTexture(btnBrakeRect1, BrakeButtonActiveText);
		else
			GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
		
			
		
		// The on-screen pause button does the same as Escape. It records startTime so that Resume
		// charges no paused time.
		if(GUI.Button(pauseRect, string.Empty, PausedButtonStyle))
		{
			isPaused = true;
			audio.Pause();						
			timer=startTime;
			transform.rigidbody.Sleep();
			if (isMenuAds == true) {
				print("Ads Placed Paused 222222");
				isMenuAds = false;
			}

		}
		if(GUI.Button(CameraRect, string.Empty, CameraButtonStyle))
			setCameraView();
		
		GUI.skin=mainskin;
		
		
	}

	/// <summary>
	/// Draws one dialog inside GroupRect with positions from the 800 by 480 layout; buttons only
	/// load a level or change flags, and nothing here changes gmstate except Resume.
	/// </summary>
	public virtual void ShowDialog(eDialogs dialog)
	{
		if(dialog == eDialogs.Success)
		{
			GUI.BeginGroup(GroupRect);
			
			GUI.DrawTexture(new Rect(GetWidth(180),GetHeight(40),GetWidth(440),GetHeight(334)), TitleTexture);

			if(GUI.Button(new Rect( GetWidth(470), GetHeight(200),GetWidth(100),GetHeight(54) ), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel ("manue");
			}
			if(GUI.Button(new Rect( GetWidth(345), GetHeight(200),GetWidth(100),GetHeight(54) ), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel (Application.loadedLevelName);
			}
			if(GUI.Button(new Rect( GetWidth(220), GetHeight(200),GetWidth(100),GetHeight(54) ), string.Empty, NextButtonStyle))
			{
				Application.LoadLevel (Application.loadedLevel+1);
			}
			
			GUI.EndGroup(); 
			
		}
		else if(dialog == eDialogs.Crashed)
		{
			
			// Freezes game time once the crash dialog is drawn, which also stops Time.time for the
			// time1 check in showgui.
			Time.timeScale=0;
			GUI.BeginGroup(GroupRect);

			GUI.DrawTexture(new Rect(GetWidth(180),GetHeight(40),GetWidth(440),GetHeight(334)), levelfailedtxture);

			if(GUI.Button(new Rect( GetWidth(250), GetHeight(75+125),GetWidth(100),GetHeight(54) ), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel (Application.loadedLevelName);
				isCrashed=false;
			}
			if(GUI.Button(new Rect( GetWidth(420), GetHeight(75+125),GetWidth(100),GetHeight(54) ), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel ("manue");
			}
			
			GUI.EndGroup(); 
			
			
		}
		else if(dialog == eDialogs.TimeOver)
		{
			
			
			GUI.BeginGroup(GroupRect);
			
			GUI.DrawTexture(new Rect(GetWidth(180),GetHeight(40),GetWidth(440),GetHeight(334)), levelfailedtxture);
			
			if(GUI.Button(new Rect( GetWidth(250), GetHeight(75+125),GetWidth(100),GetHeight(54) ), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel (Application.loadedLevelName);
			}
			if(GUI.Button(new Rect( GetWidth(420), GetHeight(75+125),GetWidth(100),GetHeight(54) ), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel ("manue");
			}
			
			GUI.EndGroup(); 
			
		}
		else if(dialog == eDialogs.Paused)
		{
			GUI.BeginGroup(GroupRect);
			
			GUI.DrawTexture(new Rect(GetWidth(180),GetHeight(40),GetWidth(440),GetHeight(334)), LevelPausedTexture);

			// Resume puts gmstate back to play so the next showgui runs playstate and resets
			// timeScale to 1.
			if(GUI.Button(new Rect( GetWidth(220), GetHeight(75+125),GetWidth(100),GetHeight(54) ), string.Empty, ResumeButtonStyle))
			{
				isPaused=false;
				transform.FindChild("Camera").audio.Play();
				gmstate=egamestate.play;
				timeDuration += (int)(Time.timeSinceLevelLoad+1)-timer;
				Debug.Break();
				Debug.Log(gameObject.name + " Pause");
				
			}
			if(GUI.Button(new Rect( GetWidth(190+155), GetHeight(75+125),GetWidth(100),GetHeight(54) ), string.Empty, RestartButtonStyle))
			{
				
				Application.LoadLevel (Application.loadedLevelName);
			}
			if(GUI.Button(new Rect( GetWidth(470), GetHeight(75+125),GetWidth(100),GetHeight(54) ), string.Empty, LevelsButtonStyle))
			{



				Application.LoadLevel ("manue");
			}
			
			GUI.EndGroup();
			
			
		} 
	}

	/// <summary>
	/// Toggles between two camera placements, each rebuilt from the truck's own position and
	/// rotation so the result does not depend on where the camera was before.
	/// </summary>
	public virtual void setCameraView()
	{
		
		// The far view: rotate the camera to match the truck, tilt it down, then move it 30 units
		// back and 15 up.
		if(cameraCurrentView == eCameraAngles.Normal)
		{
			CameraViewChanged = true;
			cemratuch = true;
			transform.FindChild("Camera").transform.position=transform.position;
			transform.FindChild("Camera").transform.rotation = Quaternion.identity;
			transform.FindChild("Camera").transform.rotation = transform.rotation;
			transform.FindChild("Camera").transform.Rotate (new Vector3 (26.1409f, 369.7499f, 2.52682f));
			transform.FindChild("Camera").transform.position=transform.FindChild("Camera").transform.position + transform.forward*-30+transform.up*15;

			cameraCurrentView = eCameraAngles.steeringview;
		}
		else if(cameraCurrentView == eCameraAngles.steeringview)
		{
			// The near view: same reset, a slightly smaller tilt, then 2.9 forward, 5.3 up and
			// 0.59 to the left.
			cemratuch = false;
			transform.FindChild("Camera").transform.position=transform.position;
			transform.FindChild("Camera").transform.rotation = Quaternion.identity;
			transform.FindChild("Camera").transform.rotation = transform.rotation;
			transform.FindChild("Camera").transform.Rotate(new Vector3(23.1409f,365.7499f,2.52682f));
			transform.FindChild("Camera").transform.position=transform.FindChild("Camera").transform.position + transform.forward*2.9f+transform.up*5.3f+transform.right *-0.59f;
			CameraViewChanged = false;
			cameraCurrentView = eCameraAngles.Normal;
		}
	}

	/// <summary>
	/// Changes gear only when RPM leaves the Min to Max band; both checks can run in one call, and
	/// if no ratio fits, CurrentGear stays as it was.
	/// </summary>
	public virtual void ShiftGears()
	{
		int AppropriateGear;
		// Picks the lowest index whose front-left rpm times ratio stays below the maximum: with
		// ratios 4, 2, 1, max 300 and rpm 100, index 0 gives 400 and index 1 gives 200, so gear 1
		// is chosen.
		if (EngineRPM >= MaxEngineRPM) {
			AppropriateGear = CurrentGear;
			for (int i=0; i<GearRatio.Length; i++) {
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM) {
					AppropriateGear = i;
					break;
				}
			}
			
			CurrentGear = AppropriateGear;
		}
		
		// Picks the highest index whose front-left rpm times ratio stays above the minimum; the
		// test uses the front-left wheel only, while EngineRPM averages both front wheels.
		if (EngineRPM <= MinEngineRPM) {
			AppropriateGear = CurrentGear;
			for (int j=GearRatio.Length-1; j>=0; j--) {
				if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM ) {
					AppropriateGear = j;
					break;
				}
			}
			
			CurrentGear = AppropriateGear;
		}
	}

	/// <summary>
	/// Scales a y value from the 480-high reference to the screen: 240 on a 960-high screen gives
	/// 480, truncated to int.
	/// </summary>
	public virtual int GetHeight(float value) 
	{ 
		float percentage = (value*100)/480;
		return (int)(Screen.height * percentage /100); 
	} 
	
	/// <summary>
	/// Scales an x value from the 800-wide reference to the screen: 400 on a 1280-wide screen gives
	/// 640, truncated to int.
	/// </summary>
	public virtual int GetWidth(float value)
	{ 
		float percentage = (value*100)/800;
		return (int)(Screen.width * percentage /100);
	} 
}
