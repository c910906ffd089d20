/*
 * Drives a loaded level from text commands. Start sets the world and level index in
 * GeneralSettings and loads the scene. Run then splits each line and dispatches on the command
 * word plus its word count. Input is simulated by setting touches or a key with Input and stepping
 * the engine by fixed frames. Unknown input and bad numbers or names are reported as text, and the
 * loop goes on. Show prints the state read from the controller of the latest load.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the loaded level from typed commands: the player's touches and keys, button clicks and
/// animation events as SendMessage calls, frames of time, and a print of what the screen shows.
/// </summary>
public class Player
{
    /// <summary>
    /// Kept so the load command can rebuild a level with the same language setting.
    /// </summary>
    readonly bool testLanguages;
    /// <summary>
    /// Replaced by each load command; Show reads everything from it.
    /// </summary>
    GameControllerBaseClass controller;

    Player(int sceneNumber, bool testLanguages)
    {
        this.testLanguages = testLanguages;
        controller = LevelScene.Load(sceneNumber, testLanguages);
    }

    /// <summary>
    /// The start command's arguments: scene [world level index] [--test-languages]. The world and
    /// level index are what the level menu puts into GeneralSettings before it loads the scene.
    /// </summary>
    public static Player Start(params string[] args)
    {
        // The flag may appear anywhere. For example, "3 --test-languages 1 4" leaves 3, 1, 4:
        // scene 3, world 1, world-two level index 4.
        string[] numbers = args.Where(a => a != "--test-languages").ToArray();
        // With only a scene number, the level indices keep their saved values. With two numbers,
        // the second is ignored.
        if (numbers.Length >= 3)
        {
            GeneralSettings.currentWorld = int.Parse(numbers[1]);
            if (GeneralSettings.currentWorld == 0)
                GeneralSettings.currentLevel = int.Parse(numbers[2]);
            else
                GeneralSettings.world2CurrentLevel = int.Parse(numbers[2]);
        }
        // int.Parse throws FormatException for a scene that is not an integer; Program checks it
        // before calling.
        return new Player(int.Parse(numbers[0]), args.Contains("--test-languages"));
    }

    public void Run(string line)
    {
        // Extra spaces are dropped, and a blank line does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            // Adding the word count keeps "tap HO3" and "tap 120 300" apart, and sends a wrong
            // number of arguments to the default case.
            switch (words[0] + "/" + words.Length)
            {
                // The named object's world position is turned into a screen point through the
                // current camera, so the tap follows any zoom or pan.
                case "tap/2": Tap(Camera.main.WorldToScreenPoint(Find(words[1]).transform.position)); break;
                case "tap/3": Tap(new Vector3(Number(words[1]), Number(words[2]))); break;
                case "pinch/2": Pinch(Number(words[1])); break;
                case "drag/3": Drag(new Vector2(Number(words[1]), Number(words[2]))); break;
                // The guard lets only escape match; any other key falls to the default case. One
                // frame is stepped so scripts see the key.
                case "key/2" when words[1] == "escape": Input.SetKeyUp(KeyCode.Escape); Engine.Step(LevelScene.FrameTime); break;
                // Calls the named method on the object's components, the way a button click or
                // animation event would.
                case "send/3": Find(words[1]).SendMessage(words[2]); break;
                case "wait/2": Wait(Number(words[1])); break;
                // A new level is built, but the Kept objects from the first load are reused.
                case "load/2": controller = LevelScene.Load(int.Parse(words[1]), testLanguages); break;
                case "show/1": Show(); break;
                default: Console.WriteLine("unknown command: " + line); break;
            }
        }
        catch (FormatException e)
        {
            Console.WriteLine(e.Message);
        }
    }

    void Wait(float seconds)
    {
        // Rounded to whole frames: 0.12 seconds is 2.4, which rounds to 2 frames, and 0.02 seconds
        // runs no frame.
        for (int i = (int)Math.Round(seconds / LevelScene.FrameTime); i > 0; i--)
            Engine.Step(LevelScene.FrameTime);
    }

    /// <summary>
    /// The invariant culture makes "1.5" parse the same on every machine.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static GameObject Find(string name)
    {
        // GameObject.Find sees only active objects, so an object under a hidden menu is reported
        // as missing.
        return GameObject.Find(name) ?? throw new FormatException("no object: " + name);
    }

    static void Frame(params Touch[] touches)
    {
        // The touches last for exactly one step; Frame() with no arguments clears them.
        Input.SetTouches(touches);
        Engine.Step(LevelScene.FrameTime);
    }

    static Touch Finger(Vector2 position, Vector2 delta, TouchPhase phase)
    {
        return new Touch { position = position, deltaPosition = delta, phase = phase };
    }

    static void Tap(Vector2 point)
    {
        Frame(Finger(point, Vector2.zero, TouchPhase.Began));
        // A tap is two frames at the same point with zero movement: Began, then Ended.
        Frame(Finger(point, Vector2.zero, TouchPhase.Ended));
    }

    /// <summary>
    /// Two fingers around the screen centre move from 200 pixels apart to 200 times the factor.
    /// </summary>
    static void Pinch(float factor)
    {
        Vector2 centre = new Vector2(Screen.width / 2f, Screen.height / 2f);
        for (int i = 1; i <= 5; i++)
        {
            // Each finger's distance from the centre grows from 100 to 100 × factor in five equal
            // steps. With factor 2, step 1 goes from 100 to 120. The deltas of ±20 make CameraZoom
            // see a distance of 240 now against 200 before, so the size is scaled by 200/240.
            float before = 100f * (1f + (factor - 1f) * (i - 1) / 5f), now = 100f * (1f + (factor - 1f) * i / 5f);
            Frame(Finger(centre - new Vector2(now, 0f), new Vector2(before - now, 0f), TouchPhase.Moved),
                Finger(centre + new Vector2(now, 0f), new Vector2(now - before, 0f), TouchPhase.Moved));
        }
        // A frame with no touches lets CameraZoom clear its zooming flags.
        Frame();
    }

    static void Drag(Vector2 move)
    {
        // The drag starts at the screen centre and ends at the centre plus the move, after five
        // equal steps.
        Vector2 point = new Vector2(Screen.width / 2f, Screen.height / 2f);
        Frame(Finger(point, Vector2.zero, TouchPhase.Began));
        for (int i = 0; i < 5; i++)
        {
            point = point + move * 0.2f;
            Frame(Finger(point, move * 0.2f, TouchPhase.Moved));
        }
        Frame(Finger(point, Vector2.zero, TouchPhase.Ended));
        // A last empty frame lifts the finger, so CameraZoom clears its moving flag.
        Frame();
    }

    void Show()
    {
        Menus menus = controller.menus;
        // Lists the name of every public Menus field whose menu object is itself active.
        Console.WriteLine("menus: " + string.Join(", ", typeof(Menus).GetFields().Where(f => ((GameObject)f.GetValue(menus)).activeSelf).Select(f => f.Name)));
        if (menus.penaltyPauseMenu.activeSelf)
            Console.WriteLine("penalty: " + controller.scripts.penaltyPauseMenuScript.countdownText.text);
        Console.WriteLine("time: " + controller.timeText.text);
        Console.WriteLine("words: " + string.Join(" | ", controller.item1text.text, controller.item2text.text, controller.item3text.text));
        Console.WriteLine("points: " + controller.pointsSum + "  multiplier: " + controller.bingoMultiplierText.text + "  combo bar: " + controller.combos.comboFull.fillAmount.ToString("0.00"));
        Console.WriteLine("coins: " + GeneralSettings.coins);
        // Clickable means the hidden object's collider is enabled.
        Console.WriteLine("clickable: " + string.Join(", ", controller.hiddenObjectsInThisGame.Where(h => h.GetComponent<Collider2D>().enabled)
            .Select(h => h.name + " " + h.GetComponent<HiddenObject>().translatedWord)));
        Console.WriteLine("hint: " + (controller.hints.hintOn ? "shown" : "none") + ", button " + (controller.hints.btnHint.interactable ? "on" : "off"));
        Camera camera = Camera.main;
        // Zoom is the starting size over the current size; a size of 2 prints 2.50x.
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "view: {0:0.00}x at ({1:0.00}, {2:0.00})",
            LevelScene.CameraSize / camera.orthographicSize, camera.transform.position.x, camera.transform.position.y));
        // Found only while Content is active.
        GameObject crossPromotion = GameObject.Find("Content");
        if (crossPromotion)
            Console.WriteLine("cross promotion: " + crossPromotion.transform.Find("Title").GetComponent<Text>().text + " | "
                + crossPromotion.transform.Find("CallToAction").GetComponent<Text>().text + " | cover "
                + (crossPromotion.transform.Find("Cover").GetComponent<Image>().sprite ? "set" : "none"));
        // The high-score lines appear only while that menu is shown.
        if (!menus.highScoreMenu.activeSelf) return;
        HighScoreMenu highScore = controller.scripts.highScoreScript;
        // Only texts whose card is active in the hierarchy are printed, with line breaks turned
        // into spaces.
        Console.WriteLine("high score: " + string.Join(" | ", new[] { highScore.pointsWonText, highScore.coinsRewardText }
            .Where(t => t.gameObject.activeInHierarchy).Select(t => t.text.Replace("\n", " "))));
        // Counts only stars filled all the way.
        Console.WriteLine("stars: " + highScore.stars.Count(s => s.fillAmount >= 1f) + " filled, " + GameObject.Find("NumberOfStars").GetComponent<Text>().text);
        Console.WriteLine("continue button: " + (highScore.btnContinue.activeSelf ? "shown" : "hidden"));
    }
}
