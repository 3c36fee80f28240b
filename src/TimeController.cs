using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Keeps points in time in PlayerPrefs as round-trip strings.
/// </summary>
public class TimeController
{
    public const string PREGAMETTIME = "PREGAMETTIME";
    public static TimeController Instance { get; } = new TimeController();

    public void saveTime(string key, DateTime time)
    {
        PlayerPrefs.SetString(key, time.ToString("o"));
    }

    /// <summary>
    /// Gives DateTime.Now where nothing is kept under the key.
    /// </summary>
    public DateTime getTime(string key)
    {
        string value = PlayerPrefs.GetString(key, "");
        if (value == "")
        {
            return DateTime.Now;
        }
        return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
    }
}
