/*
 * Each test loads the cab level through Game, sends text commands for touches, clicks, keys,
 * placements, hits and timed runs, and then checks wheel torques, gear, pitch, drawn GUI names,
 * the saved prefs file and the clocks. Load itself already runs 0.1 s.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Game;

public class CabTests
{
    [Fact]
    public void TouchButtonsDriveBrakeAndSteer()
    {
        Load("cab");
        WheelCollider wheel = Cab().FrontLeftWheel;
        // The accelerator's GUI rectangle starts at 720, 335; touches count from the bottom.
        Do("touch 1 750 80", "run 0.1");
        // Counted up the 480-pixel screen, y 80 is GUI y 400, below the accelerator's top edge at
        // 335, so finger 1 holds it for 12.5 of torque.
        Assert.Equal(12.5f, wheel.motorTorque);
        // A touch at 720, 235 between two presses turns the next press into -12.5. With no finger
        // down the torque drops to 0.
        Do("lift 1", "touch 2 720 235", "run 0.1", "lift 2", "touch 1 750 80", "run 0.1");
        Assert.Equal(-12.5f, wheel.motorTorque);
        Do("lift 1", "run 0.1");
        Assert.Equal(0f, wheel.motorTorque);
        Do("touch 1 600 40", "run 0.1");
        Assert.Equal(10f, wheel.brakeTorque);
        // Lifting finger 1 releases the brake. Finger 3 steers by its x: 100 gives -5, 300 gives
        // 5, and lifting it gives 0.
        Do("lift 1", "touch 3 100 200", "run 0.1");
        Assert.Equal(0f, wheel.brakeTorque);
        Assert.Equal(-5f, wheel.steerAngle);
        Do("touch 3 300 200", "run 0.1");
        Assert.Equal(5f, wheel.steerAngle);
        Do("lift 3", "run 0.1");
        Assert.Equal(0f, wheel.steerAngle);
    }

    [Fact]
    public void WheelRpmShiftsGearsAndRaisesPitch()
    {
        Load("cab");
        PlayerCar_Script cab = Cab();
        // 100 rpm in gear 0 (ratio 4) is 400 engine rpm: over the 300 maximum, so up to gear 1.
        Do("rpm 100", "run 0.05");
        Assert.Equal(1, cab.CurrentGear);
        Assert.Equal(2f, cab.audio.pitch);
        Do("run 0.05");
        Assert.Equal(200f / 300 + 1, cab.audio.pitch, 4);
        // 10 rpm fits no gear above the 100 minimum, so the gear stays; 30 rpm fits gear 0.
        Do("rpm 10", "run 0.05");
        Assert.Equal(1, cab.CurrentGear);
        Do("rpm 30", "run 0.05");
        Assert.Equal(0, cab.CurrentGear);
    }

    [Fact]
    public void ParkingShowsSuccessSavesAndNextLoadsDumper()
    {
        Load("cab");
        // The point 0.5, 40.5 is inside the parking square, so one run shows success, stops time
        // and saves the score with LockedLevel2. The button at 250, 220 then loads dumper.
        Do("place sattelzugmaschine_02 0.5 0 40.5", "run 0.1");
        Assert.True(Shows("level-cmplted-frame"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("cab=" + Cab().score, Prefs());
        Assert.Contains("LockedLevel2=2", Prefs());
        Do("click 250 220", "run 0.05");
        Assert.Equal("dumper", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(0.8f, 40, true)]
    [InlineData(-0.8f, 40, true)]
    [InlineData(0.81f, 40, false)]
    [InlineData(0, 39.1f, false)]
    public void ParkingSquareIsPointEightEitherWay(float x, float z, bool parked)
    {
        // An x of 0.8 either side of 0 parks and 0.81 does not. A z of 39.1, which is 0.9 short of
        // the 40 used by the passing cases, does not park either.
        Load("cab");
        Cab().transform.position = new Vector3(x, 0, z);
        Do("run 0.05");
        Assert.Equal(parked, Cab().levelCompleted);
    }

    [Fact]
    public void CrashShowsDialogASecondLaterAndRestartOrMainMenuClearsIt()
    {
        Load("cab");
        float crashedAt = Time.time;
        Do("hit aicar");
        while (!Shows("failed-frame") && Time.time < crashedAt + 2) Do("run 0.05");
        Assert.InRange(Time.time - crashedAt, 0.5f, 1.55f);
        Do("run 0.5");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shows("failed-frame"));
        // The button at 300, 220 restarts cab and must clear the static crash flag. The one at
        // 470, 220 goes to manue, and a fresh cab load then shows no dialog within 1.5 s.
        Do("click 300 220", "run 0.1");
        Assert.Equal("cab", Application.loadedLevelName);
        Assert.False(PlayerCar_Script.isCrashed);
        Assert.False(Shows("failed-frame"));
        Do("hit aicar", "run 1.5", "click 470 220", "run 0.1");
        Assert.Equal("manue", Application.loadedLevelName);
        Application.LoadLevel("cab");
        Do("run 1.5");
        Assert.False(Shows("failed-frame"));
    }

    [Fact]
    public void CountdownRunsOutAfter160Seconds()
    {
        Load("cab");
        // Load's 0.1 s leaves 159.9 of 160 s, shown as 2:39. At 158.1 s the time is not over; at
        // 160.1 s it is.
        Assert.True(Shows("Time : 2:39"));
        Do("run 158");
        Assert.False(Cab().timeOver);
        Do("run 2");
        Assert.True(Cab().timeOver);
        Assert.True(Shows("failed-frame"));
    }

    [Fact]
    public void PauseStopsTimeAndResumeKeepsTheDeadline()
    {
        Load("cab");
        PlayerCar_Script cab = Cab();
        Do("run 2", "click 30 30", "run 0.05");
        Assert.True(Shows("pause-menu-frame"));
        Assert.Equal(0f, Time.timeScale);
        float pausedAt = Time.timeSinceLevelLoad;
        // With timeScale at 0, a second of frames adds nothing to timeSinceLevelLoad.
        Do("run 1");
        Assert.Equal(pausedAt, Time.timeSinceLevelLoad);
        Do("click 250 220", "run 0.1");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shows("pause-menu-frame"));
        Assert.Equal(160, cab.timeDuration);
        Do("key escape down", "run 0.05", "key escape up", "run 0.05");
        Assert.True(Shows("pause-menu-frame"));
        Do("key escape down", "run 0.05", "key escape up");
        Assert.False(cab.isPaused);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CameraButtonTogglesChaseAndCabView()
    {
        Load("cab");
        Transform camera = GameObject.Find("Camera").transform;
        Do("click 760 40", "run 0.05");
        Assert.Equal(new Vector3(0, 15, -30), camera.position);
        Do("click 760 40", "run 0.05");
        Assert.Equal(new Vector3(-0.59f, 5.3f, 2.9f), camera.position);
        Do("click 760 40", "run 0.05");
        Assert.Equal(new Vector3(0, 15, -30), camera.position);
    }

    [Fact]
    public void FormatTimeGivesMinutesAndSeconds()
    {
        Assert.Equal("0:05", TimerFormat.FormatTime(5));
        Assert.Equal("2:39", TimerFormat.FormatTime(159));
    }
}
