/*
 * Loads scene build index 1 synchronously when LoadMenuScene is called.
 */
using UnityEngine;

public class TaptoPlayScript : MonoBehaviour {

    public void LoadMenuScene()
    {

        Application.LoadLevel(1);

    }

    
}
