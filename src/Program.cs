/*
 * Runs the game as a console program. Start registers the two level builders with the host and
 * loads the first one. Main then prints the state and, for each line read from standard input,
 * runs that command and prints again. Commands reach the scripts only through host frames, clicks
 * and button presses, so every command ends with at least one frame. The level builders assemble
 * the scene objects, their components and the links between them, and the host calls one of them
 * whenever a level load is pending at the end of a frame.
 */
using System;
using UnityEngine;

// The game's start: builds its two levels in code, as the scenes would, and plays them from typed commands.
public static class Program
{
    /// <summary>
    /// One skin object is shared by the GUI scripts of both levels. It survives level reloads
    /// because it is held here rather than by a scene object.
    /// </summary>
    private static GUISkin _skin = new GUISkin { name = "skin" };

    public static void Main()
    {
        Start();
        Print();
        string line;
        // Host.Quit is checked before reading, so a quit set by the last command ends the loop
        // without waiting for another line; end of input also ends it.
        while (!Host.Quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
            Print();
        }
    }

    public static void Start()
    {
        // The array index is the level number: level 0 builds the title and level 1 the game.
        Host.Levels = new Action[] { Title, Play };
        // Reset so that a second Start, which each test makes, is not ended by an earlier quit.
        Host.Quit = false;
        Application.LoadLevel(0);
        // The first frame finds no objects and builds the title at its end. The second frame sends
        // Awake and Start to the new scripts and draws their GUI, so the first Print already shows
        // the title's buttons.
        Host.Frame();
        Host.Frame();
    }

    // wait SECONDS, click X Y or press NAME, each followed by one more frame.
    public static void Command(string line)
    {
        string[] words = line.Split(' ');
        if (words[0] == "wait")
        {
            // Rounds seconds to whole frames of FrameLength: wait 3 gives 150 frames, then the
            // frame below makes 151, and wait 0.2 gives 10. Frames still run while timeScale is 0,
            // so a wait keeps drawing the GUI when paused.
            for (int frames = (int)Math.Round(float.Parse(words[1]) / Host.FrameLength); frames > 0; frames--)
            {
                Host.Frame();
            }
        }
        else if (words[0] == "click")
        {
            // Click runs two frames of its own before the trailing frame; a missing or malformed
            // number makes float.Parse throw.
            Host.Click(float.Parse(words[1]), float.Parse(words[2]));
        }
        else if (words[0] == "press")
        {
            // Takes everything after "press ", so a name may contain spaces; the name is pressed
            // for one frame only.
            Host.Press(line.Substring(6));
        }
        // Any other word, an empty line included, runs just this one frame.
        Host.Frame();
    }

    public static void Print()
    {
        // Time.time is never reset here, so it keeps counting across level loads and restarts.
        Console.WriteLine("level " + Application.loadedLevel + ", time " + Time.time.ToString("0.00") + ", timeScale " + Time.timeScale);
        // Drawn is cleared before each GUI event, so this shows only the last pass of the last
        // frame, the repaint.
        Console.WriteLine("gui: " + string.Join(" ", Host.Drawn));
        foreach (GameObject o in Host.Objects)
        {
            if (o.GetComponent<GUIText>() != null)
            {
                Console.WriteLine("text: " + o.GetComponent<GUIText>().text);
            }
            if (o.renderer != null)
            {
                Console.WriteLine(o.name + " " + o.transform.position.x.ToString("0.00") + " " + o.transform.position.y.ToString("0.00") + " " + o.renderer.material.name);
            }
        }
        foreach (string sound in Host.Sounds)
        {
            Console.WriteLine("sound: " + sound);
        }
        // Cleared after printing, so each sound is reported once.
        Host.Sounds.Clear();
    }

