// Does Unity's part for the game's scripts: each command loads one scene, builds its objects as
// the scene file would, calls the scripts' messages in Unity's order and prints what came of it.
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Names that end a level command's optional tag, so the argument after the level number is
    /// only taken as a tag when it is not one of these; for example, "level 3 menu" uses tag Player
    /// and then runs menu.
    /// </summary>
    static readonly string[] commands = { "level", "menu", "reset", "click", "disconnect" };
    static GameObject connectScene;

    public static void Main(string[] args)
    {
        for (var i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "level":
                    // Each command consumes its own operands by advancing i, so the loop resumes
                    // at the next command.
                    var n = int.Parse(args[++i]);
                    var hasTag = i + 1 < args.Length && !commands.Contains(args[i + 1]);
                    System.Console.WriteLine(Level(n, hasTag ? args[++i] : "Player"));
                    break;
                case "menu":
                    System.Console.WriteLine(Menu());
                    break;
                case "reset":
                    Reset();
                    break;
                case "click":
                    Click(float.Parse(args[++i]), float.Parse(args[++i]));
                    break;
                case "disconnect":
                    Disconnect();
                    break;
                default:
                    // An unknown argument prints usage and stops, so later commands are not run.
                    System.Console.Error.WriteLine("usage: level N [TAG] | menu | reset | click X Y | disconnect ...");
                    return;
            }
        }
    }

    /// <summary>An object tagged TAG, with a Collider, reaches level N's goal.</summary>
    public static string Level(int n, string tag)
    {
        var player = new GameObject("Player") { tag = "Player" };
        var winMenu = new GameObject("WinMenu") { active = false };
        var goal = new GameObject("Goal");
        // Finds the type named by the number in the assembly that holds MenuLevelLock (n = 4 gives
        // Level4_Unlocker) and adds it to the goal.
        var unlocker = goal.AddComponent(typeof(MenuLevelLock).Assembly.GetType($"Level{n}_Unlocker"));
        // Sets the component's public WinMenu field to the inactive object, so whether it became
        // active afterwards shows the result.
        unlocker.GetType().GetField("WinMenu").SetValue(unlocker, winMenu);
        // With tag Player the player itself enters the goal; any other tag uses a separate object,
        // leaving the player untouched.
        var other = tag == "Player" ? player : new GameObject(tag) { tag = tag };
        // SendMessage passes the Collider to each goal component's public OnTriggerEnter that
        // takes a parameter.
        goal.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
        var shown = winMenu.active ? "shown" : "hidden";
        // Checked before Unload: FindWithTag searches only active objects that have not been
        // destroyed.
        var gone = GameObject.FindWithTag("Player") == null ? "gone" : "present";
        // Destroying removes these objects, so a later Level call cannot find this run's player.
        Unload(player, winMenu, goal, other);
        return $"level {n}: WinMenu {shown}, Player {gone}";
    }

    /// <summary>The level-select scene as it loads: every lock shown.</summary>
    public static MenuLevelLock LoadMenu()
    {
        var menu = new GameObject("Menu").AddComponent<MenuLevelLock>();
        // Fills LockedLevel2 through LockedLevel12, eleven objects, each active by default.
        for (var n = 2; n <= 12; n++)
            typeof(MenuLevelLock).GetField($"LockedLevel{n}").SetValue(menu, new GameObject($"LockedLevel{n}"));
        return menu;
    }

    public static string Menu()
    {
        var menu = LoadMenu();
        // Start before Update, as Unity calls them on a scene's first frame.
        menu.gameObject.SendMessage("Start");
        menu.gameObject.SendMessage("Update");
        // Range(2, 11) yields 2 through 12, the same fields LoadMenu filled.
        var locks = Enumerable.Range(2, 11)
            .Select(n => (GameObject)typeof(MenuLevelLock).GetField($"LockedLevel{n}").GetValue(menu)).ToArray();
        // Strips the prefix to leave the number, e.g. LockedLevel7 gives " 7".
        var locked = locks.Where(l => l.active).Select(l => " " + l.name.Substring("LockedLevel".Length));
        Unload(locks.Append(menu.gameObject).ToArray());
        return "menu: locked" + string.Concat(locked);
    }

    public static void Reset()
    {
        var scene = new GameObject("DeleteAllPrefs");
        scene.AddComponent<DeleteAllPrefs>();
        scene.SendMessage("Start");
        Unload(scene);
    }

    /// <summary>One OnGUI pass of the Connect scene, loaded once, with the mouse clicked at (x, y).</summary>
    public static void Click(float x, float y)
    {
        // The scene is built once and kept, so state set during a click is still there for
        // Disconnect.
        if (connectScene == null)
        {
            connectScene = new GameObject("Connect");
            connectScene.AddComponent<JSUseExample>();
            connectScene.AddComponent<PlayService>();
        }
        // GUI.Button compares this point with its rectangle during OnGUI; clearing it afterwards
        // means no later pass sees a click.
        GUI.click = (x, y);
        connectScene.SendMessage("OnGUI");
        GUI.click = null;
    }

    public static void Disconnect()
    {
        // Does nothing until a click has loaded the scene.
        connectScene?.SendMessage("Disconnect");
    }

    static void Unload(params GameObject[] scene)
    {
        foreach (var gameObject in scene)
            Object.Destroy(gameObject);
    }
}
