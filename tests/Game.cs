using UnityEngine;
using Xunit;

// The engine stand-in and the scripts' statics are global, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads a level from the host's builders and drives it with the host's commands.
/// </summary>
static class Game
{
    public static void Load(string level)
    {
        Levels.Register();
        for (int finger = 1; finger <= 3; finger++) Input.Lift(finger);
        // A gear toggle of an earlier test would carry over, as statics do in Unity.
        PlayerCar_Script.isParkingGear = true;
        dumperscript.isParkingGear = true;
        PlayerLoop.Load(PlayerLoop.levels.FindIndex(entry => entry.Key == level));
        Do("run 0.1");
    }

    public static void Do(params string[] commands)
    {
        foreach (string command in commands) Host.Execute(command);
    }

    public static bool Shows(string name)
    {
        return GUI.drawn.Contains(name);
    }

    public static PlayerCar_Script Cab()
    {
        return GameObject.Find("sattelzugmaschine_02").GetComponent<PlayerCar_Script>();
    }

    public static dumperscript Dumper()
    {
        return GameObject.Find("truck").GetComponent<dumperscript>();
    }

    public static string[] Prefs()
    {
        return System.IO.File.ReadAllLines("PlayerPrefs.txt");
    }
}
