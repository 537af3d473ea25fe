/*
 * Drives the dumper level the same way the cab tests drive theirs. It checks braking lights,
 * parking within 3 units, crashes into the AI car and into the ground, the billboard's frame
 * timing and the four camera views.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Game;

public class DumperTests
{
    [Fact]
    public void AcceleratorDrivesAndSpaceBrakesWithLights()
    {
        Load("dumper");
        dumperscript dumper = Dumper();
        Renderer light = GameObject.Find("leftendicater").renderer;
        // The accelerator touch and Space together give 12.5 of torque, 20 of brake on all four
        // wheels and a lit indicator. Releasing both clears all three.
        Do("touch 1 750 80", "key space down", "run 0.1");
        Assert.Equal(12.5f, dumper.FrontLeftWheel.motorTorque);
        Assert.True(light.enabled);
        foreach (WheelCollider wheel in new[] { dumper.FrontLeftWheel, dumper.FrontRightWheel, dumper.BackLeftWheel, dumper.BackRightWheel })
            Assert.Equal(20f, wheel.brakeTorque);
        Do("lift 1", "key space up", "run 0.1");
        Assert.False(light.enabled);
        Assert.Equal(0f, dumper.BackRightWheel.brakeTorque);
        Assert.Equal(0f, dumper.FrontLeftWheel.motorTorque);
    }

    [Fact]
    public void ParkingShowsSuccessSavesAndMainMenuLoadsManue()
    {
        Load("dumper");
        // Placing the truck at 2, 42 parks it. The button at 250, 300 goes to the main menu,
        // manue.
        Do("place truck 2 0 42", "run 0.1");
        Assert.True(Shows("level-cmplted-frame"));
        Assert.Contains("dumper=" + Dumper().score, Prefs());
        Assert.Contains("LockedLevel3=3", Prefs());
        Do("click 250 300", "run 0.05");
        Assert.Equal("manue", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(3, 43, true)]
    [InlineData(-3, 37, true)]
    [InlineData(3.01f, 40, false)]
    [InlineData(0, 43.01f, false)]
    public void ParkingSquareIsThreeEitherWay(float x, float z, bool parked)
    {
        // Up to 3 either side of x 0 and z 40 parks; 3.01 past either does not.
        Load("dumper");
        Dumper().transform.position = new Vector3(x, 0, z);
        Do("run 0.05");
        Assert.Equal(parked, Dumper().levelCompleted);
    }

    [Fact]
    public void HittingTheAiCarShowsTheCrashDialog()
    {
        Load("dumper");
        Do("hit aicar", "run 0.05");
        Assert.True(Shows("failed-frame"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TimeRunsOutAfter160Seconds()
    {
        Load("dumper");
        // A further second of frames after time runs out must still leave one admob(Clone) in the
        // scene, not one per frame.
        Do("run 160");
        Assert.True(Dumper().timeOver);
        Assert.True(Shows("failed-frame"));
        Do("run 1");
        Assert.Single(PlayerLoop.scene, gameObject => gameObject.name == "admob(Clone)");
    }

    [Fact]
    public void PauseButtonStopsTimeAndResumePlaysOn()
    {
        Load("dumper");
        Do("click 30 30", "run 0.05");
        Assert.True(Shows("pause-menu-frame"));
        Assert.Equal(0f, Time.timeScale);
        Do("click 250 190", "run 0.1");
        Assert.False(Shows("pause-menu-frame"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void GroundImpactExplodesWidensTheCameraAndCrashesSixSecondsLater()
    {
        Load("dumper");
        // Moving the ground to 0, -1, 0 lets the test check that the explosion spawns where the
        // ground is.
        GameObject.Find("Ground").transform.position = new Vector3(0, -1, 0);
        Do("hit Ground", "run 0.05");
        Assert.Equal(new Vector3(0, -1, 0), GameObject.Find("explosion(Clone)").transform.position);
        Assert.False(flight_movement.movment);
        SmoothFollow follow = Camera.main.GetComponent<SmoothFollow>();
        Assert.Equal(new Vector3(0, 29, 0), follow.target.position);
        Assert.Equal(new Vector3(0, 79, -80), follow.transform.position);
        float fog = RenderSettings.fogDensity;
        // Fog density must grow from one frame to the next after the impact.
        Do("run 0.05");
        Assert.True(RenderSettings.fogDensity > fog);
        // The hit's run and two more steps come to 0.1 s, and with 5.8 s that makes 5.9 s with no
        // crash yet. Another 0.2 s reaches 6.1 s and the dialog.
        Do("run 5.8");
        Assert.False(dumperscript.isCrashed);
        Do("run 0.2");
        Assert.True(Shows("failed-frame"));
    }

    [Fact]
    public void BillboardStepsThroughItsFramesAtTwoPerSecondAndStartsOver()
    {
        Load("dumper");
        Material material = GameObject.Find("billboard").renderer.material;
        List<string> shown = new List<string>();
        List<float> times = new List<float>();
        // 46 frames of 0.05 s cover 2.3 s after Load's 0.1 s. A name is recorded only when it
        // changes, and the last two changes must be 0.5 s apart.
        for (int frame = 0; frame < 46; frame++)
        {
            Do("run 0.05");
            if (material.mainTexture && (shown.Count == 0 || shown[shown.Count - 1] != material.mainTexture.name))
            {
                shown.Add(material.mainTexture.name);
                times.Add(Time.timeSinceLevelLoad);
            }
        }
        Assert.Equal(new[] { "frame0", "frame1", "frame2", "frame0" }, shown);
        Assert.Equal(0.5f, times[3] - times[2], 3);
    }

    [Fact]
    public void CameraButtonCyclesThroughFourViews()
    {
        Load("dumper");
        Transform camera = GameObject.Find("Camera").transform;
        List<Vector3> positions = new List<Vector3>();
        // Five clicks of the 760, 40 button: the first two views are fixed positions, the next two
        // differ from their neighbours, and the fifth returns to the first.
        for (int click = 0; click < 5; click++)
        {
            Do("click 760 40", "run 0.05");
            positions.Add(camera.position);
        }
        Assert.Equal(new Vector3(0, 12, -15), positions[0]);
        Assert.Equal(new Vector3(0, 8, -20), positions[1]);
        Assert.NotEqual(positions[1], positions[2]);
        Assert.NotEqual(positions[2], positions[3]);
        Assert.Equal(positions[0], positions[4]);
    }

    [Fact]
    public void EscapeFromThePauseDialogLoadsTheMainMenu()
    {
        Load("dumper");
        // Escape while the pause dialog shows goes to manue rather than resuming.
        Do("click 30 30", "run 0.05", "key escape down", "run 0.05", "key escape up");
        Assert.Equal("manue", Application.loadedLevelName);
    }
}
