/*
 * Passes battery on/off events to the tagged Controller; the on event first clears both the
 * batteryOn and batteryOff Animator flags.
 */
using UnityEngine;

public class BatteryAnim : MonoBehaviour {

    public Controller contScript;
    // Use this for initialization
    void Start()
    {
        // Overwrites any Inspector value and fails unless an object tagged GameController has a
        // Controller.
        contScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<Controller>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void BatteryOn()
    {
        GetComponent<Animator>().SetBool("batteryOn", false);
        GetComponent<Animator>().SetBool("batteryOff", false);
        contScript.battery_animOn();
    }

    public void BatteryOff()
    {
        contScript.battery_animoff();
    }
}
