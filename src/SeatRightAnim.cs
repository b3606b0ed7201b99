/*
 * Bridges a right-seat Animator to the Controller on the "GameController"-tagged object. OnSeat
 * clears both SR flags before reporting to it, and OffSeat only reports.
 */
using UnityEngine;

public class SeatRightAnim : MonoBehaviour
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
        GetComponent<Animator>().SetBool("SROn", false);
        GetComponent<Animator>().SetBool("SROff", false);
        contScript.SeatRightOnAnim();
    }

    public void OffSeat()
    {
        contScript.SeatRightOffAnim();
    }
}
