// The start: loads the level named on the command line on an 800x480 screen, then carries out
// the commands on standard input, one a line (see README.md).
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Main loads one level and then passes each line of standard input to Execute. The first bad
/// command ends the run with exit code 2, as an unknown level does; reaching the end of input
/// returns 0.
/// </summary>
public static class Host
{
    /// <summary>
    /// These must match the names that Levels.Cab and Levels.Dumper give their vehicles. FindPlayer
    /// tries the cab name first.
    /// </summary>
    private const string cabName = "sattelzugmaschine_02";
    private const string dumperName = "truck";

    public static int Main(string[] args)
    {
        Levels.Register();
        // With no argument the menu level is loaded. The index follows the order that
        // Levels.Register adds entries in: 0 manue, 1 cab, 2 dumper.
        string level = args.Length > 0 ? args[0] : "manue";
        int index = PlayerLoop.levels.FindIndex(entry => entry.Key == level);
        if (index < 0)
        {
            Console.Error.WriteLine("unknown level '" + level + "': the build list is manue, cab, dumper");
            return 2;
        }
        PlayerLoop.Load(index);
        string line;
        // ReadLine gives null at the end of input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Execute(line);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                // Only these three exception types stop the run here. A short line such as "key w"
                // fails on words[2] with IndexOutOfRangeException, a number like "1,5" gives
                // FormatException, and an unknown command or object gives ArgumentException. Any
                // other exception propagates out of Main.
                Console.Error.WriteLine("bad command '" + line.Trim() + "': " + e.Message);
                return 2;
            }
        }
        return 0;
    }

    public static void Execute(string line)
    {
        // Removing empty entries lets repeated spaces pass; blank lines and lines starting with #
        // do nothing.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        switch (words[0])
        {
            case "run":
                // Seconds become frames by dividing by the frame step and rounding, with halves
                // going to the even number. With a step of 0.02, "run 1.5" gives 75 frames, and
                // zero or a negative time runs none.
                for (int frames = (int) Math.Round(Number(words[1]) / PlayerLoop.step); frames > 0; frames--)
                    PlayerLoop.Frame();
                break;
            case "key":
                // Any word other than "down" releases the key, and the next frame sees the change.
                Input.SetKey(words[1], words[2] == "down");
                break;
            case "touch":
                // Touch coordinates use screen pixels from the bottom-left, unlike click, which
                // measures from the top-left.
                Input.SetTouch(int.Parse(words[1]), Number(words[2]), Number(words[3]));
                break;
            case "lift":
                Input.Lift(int.Parse(words[1]));
                break;
            case "click":
                GUI.Click(Number(words[1]), Number(words[2]));
                break;
            case "place":
                Named(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                break;
            case "rpm":
                // Player throws ArgumentException when neither vehicle exists, and every wheel
                // gets the same rpm.
                Transform player = Player().transform;
                foreach (string wheel in Levels.wheelNames)
                    player.FindChild(wheel).GetComponent<WheelCollider>().rpm = Number(words[1]);
                break;
            case "hit":
                Hit(Named(words[1]));
                break;
            case "show":
                Show();
                break;
            default:
                throw new ArgumentException("no such command");
        }
    }

    /// <summary>
    /// The player's body touches the object: one contact on its collider, at its position.
    /// </summary>
    private static void Hit(GameObject other)
    {
        ContactPoint contact = new ContactPoint();
        contact.otherCollider = other.GetComponent<Collider>();
        contact.point = other.transform.position;
        Collision collision = new Collision();
        collision.contacts = new ContactPoint[] { contact };
        // The made-up collision goes by name to the player object's scripts, as an engine contact
        // would.
        Player().SendMessage("OnCollisionEnter", collision);
    }

    private static void Show()
    {
        // FindPlayer is used, not Player, so show also works in the menu level. There it prints
        // only the level, time, time scale, fog and GUI list.
        GameObject player = FindPlayer();
        string state = "level " + Application.loadedLevelName + " | time " + Format(Time.timeSinceLevelLoad)
            + " | timeScale " + Format(Time.timeScale);
        if (player != null)
        {
            PlayerCar_Script cab = player.GetComponent<PlayerCar_Script>();
            dumperscript dumper = player.GetComponent<dumperscript>();
            // A player without PlayerCar_Script is taken to be the dumper.
            WheelCollider wheel = cab ? cab.FrontLeftWheel : dumper.FrontLeftWheel;
            // Levels builds this object only in the dumper level, so the cab level shows "-".
            GameObject lights = GameObject.Find("leftendicater");
            state += " | position " + player.transform.position + " | gear " + (cab ? cab.CurrentGear : dumper.CurrentGear)
                + " | torque " + Format(wheel.motorTorque) + " | steer " + Format(wheel.steerAngle)
                + " | brake " + Format(wheel.brakeTorque) + " | pitch " + Format(player.GetComponent<AudioSource>().pitch)
                + " | brake lights " + (lights == null ? "-" : lights.renderer.enabled ? "on" : "off")
                + " | camera " + GameObject.Find("Camera").transform.position;
        }
        Console.WriteLine(state + " | fog " + RenderSettings.fogDensity.ToString("0.0000", CultureInfo.InvariantCulture));
        Console.WriteLine("gui: " + string.Join(", ", GUI.drawn));
    }

    private static GameObject FindPlayer()
    {
        return GameObject.Find(cabName) ?? GameObject.Find(dumperName);
    }

    private static GameObject Player()
    {
        GameObject player = FindPlayer();
        if (player == null) throw new ArgumentException("no player in this level");
        return player;
    }

    private static GameObject Named(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null) throw new ArgumentException("no object named " + name);
        return found;
    }

    private static float Number(string text)
    {
        // Because of the invariant culture, the decimal point is always '.', whatever the
        // machine's locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    private static string Format(float value)
    {
        // At most two decimals, so 1.5 prints as "1.5" and 2 as "2".
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
