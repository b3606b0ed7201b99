using UnityEngine;

/// <summary>
/// The player's saved settings, kept in PlayerPrefs.
/// </summary>
public class Preferences
{
    public static readonly Preferences Instance = new Preferences();

    /// <summary>
    /// 1 once the remove-ads product is bought or restored, else 0.
    /// </summary>
    public int RemoveAds
    {
        get { return PlayerPrefs.GetInt("RemoveAds", 0); }
        set { PlayerPrefs.SetInt("RemoveAds", value); }
    }

    /// <summary>
    /// Index of the first level button that LevelSelect locks; the first level is always open.
    /// </summary>
    public int Level
    {
        get { return PlayerPrefs.GetInt("Level", 1); }
    }
}
