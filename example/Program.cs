/*
 * Reads one command per line from standard input and drives the engine with it, after registering
 * the scene builders, pointing PlayerPrefs at the first argument or playerprefs.json, and loading
 * "menu". Every line, including an unknown or failed one, ends with one frame and a call to show.
 * show compares the active Texts against the snapshot in shown and prints only what changed or
 * vanished.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: loads "menu" and drives the engine from typed commands, printing the Texts in
/// view that change, and those that leave view.
/// </summary>
public static class Program
{
    /// <summary>
    /// The last printed snapshot, mapping each Text to its text; it starts empty, so the first show
    /// prints every active Text.
    /// </summary>
    static Dictionary<Text, string> shown = new Dictionary<Text, string>();

    public static void Main(string[] args)
    {
        // Must come before loadScene, which looks the name up in the registered builders and
        // throws for one not registered.
        Scenes.register();
        Engine.setPrefsFile(args.Length > 0 ? args[0] : "playerprefs.json");
        Engine.loadScene("menu");
        // loadScene runs only Awake and OnEnable; this frame runs the Start methods before
        // anything is printed.
        Engine.frame();
        show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splitting at the first space only keeps spaced names whole: "click but 1" gives
            // command click and argument "but 1"; an empty line falls to default.
            string[] words = line.Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "quit":
                    return;
                case "click":
                    if (!click(argument))
                    {
                        Console.WriteLine("no active, enabled button named or labelled " + argument);
                    }
                    break;
                case "wait":
                    // Invariant culture makes "0.5" parse the same everywhere; run then does
                    // Math.Round(0.5 × 60) = 30 frames and calls show after each one, so a popup
                    // shown and hidden within the wait still appears.
                    if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                    {
                        Engine.run(seconds, show);
                    }
                    else
                    {
                        Console.WriteLine("wait takes a number of seconds");
                    }
                    break;
                case "menu":
                    if (!menu(argument))
                    {
                        Console.WriteLine("no menu item " + argument);
                    }
                    break;
                default:
                    Console.WriteLine("unknown command; use click NAME, wait SECONDS, menu ITEM or quit");
                    break;
            }
            Engine.frame();
            show();
        }
    }

    /// <summary>
    /// Clicks the active, enabled Button on the object of that name, or whose label Text reads it.
    /// </summary>
    public static bool click(string name)
    {
        // Only objects active in the hierarchy are searched; the label is the first Text on the
        // button's own object or its active children, and the first match in creation order wins.
        Button button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(item => item.enabled
            && (item.gameObject.name == name || item.GetComponentInChildren<Text>()?.text == name));
        button?.onClick.Invoke();
        return button != null;
    }

    /// <summary>
    /// Runs every method marked [ContextMenu(item)] on active components, as the editor's menu does.
    /// </summary>
    public static bool menu(string item)
    {
        bool found = false;
        // Every matching method on every active component runs, not just the first; the methods
        // must take no parameters, since Invoke passes none.
        foreach (MonoBehaviour component in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        {
            foreach (MethodInfo method in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (method.GetCustomAttribute<ContextMenu>()?.menuItem == item)
                {
                    method.Invoke(component, null);
                    found = true;
                }
            }
        }
        return found;
    }

    static void show()
    {
        Dictionary<Text, string> now = UnityEngine.Object.FindObjectsOfType<Text>().ToDictionary(item => item, item => item.text);
        foreach (KeyValuePair<Text, string> item in now)
        {
            if (!shown.TryGetValue(item.Key, out string before) || before != item.Value)
            {
                Console.WriteLine(item.Key.gameObject.name + ": " + item.Value.Replace("\r", ""));
            }
        }
        // A Text that was in the old snapshot but not the new one, because it or a parent went
        // inactive or the scene was replaced, is reported once as hidden.
        foreach (Text item in shown.Keys.Where(item => !now.ContainsKey(item)))
        {
            Console.WriteLine(item.gameObject.name + " hidden");
        }
        shown = now;
    }
}
