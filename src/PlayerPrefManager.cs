using UnityEngine;

/// <summary>
/// PlayerPrefs keys of the player's progress, and int arrays kept under one key.
/// </summary>
public static class PlayerPrefManager
{
    public static string bikesUnlocked = "bikesUnlocked";
    public static string AllbikesDone = "AllbikesDone";
    public static string levels_Wa_Unlocked = "levels_Wa_Unlocked";
    public static string levels_Wb_Unlocked = "levels_Wb_Unlocked";

    public const int levelsInWorld = 30;

    public static int getIntVal(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    // Stored as comma-separated values; missing entries read as defaultValue.
    public static int[] getIntArrayVal(string key, int defaultValue, int count)
    {
        string[] stored = PlayerPrefs.GetString(key).Split(',');
        int[] values = new int[count];
        for (int i = 0; i < count; i++)
            values[i] = i < stored.Length && int.TryParse(stored[i], out int value) ? value : defaultValue;
        return values;
    }

    public static void setIntArrayVal(string key, int[] values)
    {
        PlayerPrefs.SetString(key, string.Join(",", values));
    }
}
