/*
 * Runs the main menu. It swaps between the menu buttons and the level scroll panel by flipping
 * "AnimOn"/"AnimOff" animator flags, then toggles the panels 0.8 seconds later in a coroutine.
 * Start calls OffLevel, so the menu opens through the same path LevelSelect's back button uses,
 * and that path ends in StartMenu resetting time, audio and ad state. Purchase buttons forward to
 * PurchaseController, and Escape on Android shows the exit dialog.
 */
using UnityEngine;
using System.Collections;
using VoxelBusters.NativePlugins;
using VoxelBusters.NativePlugins.Purchase;
using VoxelBusters.Utility;

public class MainMenu : MonoBehaviour
{
    [Header("UI Panels")]
    public GameObject RateUs;
    public GameObject ExitDialog;
    public Animator[] MenuAnim;
    public Animator ScrollAnim;
    public GameObject ScrollBar;
    public GameObject TitleObj;
    public GameObject MenuButtons;
    public GameObject BackBtn;

    public LevelSelect select_Script;


    void Start()
    {
        OffLevel();
    }


    void StartMenu()
    {
        Application.targetFrameRate = 60;
        Time.timeScale = 1;
        AudioListener.pause = false;
        ConsoliAds.Instance.HideBanner();
        ConsoliAds.Instance.hideAds = false;

        // Ads appear only while the saved RemoveAds flag is 0; PurchaseController sets it to 1
        // after a matching purchase or restore.
        if (Preferences.Instance.RemoveAds == 0)
        {
            ConsoliAds.Instance.hideAds = true;
            ConsoliAds.Instance.ShowBanner(0);
            ConsoliAds.Instance.ShowInterstitial(0);
            ConsoliAds.Instance.LogScreen("MainMenu");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the key is held, so the dialog is re-activated each frame
        // until release.
        if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
        {
            this.ExitDialog.SetActive(true);
        }
    }



    public void PlayBtn()
    {
        OnLevelSelection();
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void MoreFunBtn()
    {
        Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
    }



    public void RemoveAdsUp()
    {
        // Buys product index 0 from NPSettings; PurchaseController treats the result as ad removal
        // only if its identifier equals PurchaseId[0].
        PurchaseController.Instance.BuyProduct(0);
        ConsoliAds.Instance.LogEvent("ButtonClick", "MainMenu", "RemoveAdsBtn", 0);
    }


    public void RestorePurchases()
    {
        PurchaseController.Instance.RestoreProduct();
    }


    public void OnLevelSelection()
    {
        for (int i = 0; i < MenuAnim.Length; i++)
        {
            MenuAnim[i].SetBool("AnimOn", false);
            MenuAnim[i].SetBool("AnimOff", true);
        }
        StartCoroutine(MenuCheck());
    }

    IEnumerator MenuCheck()
    {


        yield return new WaitForSeconds(0.8f);
        MenuButtons.SetActive(false);
        ScrollBar.SetActive(true);
        ScrollAnim.SetBool("AnimOff", false);
        ScrollAnim.SetBool("AnimOn", true);
        BackBtn.SetActive(true);
        // Asks LevelSelect to show its interstitial each time the scroll panel opens, not only at
        // scene start.
        select_Script.LevelStartNow();

    }

    public void OffLevel()
    {
        ScrollAnim.SetBool("AnimOn", false);
        ScrollAnim.SetBool("AnimOff", true);

        StartCoroutine(LevelChk());
    }

    IEnumerator LevelChk()
    {


        yield return new WaitForSeconds(0.8f);

        MenuButtons.SetActive(true);
        ScrollBar.SetActive(false);
        for (int i = 0; i < MenuAnim.Length; i++)
        {
            MenuAnim[i].SetBool("AnimOff", false);
            MenuAnim[i].SetBool("AnimOn", true);
        }

        StartMenu();

    }
}
