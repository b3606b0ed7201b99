/*
 * Drives the level-selection screen. On start it shuffles customer pictures, locks buttons past
 * the saved level and may show an interstitial. Choosing a customer opens a confirmation;
 * confirming marks that customer and loads scene index 2 asynchronously, while Update mirrors the
 * load progress on FillBar. MainMenu calls LevelStartNow when the scroll panel opens, and BackBtn
 * hands control back to MainMenu.OffLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

public class LevelSelect : MonoBehaviour
{
 
    public GameObject Load_Screen;


    public GameObject[] Customer;


    public bool Locked;


    public List<Sprite> Customer_pic = new List<Sprite>();

    [Header("Level Buttons")]
    public List<Button> LevelButtons = new List<Button>();

    AsyncOperation async;

    private void Start()
    {
        ChangeImage();
        LevelStatus();
        FillBar.value = 0;
        Time.timeScale = 1;
        LevelStartNow();
    }

    
    public void LevelStartNow()
    {
        if (Preferences.Instance.RemoveAds == 0)
        {
            ConsoliAds.Instance.ShowInterstitial(1);
            ConsoliAds.Instance.LogScreen("LevelSelection");
        }
    }

    public Slider FillBar;

    void Update()
    {

        if (async != null)
        {
            FillBar.value = async.progress;
            // Once the load reaches 0.9, the bar is drawn as complete rather than stopping just
            // short of full.
            if (async.progress >= 0.9f)
            {
                FillBar.value = 1;
            }
        }
    }

    void LevelStatus()
    {
        for (int i = 0; i < LevelButtons.Count; i++)
        {
            // Buttons are only ever disabled here. With Level 3 and Locked set, indices 3 and up
            // become non-interactive and 0–2 keep their state.
            if (i >= Preferences.Instance.Level && Locked == true)
            {
                LevelButtons[i].interactable = false;
            }
        }
    }
    
    public void PlayLevel(int level)
    {
        Back_Btn.SetActive(false);

        Load_Screen.SetActive(true);
        StartCoroutine(LevelStart());

    }

    IEnumerator LevelStart()
    {
        async = Application.LoadLevelAsync(2);
        Load_Screen.SetActive(true);
        yield return async;
    }

    public void GameQuit()
    {
        Application.Quit();
    }

    void ChangeImage()
    {
        // Gives each of Customer[9] down to Customer[0] a sprite drawn from a shrinking pool and
        // removes it, so no two customers share a picture. Needs at least ten entries in both
        // Customer and Customer_pic, and removes ten sprites from the list.
        for (int i = 9; i >= 0; i--)
        {
            int RandomVal = Random.Range(0, i + 1);
            Customer[i].transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Customer_pic[RandomVal];
            Customer_pic.RemoveAt(RandomVal);
        }
    }

    int ChosenCustomer;
    public GameObject ConnfirmObj;
    public GameObject Back_Btn;
    public MainMenu MenuObj;


    public void Cust_Select(int Val)
    {
        ChosenCustomer = Val;
        ConnfirmObj.SetActive(true);

    }

    public void YesCall()
    {
        Customer_Call_Select();
    }

    public void Customer_Call_Select()
    {
        // ChosenCustomer must index Customer, and that entry needs a Customer component.
        Customer[ChosenCustomer].GetComponent<Customer>().SelectMeDone();
        PlayLevel(1);
    }

    public void BackBtn()
    {
        MenuObj.OffLevel();
    }
}
