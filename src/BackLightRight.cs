/*
 * Same relay as the left back light, but it uses the BLROn/BLROff flags and the Controller's BR
 * methods.
 */
using UnityEngine;

public class BackLightRight : MonoBehaviour {

    public Controller contScript;
    // Use this for initialization
    void Start () {

        // Overwrites any Inspector value and needs an object tagged GameController that has a
        // Controller.
        contScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<Controller>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnLight()
    {
        GetComponent<Animator>().SetBool("BLROn", false);
        GetComponent<Animator>().SetBool("BLROff", false);
        contScript.BROnAnim();
    }

    public void OffLight()
    {
        contScript.BROffAnim();
    }
}
