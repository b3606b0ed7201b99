/*
 * Highlights the last tapped object named "Cube" in red and repaints the previously highlighted
 * one with a fixed colour.
 */
using UnityEngine;

// Example class

public class CubeSelect : MonoBehaviour {

	private  GameObject cube;

	// Subscribe to events
	void OnEnable(){
		EasyTouch.On_SimpleTap += On_SimpleTap;
	}

	// Unsubscribe
	void OnDisable(){		
		EasyTouch.On_SimpleTap -= On_SimpleTap;
	}

	// Use this for initialization
	void Start () {
		cube = null;
	}
	

	void On_SimpleTap(Gesture gesture){
		if (gesture.pickedObject != null && gesture.pickedObject.name == "Cube"){
			// Resets before cube is reassigned, so the old selection is the one repainted; on the
			// first tap cube is still null and nothing changes.
			ResetColor();
			cube = gesture.pickedObject;
			cube.GetComponent<Renderer>().material.color = Color.red;

		}
	}

	private void ResetColor(){
		if (cube != null){
			cube.GetComponent<Renderer>().material.color = new Color( 60f/255f, 143f/255f, 201f/255f);
		}
	}

}
