/*
 * Passes left back light on/off events to the tagged Controller, first clearing both Animator
 * flags when the light turns on.
 */
using UnityEngine;

public class BackLightLeft : MonoBehaviour
{

    public Controller contScript ; 
    // Use this for initialization
    void Start()
    {

        // Overwrites any Inspector value and needs an object tagged GameController that has a
        // Controller.
        contScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<Controller>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnLight()
    {
        GetComponent<Animator>().SetBool("BLLOn", false);
        GetComponent<Animator>().SetBool("BLLOff", false);
        contScript.BLOnAnim();
    }

    public void OffLight()
    {
        contScript.BLOffAnim();
    }

}
