/*
 * Runs one level of a vehicle game: physics and input in Update, and the HUD and end-of-level
 * menus in OnGUI. Update reads the space key and the shared static inputs simplevaue, brakevaue
 * and xAxis, then sets brake, motor and steer values on the front and rear WheelColliders, picks a
 * gear through ShiftGears and sets the engine pitch. It raises levelCompleted once the "truck"
 * object is within 3 units of "parkingarea", and it keeps one dumperTouchTracker per finger.
 * OnCollisionEnter raises isCrashed, and OnGUI calls showgui, which turns the levelCompleted,
 * isCrashed, timeOver and isPaused flags into a frozen game and a dialog. Start must run before
 * the first OnGUI because it builds every layout rect from an 800x480 reference through GetWidth
 * and GetHeight.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;
using Array = System.Array;
using Object = UnityEngine.Object;

/// <summary>
/// The static fields belong to the class, not to one vehicle, and keep their values across scene
/// loads. That is why Start resets isCrashed and TrailerParked explicitly.
/// </summary>
[Serializable]
public class dumperscript : MonoBehaviour
{
    /// <summary>
    /// All four wheels take brake torque, but only the front pair gets motor torque and steering.
    /// FrontLeftWheel.rpm alone drives the gear search in ShiftGears.
    /// </summary>
    public WheelCollider FrontLeftWheel;

    public WheelCollider FrontRightWheel;

    public WheelCollider BackLeftWheel;

    public WheelCollider BackRightWheel;

    public Texture Starttexture;

    public Texture buttontexture;

    public GUIStyle labels;

    /// <summary>
    /// Start reloads these textures and the ones below from Resources, so anything assigned in the
    /// inspector is replaced at run time.
    /// </summary>
    public Texture ForwardButtonNormalText;

    public Texture ForwardButtonActiveText;

    public Texture2D TitleTexture;

    public Texture2D warningtexture;

    public Texture2D levelfailedtxture;

    public Texture2D LevelPausedTexture;

    public Texture2D timeframe;

    public Texture ParkingToggleBtn;

    public Texture ReverseToggleBtn;

    /// <summary>
    /// Start overwrites the normal, hover and active backgrounds of these styles with loaded
    /// textures.
    /// </summary>
    public GUIStyle CameraButtonStyle;

    public GUIStyle RestartButtonStyle;

    public GUIStyle LevelsButtonStyle;

    public GUIStyle NextButtonStyle;

    public GUIStyle PausedButtonStyle;

    public GUIStyle ResumeButtonStyle;

    public Texture BrakeButtonNormalText;

    public Texture BrakeButtonActiveText;

    /// <summary>
    /// Only read here: playstate uses it to choose the accelerator texture and rect.
    /// </summary>
    [NonSerialized]
    public static bool ForwardButtonPressed;

    [NonSerialized]
    public static bool BackwardButtonPressed;

    [NonSerialized]
    public static bool CameraViewChanged;

    [NonSerialized]
    public static bool BrakeButtonPressed;

    /// <summary>
    /// Set by Update's parking-area check and cleared only in Start. While true and not crashed or
    /// paused, showgui freezes the game and shows the Success dialog.
    /// </summary>
    public bool levelCompleted;

    /// <summary>
    /// Set by OnCollisionEnter on contact with an "Aicar"-tagged collider. It is cleared in Start
    /// and by the Crashed dialog's restart button.
    /// </summary>
    [NonSerialized]
    public static bool isCrashed;

    /// <summary>
    /// Set once startTime reaches timeDuration. It blocks the pause dialog and brings up the
    /// TimeOver dialog unless the vehicle has crashed.
    /// </summary>
    public bool timeOver;

    /// <summary>
    /// Start builds these rects in 800x480 reference units. Each "1" variant is the pressed look:
    /// shorter, with the same bottom edge. For example, 335+139 and 350+125 both end at about 474.
    /// </summary>
    [NonSerialized]
    public static Rect btnForwardRect;

    [NonSerialized]
    public static Rect btnForwardRect1;

    [NonSerialized]
    public static Rect btnBackwardRect;

    [NonSerialized]
    public static Rect tglbtnParkingRect;

    [NonSerialized]
    public static Rect btnBrakeRect;

    [NonSerialized]
    public static Rect btnBrakeRect1;

    private Rect GroupRect;

    private Rect CameraRect;

    private Rect pauseRect;

    private Rect timeframeRect;

    private Rect DialogBoxRect;

    /// <summary>
    /// One-shot guard, so the success-screen ad call runs once per scene load even though showgui
    /// repeats every OnGUI call.
    /// </summary>
    private bool isleadAds = true;

    /// <summary>
    /// Indexed by CurrentGear in both the RPM and the torque formulas. The array must be non-empty
    /// and CurrentGear must be a valid index, or Update throws.
    /// </summary>
    public float[] GearRatio;

    public int CurrentGear;

    /// <summary>
    /// Seconds left on the clock when the level was completed, computed in showgui as timeDuration
    /// minus startTime.
    /// </summary>
    public int score;

    /// <summary>
    /// Picks which texture playstate draws in the toggle rect: true draws the parking texture,
    /// false the reverse texture.
    /// </summary>
    [NonSerialized]
    public static bool isParkingGear = true;

    [NonSerialized]
    public static bool TrailerParked;

    /// <summary>
    /// Active touch trackers in creation order. Update iterates them to clean, match and end
    /// trackers each frame.
    /// </summary>
    public ArrayList trackers = new ArrayList();

    /// <summary>
    /// Maps a fingerId to its tracker. EndTracking sets the entry to null instead of removing the
    /// key.
    /// </summary>
    public Hashtable trackerLookup = new Hashtable();

    /// <summary>
    /// Shared by the crash and time-over branches, so only one of those two ad spawns happens per
    /// scene load. isMenuAds guards the pause-button ad the same way.
    /// </summary>
    public bool isDeathAds = true;

    public bool isMenuAds = true;

    [NonSerialized]
    public static bool crashed = true;

    [NonSerialized]
    public static bool cemratuch = true;

    /// <summary>
    /// Divided by the current gear ratio and scaled by simplevaue to give front motor torque. For
    /// example, 50 / 2 × 1 gives 25.
    /// </summary>
    public float EngineTorque = 50f;

    /// <summary>
    /// Scales the engine pitch as |EngineRPM / MaxEngineRPM| + 1, capped at 2. It is also the
    /// upshift threshold in ShiftGears.
    /// </summary>
    public float MaxEngineRPM = 300f;

    public float MinEngineRPM = 100f;

    /// <summary>
    /// Static throttle factor multiplied into the front motor torque every Update.
    /// </summary>
    [NonSerialized]
    public static float simplevaue;

    /// <summary>
    /// Static brake amount. Space sets it to 20 while held and to 0 on release; any positive value
    /// lights the brake lights and brakes all four wheels.
    /// </summary>
    [NonSerialized]
    public static float brakevaue;

    private float EngineRPM;

    public GUISkin mainskin;

    private bool doWindow0;

    public GUIStyle style;

    /// <summary>
    /// setCameraView cycles this through Normal, BackView, topview, steeringview and back to
    /// Normal.
    /// </summary>
    private CameraAngles cameraCurrentView = CameraAngles.Normal;

    /// <summary>
    /// While play, showgui draws the HUD and forces timeScale to 1 on every OnGUI call. Each end or
    /// pause branch sets nonplay, and only the Resume button sets play again.
    /// </summary>
    private gamestate gmstate = gamestate.play;

    [NonSerialized]
    public static float xAxis;

    public AudioSource aud;

    public AudioClip diconnectbodysounds;

    public AudioClip enginstartsound;

    public AudioClip Idlesound;

    public bool isPaused;

    public bool isAdCalled;

    public bool issleepede;

    /// <summary>
    /// Screen size captured once in Start. It positions the timer box at 75% width and 2% height.
    /// </summary>
    public int w;

    public int h;

    /// <summary>
    /// Elapsed level seconds plus one, truncated. showgui rewrites it only while the game is
    /// running, so it freezes on completion, crash or pause. For example, 40.7 s gives 41.
    /// </summary>
    public int startTime;

    public int Etimer;

    /// <summary>
    /// Snapshot of startTime taken when the pause button is pressed, later read when resuming.
    /// </summary>
    public int timer;

    /// <summary>
    /// Level time limit in seconds. It is compared with startTime and enlarged on resume.
    /// </summary>
    public double timeDuration = 160;

    public ConfigurableJoint myJoint;

    /// <summary>
    /// Start replaces these with objects found by name. If either is missing, GameObject.Find
    /// returns null and Start throws when disabling its renderer.
    /// </summary>
    public GameObject leftBrakeLight;

    public GameObject rightBrakeLight;

    /// <summary>
    /// Prefab instantiated by the crash and time-over branches, at most once per scene load because
    /// of isDeathAds.
    /// </summary>
    public GameObject admob;

    /// <summary>
    /// Time.time counts from application start, not level load, so this value only holds until
    /// showgui first overwrites it.
    /// </summary>
    public virtual void Awake()
    {
        startTime = (int) Time.time;
    }

    /// <summary>
    /// Resets the per-level flags, loads HUD art and sounds, builds the layout rects and starts the
    /// engine audio.
    /// </summary>
    public virtual void Start()
    {
        levelCompleted = false;
        timeOver = false;
        isCrashed = false;
        // Moves the rigidbody's center of mass to a fixed local offset below and to the -x side of
        // the body origin. Changing it changes how the vehicle tips and handles.
        rigidbody.centerOfMass = new Vector3(-0.9f, -0.7f, 0);

        leftBrakeLight = GameObject.Find("leftendicater");
        rightBrakeLight = GameObject.Find("rightendicater");
        leftBrakeLight.renderer.enabled = false;
        rightBrakeLight.renderer.enabled = false;
        // The end and pause dialogs leave timeScale at 0, and timeScale persists across LoadLevel.
        // Without this reset, a restarted or next level would start frozen.
        Time.timeScale = 1;
        w = Screen.width;
        h = Screen.height;
        TrailerParked = false;
        ForwardButtonNormalText = (Texture) Resources.Load("accelerator");
        ForwardButtonActiveText = (Texture) Resources.Load("accelerator");
        ParkingToggleBtn = (Texture) Resources.Load("parking");
        ReverseToggleBtn = (Texture) Resources.Load("reverse");
        BrakeButtonNormalText = (Texture) Resources.Load("brake");
        BrakeButtonActiveText = (Texture) Resources.Load("brake");
        TitleTexture = (Texture2D) Resources.Load("level-cmplted-frame");
        warningtexture = (Texture2D) Resources.Load("warning");
        levelfailedtxture = (Texture2D) Resources.Load("failed-frame");
        buttontexture = (Texture) Resources.Load("button");
        timeframe = (Texture2D) Resources.Load("timeframe");
        CameraButtonStyle.normal.background = (Texture2D) Resources.Load("camera");
        CameraButtonStyle.hover.background = (Texture2D) Resources.Load("camera");
        CameraButtonStyle.active.background = (Texture2D) Resources.Load("camera");
        diconnectbodysounds = (AudioClip) Resources.Load("Glass_Break-sample_author-958181291");
        enginstartsound = (AudioClip) Resources.Load("startsound");
        Idlesound = (AudioClip) Resources.Load("EngineIdle");
        LevelPausedTexture = (Texture2D) Resources.Load("pause-menu-frame");
        RestartButtonStyle.normal.background = (Texture2D) Resources.Load("restart-btn-off");
        RestartButtonStyle.hover.background = (Texture2D) Resources.Load("restart-btn-on");
        RestartButtonStyle.active.background = (Texture2D) Resources.Load("restart-btn-on");
        LevelsButtonStyle.normal.background = (Texture2D) Resources.Load("main-menu-btn-off");
        LevelsButtonStyle.hover.background = (Texture2D) Resources.Load("main-menu-btn-on");
        LevelsButtonStyle.active.background = (Texture2D) Resources.Load("main-menu-btn-on");
        NextButtonStyle.normal.background = (Texture2D) Resources.Load("next-btn-off");
        NextButtonStyle.hover.background = (Texture2D) Resources.Load("next-btn-on");
        NextButtonStyle.active.background = (Texture2D) Resources.Load("next-btn-on");
        PausedButtonStyle.normal.background = (Texture2D) Resources.Load("pause");
        PausedButtonStyle.hover.background = (Texture2D) Resources.Load("pause");
        PausedButtonStyle.active.background = (Texture2D) Resources.Load("pause");
        ResumeButtonStyle.normal.background = (Texture2D) Resources.Load("resume-btn-off");
        ResumeButtonStyle.hover.background = (Texture2D) Resources.Load("resume-btn-on");
        ResumeButtonStyle.active.background = (Texture2D) Resources.Load("resume-btn-on");
        // Coordinates are in 800x480 reference units. For example, GetWidth(720) on a
        // 1600-pixel-wide screen gives 1440.
        btnForwardRect = new Rect(GetWidth(720), GetHeight(335), GetWidth(60),
            GetHeight(139));
        btnForwardRect1 = new Rect(GetWidth(720), GetHeight(350), GetWidth(60),
            GetHeight(125));
        btnBackwardRect = new Rect(GetWidth(180), GetHeight(40), GetWidth(150),
            GetHeight(69));
        tglbtnParkingRect = new Rect(GetWidth(660), GetHeight(180), GetWidth(130),
            GetHeight(130));
        btnBrakeRect = new Rect(GetWidth(610), GetHeight(405), GetWidth(111),
            GetHeight(69));
        btnBrakeRect1 = new Rect(GetWidth(610), GetHeight(415), GetWidth(111),
            GetHeight(59));
        timeframeRect = new Rect(GetWidth(582), GetHeight(1), GetWidth(200),
            GetHeight(50));
        GroupRect = new Rect(0f, 0f, GetWidth(800), GetHeight(480));
        DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300f, 300f);
        CameraRect = new Rect(GetWidth(730), GetHeight(10), GetWidth(60),
            GetHeight(59));
        pauseRect = new Rect(GetWidth(10), GetHeight(10), GetWidth(60),
            GetHeight(59));
        CameraViewChanged = false;
        cameraCurrentView = CameraAngles.Normal;
        labels.normal.textColor = Color.yellow;
        // Scales the label font with the screen width: 36 at 800 pixels wide, 72 at 1600. showgui
        // later overrides the size while drawing the timer.
        labels.fontSize = GetWidth(36);
        labels.font = (Font) Resources.Load("28 Days Later_0");
        labels.fontStyle = FontStyle.Bold;
        myJoint = (ConfigurableJoint) GetComponent("ConfigurableJoint");
        // The start clip plays once. The idle clip becomes the source's clip and is scheduled two
        // seconds later.
        audio.PlayOneShot(enginstartsound);
        audio.clip = Idlesound;
        audio.PlayDelayed(2);
    }

    public virtual void Update()
    {
        // Both objects are looked up by name every frame. If either is missing, the parking check
        // below throws.
        GameObject parkingArea = GameObject.Find("parkingarea");
        GameObject truck = GameObject.Find("truck");
        if (isPaused)
        {
        }

        // Holding space sets brakevaue to 20 and releasing it sets 0. On frames with neither,
        // brakevaue keeps whatever value it already had.
        if (Input.GetKey("space"))
        {
            brakevaue = 20;
        }
        else
        {
            if (Input.GetKeyUp("space"))
            {
                brakevaue = 0;
            }
        }

        // In the play state Escape does nothing; from any end or pause dialog it returns to the
        // main menu, "manue".
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (gmstate == gamestate.play)
            {
            }
            else
            {
                Application.LoadLevel("manue");
            }
        }

        // Any positive brakevaue lights both lamps and brakes all four wheels; zero or below
        // clears them. Lines further down assign brakevaue to the front wheels again, so their
        // final value is brakevaue itself.
        if (!(brakevaue <= 0))
        {
            leftBrakeLight.renderer.enabled = true;
            rightBrakeLight.renderer.enabled = true;
            FrontLeftWheel.brakeTorque = brakevaue;
            FrontRightWheel.brakeTorque = brakevaue;
            BackLeftWheel.brakeTorque = brakevaue;
            BackRightWheel.brakeTorque = brakevaue;
        }
        else
        {
            leftBrakeLight.renderer.enabled = false;
            rightBrakeLight.renderer.enabled = false;
            FrontLeftWheel.brakeTorque = 0;
            FrontRightWheel.brakeTorque = 0;
            BackLeftWheel.brakeTorque = 0;
            BackRightWheel.brakeTorque = 0;
        }

        // Drag grows linearly with speed: 25 m/s gives 0.1 and 250 m/s gives 1.
        rigidbody.drag = rigidbody.velocity.magnitude / 250;
        // Uses the average of the two front wheels' rpm, scaled by the current ratio. For example,
        // 100 and 120 rpm at ratio 2 gives 220. It must be set before ShiftGears, which reads it.
        EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio[CurrentGear];
        ShiftGears();
        audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1f;
        if (!(audio.pitch <= 2f))
        {
            audio.pitch = 2f;
        }

        // The truck counts as parked when its x and z are each within ±3 of the parking area,
        // boundaries included, and y is ignored. With the area at x = 10, x = 13 passes and x =
        // 13.01 fails.
        if (!(truck.transform.position.x > parkingArea.transform.position.x + 3))
        {
            if (!(truck.transform.position.x < parkingArea.transform.position.x - 3))
            {
                if (!(truck.transform.position.z > parkingArea.transform.position.z + 3))
                {
                    if (!(truck.transform.position.z < parkingArea.transform.position.z - 3))
                    {
                        print("level completed");
                        levelCompleted = true;
                    }
                }
            }
        }

        (((dumpertuchsteering) GetComponent(typeof(dumpertuchsteering)))).enabled = true;
        // Uses the gear just chosen by ShiftGears. A larger ratio gives less torque: EngineTorque
        // 50 at ratio 4 with simplevaue 1 gives 12.5.
        FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;
        FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;
        // Steer angle in degrees is ten times xAxis, so xAxis = 1 turns the front wheels 10°.
        FrontLeftWheel.steerAngle = 10 * xAxis;
        FrontRightWheel.steerAngle = 10 * xAxis;
        FrontLeftWheel.brakeTorque = brakevaue;
        FrontRightWheel.brakeTorque = brakevaue;
        int count = Input.touchCount;

        dumperTouchTracker tracker;

        // First pass of three: Clean runs on every tracker before touches are matched. The third
        // pass ends any tracker whose isDirty is false after the touch pass.
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(trackers);
        while (enumerator.MoveNext())
        {
            object current = enumerator.Current;
            if (!(current is dumperTouchTracker))
            {
                current = RuntimeServices.Coerce(current, typeof(dumperTouchTracker));
            }

            tracker = (dumperTouchTracker) current;
            tracker.Clean();
            UnityRuntimeServices.Update(enumerator, tracker);
        }

        // Matches each current touch to its tracker by fingerId, updating it or starting a new one
        // through BeginTracking.
        foreach (Touch touch in Input.touches)
        {
            dumperTouchTracker fingerTracker;
            // The Hashtable indexer gives null for an unknown fingerId. It also gives null for a
            // finger whose entry EndTracking cleared.
            object entry = trackerLookup[touch.fingerId];
            if (!(entry is dumperTouchTracker))
            {
                entry = RuntimeServices.Coerce(entry, typeof(dumperTouchTracker));
            }

            fingerTracker = (dumperTouchTracker) entry;
            if (fingerTracker != null)
            {
                fingerTracker.Update(touch);
            }
            else
            {
                fingerTracker = BeginTracking(touch);
            }
        }

        // Finished trackers are gathered in a separate list first. Removing them from trackers
        // during this enumeration would make the ArrayList enumerator throw.
        ArrayList doneTrackers = new ArrayList();
        IEnumerator checkEnumerator = UnityRuntimeServices.GetEnumerator(trackers);
        while (checkEnumerator.MoveNext())
        {
            object current = checkEnumerator.Current;
            if (!(current is dumperTouchTracker))
            {
                current = RuntimeServices.Coerce(current, typeof(dumperTouchTracker));
            }

            tracker = (dumperTouchTracker) current;
            if (!tracker.isDirty)
            {
                doneTrackers.Add(tracker);
                UnityRuntimeServices.Update(checkEnumerator, tracker);
            }
        }

        IEnumerator doneEnumerator = UnityRuntimeServices.GetEnumerator(doneTrackers);
        while (doneEnumerator.MoveNext())
        {
            object current = doneEnumerator.Current;
            if (!(current is dumperTouchTracker))
            {
                current = RuntimeServices.Coerce(current, typeof(dumperTouchTracker));
            }

            tracker = (dumperTouchTracker) current;
            EndTracking(tracker);
            UnityRuntimeServices.Update(doneEnumerator, tracker);
        }
    }

    /// <summary>
    /// Checks every contact point, and one contact with an "Aicar"-tagged collider is enough. The
    /// tag comparison is case-sensitive, and nothing here clears the flag.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        foreach (ContactPoint contactPoint in collision.contacts)
        {
            if (contactPoint.otherCollider.tag.Equals("Aicar"))
            {
                isCrashed = true;
            }
        }
    }

    /// <summary>
    /// Registers the tracker in both the list and the lookup. A second call for the same fingerId
    /// would replace the lookup entry but leave the older tracker in the list.
    /// </summary>
    public virtual dumperTouchTracker BeginTracking(Touch touch)
    {
        dumperTouchTracker tracker = new dumperTouchTracker(touch);
        trackers.Add(tracker);
        trackerLookup[touch.fingerId] = tracker;
        return tracker;
    }

    /// <summary>
    /// Calls End, removes the tracker from the list and nulls its lookup slot. The key itself
    /// stays, so the Hashtable keeps one key per fingerId ever seen.
    /// </summary>
    public virtual void EndTracking(dumperTouchTracker tracker)
    {
        tracker.End();
        trackers.Remove(tracker);
        trackerLookup[tracker.fingerId] = null;
    }

    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event, so showgui's saves and state
    /// changes repeat on each call. Etimer is computed after showgui, so the timer label shows the
    /// value from the previous call.
    /// </summary>
    public virtual void OnGUI()
    {
        showgui();
        Etimer = (int) (timeDuration - startTime);
    }

    /// <summary>
    /// The branches run in a fixed order: play HUD, success or crash, clock update, timer label or
    /// time-over flag, time-over dialog, then pause dialog. Each end branch freezes time, stops
    /// audio and steering, and sets gmstate to nonplay.
    /// </summary>
    public virtual void showgui()
    {
        // Forcing timeScale to 1 here is what unfreezes the game after Resume sets gmstate back to
        // play.
        if (gmstate == gamestate.play)
        {
            playstate();
            Time.timeScale = 1;
            (((dumpertuchsteering) GetComponent(typeof(dumpertuchsteering)))).enabled = true;
        }

        // This success branch keeps running on every OnGUI call while the condition holds,
        // rewriting PlayerPrefs each time.
        if (levelCompleted && !isCrashed && !isPaused)
        {
            Time.timeScale = 0;
            transform.rigidbody.Sleep();
            PlayerPrefs.SetInt(Application.loadedLevelName, score);
            // Unlocks the next level by build index. At index 3 this writes the key "LockedLevel4"
            // with the value 4.
            PlayerPrefs.SetInt(RuntimeServices.op_Addition("LockedLevel", Application.loadedLevel + 1),
                Application.loadedLevel + 1);
            PlayerPrefs.Save();
            (((AudioSource) GameObject.Find("Camera").GetComponent(typeof(AudioSource)))).enabled = false;
            // startTime is frozen once levelCompleted is set, so this equals the seconds left. For
            // example, 160 − 41 gives 119.
            score = (int) (timeDuration - startTime);
            audio.Pause();
            (((dumpertuchsteering) GetComponent(typeof(dumpertuchsteering)))).enabled = false;
            gmstate = gamestate.nonplay;
            if (isleadAds)
            {
                Debug.Log("Ads Placed  complete");
                ShowAds.ShowHeyzapp();
                isleadAds = false;
            }

            ShowDialog(Dialogs.Success);
        }
        else if (isCrashed && !isPaused && !levelCompleted)
        {
            print("crashed");
            rigidbody.Sleep();
            audio.Pause();
            Time.timeScale = 0;
            gmstate = gamestate.nonplay;
            ShowDialog(Dialogs.Crashed);
            (((dumpertuchsteering) GetComponent(typeof(dumpertuchsteering)))).enabled = false;
            if (isDeathAds)
            {
                Debug.Log("Ads Placed crashed");
                Object.Instantiate(admob);
                isDeathAds = false;
            }
        }

        // Advances the clock only while nothing has ended or paused it. In every other state
        // startTime stays at its last value.
        if (!isCrashed && !isPaused && !levelCompleted)
        {
            startTime = (int) (Time.timeSinceLevelLoad + 1);
        }

        // The label is drawn at a fixed 200x40 pixels, while its font size comes from TimerFormat.
        if (!(startTime >= timeDuration) && !isCrashed)
        {
            labels.fontSize = TimerFormat.getFontSize(22);
            GUI.Box(new Rect(0.75f * w, 0.02f * h, 200f, 40f),
                RuntimeServices.op_Addition("Time : ", TimerFormat.FormatTime(Etimer)), labels);
        }
        else if (startTime >= timeDuration)
        {
            // Once set, timeOver stays true for the rest of the scene.
            timeOver = true;
            print("time finished");
        }

        if (timeOver && !isCrashed)
        {
            audio.Pause();
            transform.rigidbody.Sleep();
            Time.timeScale = 0;
            (((dumpertuchsteering) GetComponent(typeof(dumpertuchsteering)))).enabled = false;
            gmstate = gamestate.nonplay;
            // Uses the same isDeathAds flag as the crash branch, so a crash and a time-over never
            // both spawn the ad prefab.
            if (isDeathAds)
            {
                Object.Instantiate(admob);
                Debug.Log("Ads Placed Game over");
                isDeathAds = false;
            }

            ShowDialog(Dialogs.TimeOver);
        }

        // Time-over and crash both take precedence, so the pause menu is drawn only when neither
        // has happened.
        if (isPaused && !timeOver && !isCrashed)
        {
            audio.Pause();
            transform.rigidbody.Sleep();
            Time.timeScale = 0;
            (((dumpertuchsteering) GetComponent(typeof(dumpertuchsteering)))).enabled = false;
            gmstate = gamestate.nonplay;
            ShowDialog(Dialogs.Paused);
        }
    }

    /// <summary>
    /// Draws the play HUD: accelerator, gear toggle, brake, pause and camera buttons. Pressed
    /// states swap in the "1" rects.
    /// </summary>
    public virtual void playstate()
    {
        // Restarts the engine sound if it is not playing, as after a pause, whose audio.Pause
        // stops it.
        if (!(audio.isPlaying))
        {
            audio.Play();
        }

        if (ForwardButtonPressed)
        {
            GUI.DrawTexture(btnForwardRect1, ForwardButtonActiveText);
        }
        else
        {
            GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);
        }

        if (isParkingGear)
        {
            GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
        }
        else
        {
            GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);
        }

        if (BrakeButtonPressed)
        {
            GUI.DrawTexture(btnBrakeRect1, BrakeButtonActiveText);
        }
        else
        {
            GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
        }

        // Pressing pause saves startTime in timer, which the Resume button reads later. The menu
        // ad call runs only on the first pause.
        if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle))
        {
            isPaused = true;
            audio.Pause();
            timer = startTime;
            transform.rigidbody.Sleep();
            (((AudioSource) GameObject.Find("Camera").GetComponent(typeof(AudioSource)))).enabled = false;
            if (isMenuAds)
            {
                Debug.Log("Ads Placed Paused 333333");
                ShowAds.ShowUnityadd();
                isMenuAds = false;
            }
        }

        if (GUI.Button(CameraRect, string.Empty, CameraButtonStyle))
        {
            setCameraView();
        }

        // GUI.skin is set only after this method's own controls, so it affects GUI calls drawn
        // later.
        GUI.skin = mainskin;
    }

    /// <summary>
    /// Each dialog draws a 440x334 frame and its buttons inside GroupRect, all in 800x480 reference
    /// units.
    /// </summary>
    public virtual void ShowDialog(Dialogs dialog)
    {
        if (dialog == Dialogs.Success)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(180), GetHeight(40), GetWidth(440),
                    GetHeight(334)),
                TitleTexture);
            if (GUI.Button(
                new Rect(GetWidth(210), GetHeight(280), GetWidth(100), GetHeight(40)),
                string.Empty, LevelsButtonStyle))
            {
                ShowAds.ShowStartApp();
                // The end menus load "manue", the main menu, as the Escape path does.
                Application.LoadLevel("manue");
            }

            if (GUI.Button(
                new Rect(GetWidth(210), GetHeight(230), GetWidth(100), GetHeight(40)),
                string.Empty, RestartButtonStyle))
            {
                Application.LoadLevel(Application.loadedLevelName);
            }

            if (GUI.Button(
                new Rect(GetWidth(210), GetHeight(185), GetWidth(120), GetHeight(40)),
                string.Empty, NextButtonStyle))
            {
                Application.LoadLevel(Application.loadedLevel + 1);
            }

            GUI.EndGroup();
        }
        else if (dialog == Dialogs.Crashed)
        {
            Debug.Log("Crashed Menu");

            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(
                new Rect(GetWidth(180), GetHeight(40), GetWidth(440), GetHeight(334)),
                levelfailedtxture);
            (((AudioSource) GameObject.Find("Camera").GetComponent(typeof(AudioSource)))).enabled = false;
            if (GUI.Button(
                new Rect(GetWidth(210), GetHeight(250), GetWidth(100), GetHeight(54)),
                string.Empty, RestartButtonStyle))
            {
                Application.LoadLevel(Application.loadedLevelName);
                // LoadLevel does not stop this method, so the lines after it still run before the
                // scene changes.
                isCrashed = false;
                (((AudioSource) GameObject.Find("Camera").GetComponent(typeof(AudioSource)))).enabled = true;
            }

            if (GUI.Button(
                new Rect(GetWidth(210), GetHeight(180), GetWidth(100), GetHeight(54)),
                string.Empty, LevelsButtonStyle))
            {
                ShowAds.ShowStartApp();
                Application.LoadLevel("manue");
            }

            GUI.EndGroup();
        }
        else if (dialog == Dialogs.TimeOver)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(
                new Rect(GetWidth(180), GetHeight(40), GetWidth(440), GetHeight(334)),
                levelfailedtxture);
            (((AudioSource) GameObject.Find("Camera").GetComponent(typeof(AudioSource)))).enabled = false;
            if (GUI.Button(
                new Rect(GetWidth(210), GetHeight(250), GetWidth(100), GetHeight(54)),
                string.Empty, RestartButtonStyle))
            {
                Application.LoadLevel(Application.loadedLevelName);
            }

            if (GUI.Button(
                new Rect(GetWidth(210), GetHeight(180), GetWidth(100), GetHeight(54)),
                string.Empty, LevelsButtonStyle))
            {
                ShowAds.ShowStartApp();
                Application.LoadLevel("manue");
            }

            GUI.EndGroup();
        }
        else if (dialog == Dialogs.Paused)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(180), GetHeight(40), GetWidth(440),
                    GetHeight(334)),
                LevelPausedTexture);
            if (GUI.Button(
                new Rect(GetWidth(210), GetHeight(170), GetWidth(120), GetHeight(50)),
                string.Empty, ResumeButtonStyle))
            {
                isPaused = false;
                gmstate = gamestate.play;
                (((AudioSource) GameObject.Find("Camera").GetComponent(typeof(AudioSource)))).enabled = true;
                // Extends the limit by the level time spent paused, counted as startTime counts it;
                // the clock stands still at timeScale 0, so a pause costs no time.
                timeDuration += (int) (Time.timeSinceLevelLoad + 1) - timer;
            }

            if (GUI.Button(
                new Rect(GetWidth(210), GetHeight(220), GetWidth(100), GetHeight(50)),
                string.Empty, RestartButtonStyle))
            {
                Application.LoadLevel(Application.loadedLevelName);
            }

            if (GUI.Button(
                new Rect(GetWidth(210), GetHeight(280), GetWidth(100), GetHeight(50)),
                string.Empty, LevelsButtonStyle))
            {
                ShowAds.ShowStartApp();
                Application.LoadLevel("manue");
            }

            GUI.EndGroup();
        }
    }

    /// <summary>
    /// Normal and BackView first reset the child "Camera" to the body's position and rotation, then
    /// apply a fixed rotation and offset. topview and steeringview only move the camera relative to
    /// its previous pose, so they depend on this cycle order.
    /// </summary>
    public virtual void setCameraView()
    {
        if (cameraCurrentView == CameraAngles.Normal)
        {
            CameraViewChanged = true;
            cemratuch = true;
            transform.FindChild("Camera").transform.position =
                transform.position;
            transform.FindChild("Camera").transform.rotation =
                Quaternion.identity;
            transform.FindChild("Camera").transform.rotation =
                transform.rotation;
            transform.FindChild("Camera").transform.Rotate(
                new Vector3(26.1409f, 369.7499f, 2.52682f));
            // Places the camera 15 units behind and 12 units above the body along its own axes.
            transform.FindChild("Camera").transform.position =
                transform.FindChild("Camera").transform.position +
                transform.forward * -15 + transform.up * 12;
            cameraCurrentView = CameraAngles.BackView;
        }
        else if (cameraCurrentView == CameraAngles.BackView)
        {
            cemratuch = false;
            transform.FindChild("Camera").transform.position =
                transform.position;
            transform.FindChild("Camera").transform.rotation =
                Quaternion.identity;
            transform.FindChild("Camera").transform.rotation =
                transform.rotation;
            transform.FindChild("Camera").transform.Rotate(
                new Vector3(13.1409f, 369.7499f, 1.52682f));
            transform.FindChild("Camera").transform.position =
                transform.FindChild("Camera").transform.position +
                transform.forward * -20 + transform.up * 8;
            cameraCurrentView = CameraAngles.topview;
        }
        else if (cameraCurrentView == CameraAngles.topview)
        {
            cemratuch = false;
            // Tilts the camera, raises it and moves it forward, then pitches it 70° further down.
            transform.FindChild("Camera").transform.Rotate(
                new Vector3(-21.80141f, 0f, 0f));
            transform.FindChild("Camera").transform.Translate(
                new Vector3(0f, 14f, 8f));
            transform.FindChild("Camera").transform.Rotate(
                new Vector3(70f, 0f, 0f));
            cameraCurrentView = CameraAngles.steeringview;
        }
        else if (cameraCurrentView == CameraAngles.steeringview)
        {
            // The last step of the cycle. cemratuch ends up true only while the BackView pose is
            // active.
            cemratuch = false;
            transform.FindChild("Camera").transform.Translate(
                new Vector3(-5.8f, 20f, 20.08f));
            transform.FindChild("Camera").transform.Rotate(
                new Vector3(75.7f, 177.5075f, -4.945145e-06f));
            cameraCurrentView = CameraAngles.Normal;
            CameraViewChanged = false;
            cameraCurrentView = CameraAngles.Normal;
        }
    }

    public virtual void loadDisplayAd()
    {
    }

    /// <summary>
    /// Upshifts when EngineRPM reaches the maximum and downshifts when it falls to the minimum or
    /// below. If no ratio fits, the gear is unchanged.
    /// </summary>
    public virtual void ShiftGears()
    {
        // Picks the lowest index whose ratio keeps the front-left wheel under the maximum. With
        // ratios {4, 2, 1}, rpm 100 and max 300, ratio 4 gives 400 and is skipped, while ratio 2
        // gives 200 and is chosen, so the gear becomes 1.
        if (!(EngineRPM < MaxEngineRPM))
        {
            int AppropriateGear = CurrentGear;
            for (int i = 0; i < GearRatio.Length; i++)
            {
                if (!(FrontLeftWheel.rpm * GearRatio[i] >= MaxEngineRPM))
                {
                    AppropriateGear = i;
                    break;
                }
            }

            CurrentGear = AppropriateGear;
        }

        // Scans from the highest index down for the first ratio that puts front-left rpm above the
        // minimum. With the same ratios, rpm 60 and min 100, index 2 gives 60 and index 1 gives
        // 120, so the gear becomes 1.
        if (!(EngineRPM > MinEngineRPM))
        {
            int AppropriateGear = CurrentGear;
            for (int j = GearRatio.Length - 1; j >= 0; j--)
            {
                if (!(FrontLeftWheel.rpm * GearRatio[j] <= MinEngineRPM))
                {
                    AppropriateGear = j;
                    break;
                }
            }

            CurrentGear = AppropriateGear;
        }
    }

    /// <summary>
    /// Maps a y value on the 480-high reference to screen pixels and returns it as an int. For
    /// example, 240 on a 1080-pixel screen is 50%, which gives 540.
    /// </summary>
    public virtual int GetHeight(float value)
    {
        float percentage = value * 100 / 480;
        return UnityBuiltins.parseInt(Screen.height * percentage / 100);
    }

    /// <summary>
    /// Maps an x value on the 800-wide reference to screen pixels and returns it as an int. For
    /// example, 720 on a 1280-pixel screen is 90%, which gives 1152.
    /// </summary>
    public virtual int GetWidth(float value)
    {
        float percentage = value * 100 / 800;
        return UnityBuiltins.parseInt(Screen.width * percentage / 100);
    }

    public virtual void leadboltwall()
    {
    }

    public virtual void Main()
    {
    }
}
