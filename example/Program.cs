// The game's start. It does the engine's part: it builds each scene in code, as Unity would from
// the scene file, runs the frames, and hands typed clicks, shots and goals to the game's own code.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Keeps the current scene's handles in static fields; Build replaces all of them on each scene
/// build, so commands reach the objects of the scene on screen.
/// </summary>
public static class Program
{
    /// <summary>
    /// Returned for an unknown command and for set with a name that is no public static bool of
    /// Gameplay; neither case runs a frame.
    /// </summary>
    const string Usage = "commands: pref KEY VALUE, play N, click NAME, set NAME, shot, goal, goal2, wait S, prefs\n";
    static string sceneName;
    static Gameplay game;
    static GameObject root, ball, goal, goal2;

    public static void Main()
    {
        Console.Write(Begin());
        for (string line; (line = Console.ReadLine()) != null;)
        {
            try
            {
                Console.Write(Run(line));
            }
            catch (Exception e)
            {
                // GetBaseException unwraps the TargetInvocationException of a reflected call, so
                // the game's own error is printed; a bad line, such as pref with no value, is
                // reported and reading goes on.
                Console.WriteLine(e.GetBaseException().Message);
            }
        }
    }

    // A new player: no saved prefs, in the Menu scene.
    public static string Begin()
    {
        // Only the prefs are cleared; Gameplay's static fields are set by the menu's PlayMode, not
        // here.
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene("Menu");
        return Step(0);
    }

    public static string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string name = words.ElementAtOrDefault(1);
        switch (words.FirstOrDefault())
        {
            case "pref":
                // Whole numbers are saved as int and anything else as string, so GetInt on a pref
                // given as text reads 0.
                if (int.TryParse(words[2], out int number)) PlayerPrefs.SetInt(name, number);
                else PlayerPrefs.SetString(name, words[2]);
                break;
            case "play": root.SendMessage("PlayMode", int.Parse(name)); break;
            case "click": root.SendMessage(name); break;
            case "set":
                // Can only raise a flag, never lower one.
                FieldInfo flag = typeof(Gameplay).GetField(name, BindingFlags.Public | BindingFlags.Static);
                if (flag?.FieldType != typeof(bool)) return Usage;
                flag.SetValue(null, true);
                break;
            // In the Menu, ball, goal and goal2 are null and ?. skips the call together with its
            // argument, so shot and goal do nothing there.
            case "shot": ball?.SendMessage("OnMouseUp"); break;
            case "goal": goal?.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>()); break;
            case "goal2": goal2?.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>()); break;
            case "wait":
                // wait 1 makes 50 frames: 49 here and the one at the end of Run, each 0.02 s times
                // Time.timeScale, so waiting at time scale 0 moves no game time.
                int frames = (int)Math.Round(float.Parse(name, CultureInfo.InvariantCulture) * 50);
                for (int i = 1; i < frames; i++) Step(0.02f);
                break;
            case "prefs": return string.Concat(PlayerPrefs.saved.Select(p => p.Key + " = " + p.Value + "\n")) + Step(0.02f);
            default: return Usage;
        }
        return Step(0.02f);
    }

    // Runs one frame, builds the scene that was loaded in it, and returns the screen.
    static string Step(float seconds)
    {
        PlayerLoop.Frame(seconds);
        if (SceneManager.sceneToBuild != null)
        {
            Build(SceneManager.sceneToBuild);
            SceneManager.sceneToBuild = null;
            // Start of the new scene's behaviours runs in this zero-length frame, after Build has
            // filled Gameplay's fields.
            PlayerLoop.Frame(0);
        }
        return Screen();
    }

    static void Build(string scene)
    {
        sceneName = scene;
        // The Menu gets none of these; Screen and the shot and goal commands check them for null.
        game = null;
        ball = goal = goal2 = null;
        root = new GameObject(scene);
        if (scene == "Menu")
        {
            root.AddComponent<LevelSelection>();
            return;
        }
        game = root.AddComponent<Gameplay>();
        // Each public GameObject, Text and AudioSource field gets its own object named after the
        // field, which is the name Screen prints; other fields are set below or left alone.
        foreach (FieldInfo field in typeof(Gameplay).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GameObject))
            {
                var panel = new GameObject(field.Name);
                // The baskets stand in the scene; every panel is hidden at first.
                if (field.Name.StartsWith("Basket"))
                {
                    // Basket gets the tag basket, which FindGameObjectWithTag matches while the
                    // object is active.
                    panel.tag = field.Name.ToLower();
                    panel.AddComponent<Animator>();
                }
                else
                {
                    panel.SetActive(false);
                }
                field.SetValue(game, panel);
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(game, new GameObject(field.Name).AddComponent<Text>());
            }
            else if (field.FieldType == typeof(AudioSource))
            {
                field.SetValue(game, new GameObject(field.Name).AddComponent<AudioSource>());
            }
        }
        game.Environment = Environments("Environment");
        game.Environment2 = Environments("Environment2");
        game.LevelComSound = new AudioClip();
        game.CountClip = new AudioClip();
        game.OneVsTime = 30;
        // Active and tagged, so FindGameObjectWithTag can find them.
        goal = new GameObject("goalArea") { tag = "newgoal" };
        goal.AddComponent<GoalArea>();
        goal2 = new GameObject("goalArea2") { tag = "newgoal2" };
        goal2.AddComponent<GoalArea>();
        ball = new GameObject("Ball");
        ball.AddComponent<onDrag>();
        ball.AddComponent<Collider>();
    }

    static GameObject[] Environments(string name) => Enumerable.Range(0, 3).Select(i =>
    {
        var environment = new GameObject(name + i);
        environment.SetActive(false);
        environment.AddComponent<Animator>();
        return environment;
    }).ToArray();

    // The scene, the time scale, the active panels, the texts, and the basket's animation.
    static string Screen()
    {
        var screen = new StringBuilder($"== {sceneName}, time scale {Time.timeScale}\n");
        if (game == null)
        {
            return screen.ToString();
        }
        FieldInfo[] fields = typeof(Gameplay).GetFields(BindingFlags.Public | BindingFlags.Instance);
        foreach (FieldInfo field in fields)
        {
            // Only the field's own activeSelf counts; baskets stay in the scene and are not
            // listed.
            if (field.GetValue(game) is GameObject panel && panel.activeSelf && !field.Name.StartsWith("Basket"))
            {
                screen.Append("[" + field.Name + "] ");
            }
        }
        screen.Append('\n');
        foreach (FieldInfo field in fields)
        {
            // Unset and empty texts are skipped, so a line such as Timer appears only once the
            // game writes it.
            if (field.GetValue(game) is Text text && !string.IsNullOrEmpty(text.text))
            {
                screen.Append(field.Name + ": " + text.text + "\n");
            }
        }
        Animator basket = game.Basket.GetComponent<Animator>();
        if (basket.enabled && basket.state != null)
        {
            screen.Append($"basket: {basket.state} at speed {basket.speed}\n");
        }
        return screen.ToString();
    }
}