    private static void Title()
    {
        GameObject camera = Make("MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<UIA>();
        GameObject background = Make("Background");
        background.AddComponent<Renderer>().material = new Material { name = "background" };
        // The script is pointed at its own object, so its Start scales the very object that
        // renders the background.
        background.AddComponent<GUIshiying>()._backgroud = background;
        UI ui = Make("UI").AddComponent<UI>();
        ui._guiskin = _skin;
        ui._game = background;
    }

    private static void Play()
    {
        GameObject camera = Make("MainCamera");
        camera.AddComponent<AudioSource>();
        camera.AddComponent<UIA>();
        // The player sphere sits at the origin with scale 1, which gives a one-unit box for
        // trigger checks.
        _LeadSphere lead = Sphere("LeadSphere", "normal").AddComponent<_LeadSphere>();
        lead._Camera = camera.AddComponent<Camera>();
        lead._stealthmat = new Material { name = "stealth" };
        // Read from the renderer that Sphere just set up, so this holds the "normal" material.
        lead._normalmat = lead.renderer.material;
        lead.gameObject.AddComponent<_GamestatusController>();
        Make("Score").AddComponent<_Scoringpeople>();
        // Walls are boxes taken from position and scale: the left wall spans x from -9.6 to -8.4
        // and y from -15 to 15.
        Wall("WallLeft", -9, 0, 1.2f, 30).AddComponent<_WallLeftSco>();
        Wall("WallRight", 9, 0, 1.2f, 30).AddComponent<_WallRightSco>();
        Wall("WallTop", 0, 5.5f, 16, 1).AddComponent<_WallTopSco>();
        Wall("WallBottom", 0, -5.5f, 16, 1).AddComponent<_WallBottomSco>();
        _StealthUI stealth = Make("UIStealth").AddComponent<_StealthUI>();
        stealth._guiskin = _skin;
        stealth._yinshen = new Texture { name = "yinshen" };
        _UIBomp bomb = Make("UIBomp").AddComponent<_UIBomp>();
        bomb._guiskin = _skin;
        bomb.bomp = new Texture { name = "bomp" };
        GameObject enemy = Enemy("Enemy");
        // Taken out of Host.Objects, the template gets no messages and no trigger checks and is
        // reachable only through the army object's field; the tests see copies named Enemy(Clone).
        Host.Objects.Remove(enemy);
        Make("AutoArmy").AddComponent<_WaitingArmy>()._enemy = enemy.transform;
        GameObject ui = Make("UI");
        _UI hud = ui.AddComponent<_UI>();
        hud._guiskin = _skin;
        // The HUD and the player share one Camera component.
        hud._Camera = lead._Camera;
        hud._guScore = ui.AddComponent<GUIText>();
        hud._topback = ui.AddComponent<GUITexture>();
        hud._bottom = new Texture { name = "bottom" };
        Enemy("ArmyOne");
        Enemy("ArmyTwo");
        Enemy("ArmyThree");
        new _Initialization()._init();
    }

    /// <summary>
    /// The GameObject constructor adds the object to Host.Objects, so it gets Awake and Start on
    /// the next frame.
    /// </summary>
    private static GameObject Make(string name)
    {
        return new GameObject { name = name };
    }

    private static GameObject Wall(string name, float x, float y, float width, float height)
    {
        GameObject wall = Make(name);
        wall.transform.position = new Vector3(x, y, 0);
        wall.transform.localScale = new Vector3(width, height, 1);
        wall.AddComponent<Collider>();
        return wall;
    }

    private static GameObject Sphere(string name, string material)
    {
        GameObject sphere = Make(name);
        sphere.AddComponent<Renderer>().material = new Material { name = material };
        sphere.AddComponent<Collider>();
        return sphere;
    }

    private static GameObject Enemy(string name)
    {
        GameObject enemy = Sphere(name, "enemy");
        enemy.AddComponent<_ArmySphere>();
        // The tests see the material named explosion on an enemy after a bomb.
        bomp animation = enemy.AddComponent<bomp>();
        animation._mat = enemy.renderer.material;
        animation._matbomp = new Material { name = "explosion" };
        return enemy;
    }
}
