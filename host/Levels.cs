// The host's level builders: the scenes that Unity's editor would hold, built in code, with the
// values an inspector would set.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds each level's scene in code. Register must run before PlayerLoop.Load, because Load picks
/// a level by its index in this list.
/// </summary>
public static class Levels
{
    /// <summary>
    /// The player's four wheels, children of the player object.
    /// </summary>
    public static readonly string[] wheelNames = { "FrontLeftWheel", "FrontRightWheel", "BackLeftWheel", "BackRightWheel" };

    /// <summary>
    /// Puts 0 manue (the main menu, whose scripts are not in this code), 1 cab and 2 dumper in
    /// the build list; each load prints its name.
    /// </summary>
    public static void Register()
    {
        // Clearing first means a second Register call does not append duplicates and shift the
        // indices.
        PlayerLoop.levels.Clear();
        Add("manue", () => { });
        Add("cab", Cab);
        Add("dumper", Dumper);
    }

    private static void Add(string name, Action builder)
    {
        // The wrapper prints the level name before the builder runs. Each call captures its own
        // name and builder.
        PlayerLoop.levels.Add(new KeyValuePair<string, Action>(name, () =>
        {
            Console.WriteLine("level: " + name);
            builder();
        }));
    }

    public static void Cab()
    {
        // Host finds the player by this exact name.
        GameObject cab = Vehicle("sattelzugmaschine_02");
        PlayerCar_Script script = cab.AddComponent<PlayerCar_Script>();
        cab.AddComponent<tuchsteering>();
        WheelCollider[] wheels = Wheels(cab);
        script.FrontLeftWheel = wheels[0];
        script.FrontRightWheel = wheels[1];
        script.BackLeftWheel = wheels[2];
        script.BackRightWheel = wheels[3];
        script.GearRatio = new float[] { 4, 2, 1 };
        AddCamera(cab);
        Surroundings();
    }

    public static void Dumper()
    {
        // This name must match Host's dumperName.
        GameObject truck = Vehicle("truck");
        truck.AddComponent<Renderer>();
        dumperscript script = truck.AddComponent<dumperscript>();
        truck.AddComponent<dumpertuchsteering>();
        collision impact = truck.AddComponent<collision>();
        WheelCollider[] wheels = Wheels(truck);
        script.FrontLeftWheel = wheels[0];
        script.FrontRightWheel = wheels[1];
        script.BackLeftWheel = wheels[2];
        script.BackRightWheel = wheels[3];
        script.GearRatio = new float[] { 4, 2, 1 };
        // Both references get empty game objects that have no components.
        script.admob = new GameObject("admob");
        impact.truck = truck;
        impact.explosion = new GameObject("explosion");
        GameObject camera = AddCamera(truck);
        // Camera.main finds a camera only on an object tagged MainCamera. Only this level tags
        // one, so in the cab level Camera.main gives null.
        camera.tag = "MainCamera";
        // No target is set here, so SmoothFollow's LateUpdate returns at once unless a script sets
        // one.
        camera.AddComponent<SmoothFollow>();
        // Host's show reads the renderer of the left indicator to report the brake lights.
        new GameObject("leftendicater").AddComponent<Renderer>();
        new GameObject("rightendicater").AddComponent<Renderer>();
        Surroundings();
        GameObject ground = new GameObject("Ground");
        // The ground gets the Ground tag and a collider.
        ground.tag = "Ground";
        ground.AddComponent<Collider>();
        GameObject billboard = new GameObject("billboard");
        billboard.AddComponent<Renderer>();
        LevelAnimation animation = billboard.AddComponent<LevelAnimation>();
        // Three named frames play at 2 per second in a loop.
        animation.frames = new Texture[] { Texture("frame0"), Texture("frame1"), Texture("frame2") };
        animation.FPS = 2;
        animation.Loop = true;
    }

    private static GameObject Vehicle(string name)
    {
        // Every vehicle gets a body, a collider and an audio source; Host's show reads the
        // source's pitch.
        GameObject vehicle = new GameObject(name);
        vehicle.AddComponent<Rigidbody>();
        vehicle.AddComponent<Collider>();
        vehicle.AddComponent<AudioSource>();
        return vehicle;
    }

    private static WheelCollider[] Wheels(GameObject vehicle)
    {
        WheelCollider[] wheels = new WheelCollider[wheelNames.Length];
        for (int i = 0; i < wheelNames.Length; i++)
        {
            GameObject wheel = new GameObject(wheelNames[i]);
            // Parenting makes the wheels children of the vehicle, where Host looks them up by
            // name.
            wheel.transform.parent = vehicle.transform;
            wheels[i] = wheel.AddComponent<WheelCollider>();
        }
        return wheels;
    }

    private static GameObject AddCamera(GameObject parent)
    {
        // Host's show finds this object by the name "Camera", in both vehicle levels.
        GameObject child = new GameObject("Camera");
        child.transform.parent = parent.transform;
        child.AddComponent<Camera>();
        child.AddComponent<AudioSource>();
        return child;
    }

    private static void Surroundings()
    {
        // Both vehicle levels get the same parking area and tagged car at fixed positions.
        new GameObject("parkingarea").transform.position = new Vector3(0, 0, 40);
        GameObject aicar = new GameObject("aicar");
        aicar.tag = "Aicar";
        aicar.AddComponent<Collider>();
        aicar.transform.position = new Vector3(8, 0, 20);
    }

    private static Texture Texture(string name)
    {
        Texture2D texture = new Texture2D();
        // GUI.DrawTexture records textures by name, so the name is what show lists.
        texture.name = name;
        return texture;
    }
}
