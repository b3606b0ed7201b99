/*
 * Bridges a steering Animator to the Controller on the "GameController"-tagged object. SteeringOn
 * clears both ST flags before reporting to it, and SteeringOff only reports.
 */
using UnityEngine;

public class SteeringAnim : MonoBehaviour
{

    public Controller contScript;
    // Use this for initialization
    void Start()
    {

        // Overwrites any inspector value, and needs a tagged object that carries a Controller.
        contScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<Controller>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SteeringOff()
    {
        contScript.SteeringOffAnim();
    }

    public void SteeringOn()
    {
        GetComponent<Animator>().SetBool("STOn", false);
        GetComponent<Animator>().SetBool("STOff", false);
        contScript.SteeringOnAnim();
    }
}
