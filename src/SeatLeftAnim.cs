/*
 * Bridges a left-seat Animator to the Controller on the "GameController"-tagged object. OnSeat
 * clears both SL flags before reporting to it, and OffSeat only reports.
 */
using UnityEngine;

public class SeatLeftAnim : MonoBehaviour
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

    public void OnSeat()
    {
        GetComponent<Animator>().SetBool("SLOn", false);
        GetComponent<Animator>().SetBool("SLOff", false);
        contScript.SeatLeftOnAnim();
    }

    public void OffSeat()
    {
        contScript.SeatLeftOffAnim();
    }
}
