/*
 * Evaluates and repairs individual bus parts identified by string keys. CheckPartsDamage reads a
 * part's value from the Bus component, colours that part red or green through ChangeTexture, sends
 * a value to Controller for display and reports whether the part counts as broken. SetDamage
 * writes 100 back to the part and restores its normal texture. Both methods depend on the three
 * references that Start resolves, so neither may be called before Start has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckDamage : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, so any value set in the Inspector for these three fields is replaced.
	/// </summary>
	public Bus busScript;
	public Controller contScript;
	public ChangeTexture Texture_script;

	void Start(){
		// Requires one GameObject tagged "Bus" that carries a Bus component; Controller and
		// ChangeTexture must sit on this same GameObject.
		busScript = GameObject.FindGameObjectWithTag ("Bus").GetComponent<Bus> ();
		contScript = gameObject.GetComponent<Controller> ();
		Texture_script = GetComponent< ChangeTexture>();
	}
	
	void Update () {}

	/// <summary>
	/// Returns true only when the selected part's value lies strictly between 0 and 100. For any
	/// non-null key, the value is also passed to Controller.ShowDamageTxt.
	/// </summary>
	public bool CheckPartsDamage (string selectedPart) {
		int damage = 0;
		bool isBroken = false;
		// A null key returns false at once, so no texture changes and no damage text is shown.
		if (selectedPart == null)
			return isBroken;
		switch (selectedPart) {
		case "Tires_Front_Left":
			// Check the damage
			damage = busScript.GetTires_Front_Left ();
			// For example, 40 turns the part red and marks it broken, while 0, 100 or anything
			// outside 1 to 99 turns it green. The same test is repeated in every case below.
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.RedTyre ();
				isBroken = true;
			} else {
				Texture_script.GreenTyre ();
			}
			break;

		case "Tires_Front_Right":
			// Check the damage
			damage = busScript.GetTires_Front_Right ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.RedTyre();
				isBroken = true;
			} else {
				Texture_script.GreenTyre ();
			}
			break;

		case "Tires_Back_Right":
			// Check the damage
			damage = busScript.GetTires_Back_Right ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.RedTyre ();
				isBroken = true;
			} else {
				Texture_script.GreenTyre ();
			}
			break;

		case "Tires_Back_Left":
			// Check the damage
			damage = busScript.GetTires_Back_Left ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.RedTyre ();
				isBroken = true;
			} else {
				Texture_script.GreenTyre ();
			}
			break;

		case "Battery":
			// Check the damage
			damage = busScript.GetBattery ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.batteryRed ();
				isBroken = true;
			} else {
				Texture_script.batteryGreen ();
			}
			break;

		case "Air_Filter":
			// Check the damage
			damage = busScript.GetAir_Filter ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.filterRed ();
				isBroken = true;
			} else {
				Texture_script.filterGreen ();
			}
			break;

		case "WindSheild":
			// Check the damage
			damage = busScript.GetWindSheild ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.windscreenRed ();
				isBroken = true;
			} else {
				Texture_script.windscreenGreen ();
			}
			break;

		case "FrontLight_Left":
			// Check the damage
			damage = busScript.GetFrontLight_Left ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.LeftFrontLRed ();
				isBroken = true;
			} else {
				Texture_script.LeftFrontLGreen ();
			}
			break;

		case "FrontLight_Right":
			// Check the damage
			damage = busScript.GetFrontLight_Right ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.RightFrontLRed ();
				isBroken = true;
			} else {
				Texture_script.RightFrontLGreen ();
			}
			break;

		case "BackLight_Left":
			// Check the damage
			damage = busScript.GetBackLight_Left ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.LeftBackLRed ();
				isBroken = true;
			} else {
				Texture_script.LeftBackLGreen ();
			}
			break;

		case "BackLight_Right":
			// Check the damage
			damage = busScript.GetBackLight_Right ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.RightBackLRed ();
				isBroken = true;
			} else {
				Texture_script.RightBackLGreen ();
			}
			break;

		case "Door":
			// Check the damage
			damage = busScript.GetDoor ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.DoorRed ();
				isBroken = true;
			} else {
				Texture_script.DoorGreen ();
			}
			break;

		case "Seats_Left":
			// Check the damage
			damage = busScript.GetSeats_Left ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.SeatLeftRed ();
				isBroken = true;
			} else {
				Texture_script.SeatLeftGreen ();
			}
			break;

		case "Seats_Right":
			// Check the damage
			damage = busScript.GetSeats_Right ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.SeatRightRed ();
				isBroken = true;
			} else {
				Texture_script.SeatRightGreen ();
			}
			break;

		case "Silencer":
			// Check the damage
			damage = busScript.GetSilencer ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.SilencerRed ();
				isBroken = true;
			} else {
				Texture_script.SilencerGreen ();
			}
			break;
		case "Mirror":
			// Check the damage
			damage = busScript.GetMirror ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.MirrorRed ();
				isBroken = true;
			} else {
				Texture_script.MirrorGreen ();
			}
			break;

		case "Steering":
			// Check the damage
			damage = busScript.GetSteering ();
			if (damage > 0 && damage < 100) {
				// Damaged part
				Texture_script.SteeringRed ();
				isBroken = true;
			} else {
				Texture_script.SteeringGreen ();
			}
			break;
		}
		Debug.Log ("damage damage " + damage);
		// Zero is displayed as 100. Zero is also what remains when the key matched no case, so an
		// unknown key shows 100, changes no texture and returns false.
		if (damage == 0)
			damage = 100;
		// Runs after the switch, so the text reflects the value just read for the matched part.
		contScript.ShowDamageTxt (damage);
		return isBroken;
	}
	/// <summary>
	/// Sets a part back to 100 and to its normal texture. The two calls come in a different order
	/// from case to case, but every case makes both.
	/// </summary>
	public void SetDamage(string selectedPart){
		Debug.Log ("ddd " + selectedPart);
		// A key with no case, including null, changes nothing; only the log line above is written.
		switch (selectedPart) {
		case "Door":
			Texture_script.DoorNormal ();
			busScript.SetDoor (100);
			break;

		case "Battery":
			busScript.SetBattery (100);
			Texture_script.batteryNormal ();
			break;

		case "Air_Filter":
			busScript.SetAir_Filter (100);
			Texture_script.filterNormal ();
			break;

		case "Silencer":
			Texture_script.SilencerNormal ();
			busScript.SetSilencer (100);
			break;

		case "Seats_Left":
			Texture_script.SeatLeftNormal ();
			busScript.SetSeats_Left (100);
			break;

		case "Seats_Right":
			Texture_script.SeatRightNormal ();
			busScript.SetSeats_Right (100);
			break;

		case "Mirror":
			Texture_script.MirrorNormal ();
			busScript.SetMirror (100);
			break;

		case "Tires_Front_Left":
			// Tyre repairs also set the matching per-wheel flag on Controller; no other part
			// touches Controller here.
			contScript.isF_L_T = true;
			busScript.SetTires_Front_Left (100);
			Texture_script.NormalTyre ();
			break;

		case "Tires_Front_Right":
			contScript.isF_R_T = true;
			Texture_script.NormalTyre();
			busScript.SetTires_Front_Right (100);
			break;

		case "Tires_Back_Left":
			contScript.isB_L_T = true;
			Texture_script.NormalTyre();
			busScript.SetTires_Back_Left (100);
			break;

		case "Tires_Back_Right":
			contScript.isB_R_T = true;
			Texture_script.NormalTyre();
			busScript.SetTires_Back_Right (100);
			break;

		case "FrontLight_Left":
			Texture_script.LeftFrontLNormal();
			busScript.SetFrontLight_Left (100);
			break;

		case "FrontLight_Right":
			Texture_script.RightFrontLNormal();
			busScript.SetFrontLight_Right (100);
			break;

		case "BackLight_Left":
			Texture_script.LeftBackLNormal();
			busScript.SetBackLight_Left (100);
			break;

		case "BackLight_Right":
			Texture_script.RightBackLNormal();
			busScript.SetBackLight_Right (100);
			break;

		case "Steering":
			Texture_script.SteeringNormal();
			busScript.SetSteering (100);
			break;

		case "WindSheild":
			busScript.SetWindSheild (100);
			Texture_script.windscreenNormal ();
			break;
		}
	}
}
