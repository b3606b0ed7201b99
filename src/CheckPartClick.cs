/*
 * Fills the instruction list from GameManager.Instance.InstVal and checks clicked parts against
 * Controller.PartCheck. CheckList reads the array that InstrucSet builds, so InstrucSet must run
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckPartClick : MonoBehaviour {
	public Sprite[] ImgSprite;
	public GameObject[] Instruction;
	public string[] intructionText;
	public int[] checkValArr;

	public GameObject WrongPartText;

	public Controller contScript;


	void Start () {
		contScript = GetComponent< Controller>();
	}
		

	public void InstrucSet(){
		
		checkValArr = new int[GameManager.Instance.InstVal.Length];
		for (int i = 0; i < GameManager.Instance.InstVal.Length; i++) {
		
			// InstVal[i] indexes ImgSprite. Instruction and intructionText must be at least as
			// long as InstVal.
			Instruction [i].GetComponent<Image> ().sprite = ImgSprite [GameManager.Instance.InstVal [i]];
			checkValArr [i] = GameManager.Instance.InstVal [i];
			Instruction [i].transform.GetChild (1).GetComponent<Text>().text = intructionText [i];
			Instruction [i].SetActive (true);
		}
	}
	/// <summary>
	/// Activates child 0 of every matching slot, so duplicate values mark several slots.
	/// </summary>
	public void CheckList(int ObjectiveVal){
		for (int i = 0; i < checkValArr.Length; i++) {
			if (ObjectiveVal == checkValArr [i]) {
				Instruction [i].transform.GetChild (0).gameObject.SetActive (true);
			}
		}

	}


	void Update () {}

	public void OnPartsClick(string part){
		// "F_Light", "B_Light" and "Seats" each accept either side; for example, PartCheck
		// "Seats_Right" with part "Seats" shows the button.
		if ((contScript.PartCheck == "FrontLight_Left" || contScript.PartCheck == "FrontLight_Right") && part == "F_Light") {
			contScript.partChangeBtn.SetActive (true);
			WrongPartText.SetActive (false);
		}else if ((contScript.PartCheck == "BackLight_Left" || contScript.PartCheck == "BackLight_Right") && part == "B_Light") {
			contScript.partChangeBtn.SetActive (true);
			WrongPartText.SetActive (false);
		}else if ((contScript.PartCheck == "Seats_Left" || contScript.PartCheck == "Seats_Right") && part == "Seats") {
			contScript.partChangeBtn.SetActive (true);
			WrongPartText.SetActive (false);
		}
		else{
			// Any other click needs an exact match.
			if (contScript.PartCheck == part) {
				contScript.partChangeBtn.SetActive (true);
				WrongPartText.SetActive (false);
			} else {
				contScript.partChangeBtn.SetActive (false);
				WrongPartText.SetActive (true);
				Debug.Log ("Wrongpart Select.....");
			}
		}
	}
}
