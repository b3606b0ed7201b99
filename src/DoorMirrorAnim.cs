/*
 * Passes the door mirror's animation on and off events to the Controller on the object tagged
 * GameController, which is looked up once at start.
 */
using UnityEngine;

public class DoorMirrorAnim : MonoBehaviour {

    public Controller contScript;

    // Use this for initialization
    void Start () {
        contScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<Controller>();
    }
	
	// Update is called once per frame
	void Update () {

	}


    public void OnMirror(){
        // Clears both transition flags on this object's Animator before notifying the controller.
        this.GetComponent<Animator>().SetBool("MOn", false);
        this.GetComponent<Animator>().SetBool("MOff", false);
        contScript.Mirror_animOn();
    }

    public void OffMirror(){
        contScript.Mirror_animOff();
    }

}
