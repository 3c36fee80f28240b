using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the "game" scene as example/ builds it, from fresh PlayerPrefs holding the given values.
/// </summary>
static class Play
{
    public static UISeter ui => UISeter.instanse;

    public static PlayerControl start(params (string key, object value)[] prefs)
    {
        PlayerPrefs.DeleteAll();
        foreach ((string key, object value) in prefs)
        {
            if (value is int number)
            {
                PlayerPrefs.SetInt(key, number);
            }
            else
            {
                PlayerPrefs.SetString(key, (string)value);
            }
        }
        Scenes.register();
        Engine.loadScene("game");
        Engine.frame();
        return UnityEngine.Object.FindObjectOfType<PlayerControl>();
    }

    public static string text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    public static bool shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    public static bool canRoll()
    {
        return GameObject.Find("playchess").GetComponent<Button>().enabled;
    }

    public static void click(string name)
    {
        Assert.True(Program.click(name), "no active, enabled button " + name);
        Engine.frame();
    }

    /// <summary>
    /// Starts, then walks into sheet1's first fight (小怪) with autowin set: 1 loses, 2 wins.
    /// </summary>
    public static void fight(int autowin, params (string key, object value)[] prefs)
    {
        PlayerControl control = start(prefs);
        control.testevent = 1;
        control.autowin = autowin;
        testroll();
    }

    /// <summary>
    /// Walks two tiles with testroll and lets the landing event run.
    /// </summary>
    public static void testroll()
    {
        click("testroll");
        Engine.run(1.5f);
    }
}
