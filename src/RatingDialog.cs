/*
 * Counts launches in PlayerPrefs and shows the rating dialog when the count reaches a threshold
 * set by the last stored answer. The threshold is 3 for "later", which is also the default, 6 for
 * "no" and 10 for "rate us". Showing the dialog resets the count, and its buttons call
 * eventHandler to store the new answer.
 */
using UnityEngine;
using System.Collections.Generic;
using VoxelBusters.Utility;

public class RatingDialog : MonoBehaviour {
	
	public const string PREF_RATING_RESPONSE = "RATING_RESPONSE";
	public const string PREF_NO_OF_TIMES_PLAYED = "NO_OF_TIMES_PLAYED";

	public const int RATING_RESPONSE_RATEUS = 1;
	public const int RATING_RESPONSE_LATER = 2;
	public const int RATING_RESPONSE_NO  = 3;
	public GameObject RateUsDilog;
	[Header("Feedback Mail")]
	public string MailAddress;
	public string MailSubject;

	private static Dictionary<string,int> ds;

	// Use this for initialization
	void Start () {
		HideDialog ();
		
		int no_of_times_played = PlayerPrefs.GetInt(PREF_NO_OF_TIMES_PLAYED, 0)+1;
		PlayerPrefs.SetInt (PREF_NO_OF_TIMES_PLAYED, no_of_times_played);
		
		// With no stored answer, launches give counts 1, 2 and 3; on the third the dialog shows
		// and the count returns to 0, so the next launch stores 1.
		if (PlayerPrefs.GetInt(PREF_RATING_RESPONSE,RATING_RESPONSE_LATER) == RATING_RESPONSE_RATEUS && no_of_times_played == 10) {
			ShowDialog();
			PlayerPrefs.SetInt(PREF_NO_OF_TIMES_PLAYED,0);
		}
		else if (PlayerPrefs.GetInt(PREF_RATING_RESPONSE,RATING_RESPONSE_LATER) == RATING_RESPONSE_LATER && no_of_times_played == 3) {
			ShowDialog();
			PlayerPrefs.SetInt(PREF_NO_OF_TIMES_PLAYED,0);
		}
		else if (PlayerPrefs.GetInt(PREF_RATING_RESPONSE,RATING_RESPONSE_LATER) == RATING_RESPONSE_NO && no_of_times_played == 6) {
			ShowDialog();
			PlayerPrefs.SetInt(PREF_NO_OF_TIMES_PLAYED,0);
		}
	}

	void ShowDialog(){
		RateUsDilog.SetActive (true);
	}

	void HideDialog(){
		RateUsDilog.SetActive (false);
	}

	public void eventHandler(string btnTag){
		switch (btnTag) {
		case "no" :
			PlayerPrefs.SetInt(PREF_RATING_RESPONSE,RATING_RESPONSE_NO);
			HideDialog();
			SendMail();
			break;
		case "yes":
			PlayerPrefs.SetInt(PREF_RATING_RESPONSE,RATING_RESPONSE_RATEUS);
			Application.OpenURL(ConsoliAds.Instance.RateUsURL());
			HideDialog();
			break;
		case "later":
			PlayerPrefs.SetInt(PREF_RATING_RESPONSE,RATING_RESPONSE_LATER);
			HideDialog();
			break;
		}
	}

	public void SendMail()
	{
		Application.OpenURL("mailto:" + MailAddress + "?subject=" + MyEscapeURL(MailSubject));
	}

	private string MyEscapeURL (string url)
	{
		// EscapeURL encodes spaces as "+", so they are replaced to reach the mailto subject as
		// %20.
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
