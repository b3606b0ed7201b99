/*
 * Serializable data holders filled in the Inspector. They hold dialog and timer UI references,
 * per-level setup, sound objects, and descriptions of virtual and currency shop items, and they
 * carry no logic of their own.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Game_Dialogues
{
    public GameObject LevelComplete;
    public GameObject FinalComplete;
    public GameObject LevelFailed;
    public GameObject GameExit;
    public GameObject Instruction_Panel;
    public GameObject LoadingScreen;
    public GameObject Timer;
    public Text Timer_txt;
    public Text InstructionText;
}
[System.Serializable]
public class Level_Data
{
    public GameObject LevelObject;
    public Transform SpawnPoint;
    public int Objective;

    [Tooltip("Level Time will not be considered if this field is unchecked.")]
    public bool isTimeBased;
    public float LevelTime;

    [Multiline]
    public string Instruction;

}

[System.Serializable]
public class SFX_Objects
{
    public GameObject Background_SFX;
    public AudioSource FXAudioSource;
    public AudioClip LevelCompleteSFX;
    public AudioClip LevelFailedSFX;
    public GameObject CoundDownSFX;
}
[System.Serializable]
public class VirtualItem
{
    public string Name;
    public int ItemID;
    public string ItemKey;
    public int Price;
    public int AmountToGive;
    public Sprite Icon;
    public Button ItemButton;
}
[System.Serializable]
public class CurrencyItem
{
    public string Name;
    public int ItemID;
    public string ItemKey;
    /// <summary>
    /// Unlike VirtualItem, the price is stored as text and there is no AmountToGive field.
    /// </summary>
    public string Price;
    public Sprite Icon;
    public Button ItemButton;
}
