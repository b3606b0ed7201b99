/*
 * Covers the splash and menu scenes through the Play harness: scene loads, timed transitions, ad
 * lines, the customer list, the rating and exit dialogs, store purchases and level locking. Scenes
 * are reached with command lines passed to Do, and timing is controlled with wait commands.
 * Outcomes are read from active flags, PlayerPrefs, singletons and the lines collected in Shown.
 * Several tests reload scene 1 to count starts, so the number and order of their loads matter.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void SplashTapLoadsTheMenu()
    {
        // Tapping the splash loads scene 1, which holds the MainMenu object.
        Do("TaptoPlay.LoadMenuScene");
        Assert.Contains("scene 1 loaded", Shown);
        Assert.NotNull(GameObject.Find("MainMenu"));
    }

    [Fact]
    public void MenuOpensAfterItsTransitionWithAdsUnlessRemoved()
    {
        // Half a second in, the menu buttons are still hidden. By one second they show, together
        // with a banner and an interstitial for scene 0.
        Do("TaptoPlay.LoadMenuScene", "wait 0.5");
        MainMenu menu = Find<MainMenu>("MainMenu");
        Assert.False(menu.MenuButtons.activeSelf);
        Do("wait 0.5");
        Assert.True(menu.MenuButtons.activeSelf);
        Assert.Contains("ads: banner shown for scene 0", Shown);
        Assert.Contains("ads: interstitial for scene 0", Shown);

        // With RemoveAds stored as 1, reloading the menu must hide the banner and request neither
        // a banner nor an interstitial.
        PlayerPrefs.SetInt("RemoveAds", 1);
        Shown.Clear();
        Do("load 1", "wait 1");
        Assert.Contains("ads: banner hidden", Shown);
        Assert.DoesNotContain(Shown, l => l.StartsWith("ads: banner shown") || l.StartsWith("ads: interstitial"));
    }

    [Fact]
    public void PlayOpensTheCustomerListAndBackCloses()
    {
        ToMenu();
        MainMenu menu = Find<MainMenu>("MainMenu");
        // Each wait lets the panel transition finish before the panels are read.
        Do("MainMenu.PlayBtn", "wait 1");
        Assert.True(menu.ScrollBar.activeSelf && menu.BackBtn.activeSelf);
        Assert.False(menu.MenuButtons.activeSelf);
        Do("LevelSelect.BackBtn", "wait 1");
        Assert.True(menu.MenuButtons.activeSelf);
        Assert.False(menu.ScrollBar.activeSelf);
    }

    [Fact]
    public void CustomerPicturesAreShuffledNoneTwice()
    {
        ToMenu();
        LevelSelect select = Find<LevelSelect>("LevelSelect");
        // Sprite names are Face followed by a number. Sorted by that number they must be exactly
        // Face0 to Face9, so each of the ten customers has a different picture, in any order.
        string[] pictures = select.Customer.Select(c => c.transform.GetChild(0).GetComponent<Image>().sprite.name).ToArray();
        Assert.Equal(Enumerable.Range(0, 10).Select(i => "Face" + i), pictures.OrderBy(p => int.Parse(p.Substring(4))));
    }

    [Fact]
    public void ConfirmedCustomerLoadsTheGarageWithItsObjectives()
    {
        ToMenu();
        LevelSelect select = Find<LevelSelect>("LevelSelect");
        // Selecting customer 4 only opens the confirmation. YesCall then loads scene 2 with a bar
        // that passes 0.6 and ends full, and copies that customer's InstVal into GameManager.
        Do("MainMenu.PlayBtn", "wait 1", "LevelSelect.Cust_Select 4");
        Assert.True(select.ConnfirmObj.activeSelf);
        Do("LevelSelect.YesCall", "wait 1");
        Assert.Contains("FillBar value 0.6", Shown);
        Assert.Equal(1, select.FillBar.value);
        Assert.Contains("scene 2 loaded", Shown);
        Assert.Equal(select.Customer[4].GetComponent<Customer>().InstVal, GameManager.Instance.InstVal);
    }

    [Fact]
    public void RateDialogShowsOnTheThirdStartAndTakesYesAndLater()
    {
        // ToMenu counts as the first start, so these loads are the second and third. The dialog
        // stays hidden on the second and shows on the third.
        ToMenu();
        Do("load 1");
        Assert.False(Find<MainMenu>("MainMenu").RateUs.activeSelf);
        Do("load 1");
        GameObject dialog = Find<MainMenu>("MainMenu").RateUs;
        Assert.True(dialog.activeSelf);
        // An answer other than those handled, such as maybe, leaves the dialog open. Later closes
        // it and stores RATING_RESPONSE_LATER.
        Do("RatingDialog.eventHandler maybe");
        Assert.True(dialog.activeSelf);
        Do("RatingDialog.eventHandler later");
        Assert.False(dialog.activeSelf);
        Assert.Equal(RatingDialog.RATING_RESPONSE_LATER, PlayerPrefs.GetInt(RatingDialog.PREF_RATING_RESPONSE));

        // Three more starts after a later answer bring the dialog back. Yes opens the store page,
        // closes the dialog and stores RATING_RESPONSE_RATEUS.
        Do("load 1", "load 1", "load 1");
        Assert.True(Find<MainMenu>("MainMenu").RateUs.activeSelf);
        Do("RatingDialog.eventHandler yes");
        Assert.Contains("open URL market://details?id=com.example.garage", Shown);
        Assert.False(Find<MainMenu>("MainMenu").RateUs.activeSelf);
        Assert.Equal(RatingDialog.RATING_RESPONSE_RATEUS, PlayerPrefs.GetInt(RatingDialog.PREF_RATING_RESPONSE));
    }

    [Fact]
    public void BackKeyOpensTheExitDialogOnAndroidAndItsAdOpens()
    {
        ToMenu();
        ExitDialog exit = Find<MainMenu>("MainMenu").ExitDialog.GetComponent<ExitDialog>();
        // Back is ignored on a non-Android platform. On Android the exit dialog is active after
        // the presses.
        Application.platform = RuntimePlatform.LinuxPlayer;
        Do("back");
        Assert.False(exit.gameObject.activeSelf);
        Application.platform = RuntimePlatform.Android;
        Do("back", "back", "ExitDialog.OnAdsButtonClick");
        Assert.True(exit.gameObject.activeSelf);
        // The ad on show is found by its sprite, and clicking it must open that ad's URL and print
        // a screen line for its bundle id.
        Ads shown = exit.adsArray.Single(a => a._image == exit._adsImage.sprite);
        Assert.Contains("open URL " + shown._url, Shown);
        Assert.Contains("ads: screen " + shown.BundleId, Shown);
    }

    [Fact]
    public void RemoveAdsIsAnsweredUnpaidAndUnlocksOnlyOnceBought()
    {
        ToMenu();
        // Buying remove_ads while the store reports nothing bought sets no flag. A restore that
        // finds only unlock_all also leaves RemoveAds at 0.
        Do("MainMenu.RemoveAdsUp", "MainMenu.RestorePurchases");
        Assert.Contains("store: buy remove_ads", Shown);
        Assert.Equal(0, Preferences.Instance.RemoveAds);
        Billing.BoughtForTest.Add("unlock_all");
        Do("MainMenu.RestorePurchases");
        Assert.Equal(0, Preferences.Instance.RemoveAds);

        // Once remove_ads is bought the flag becomes 1 and ads are hidden. After PlayerPrefs is
        // reset to 0, a restore sets it back to 1.
        Billing.BoughtForTest.Add("remove_ads");
        Do("MainMenu.RemoveAdsUp");
        Assert.Equal(1, Preferences.Instance.RemoveAds);
        Assert.True(ConsoliAds.Instance.hideAds);
        Assert.False(ConsoliAds.Instance.bannerShown);
        PlayerPrefs.SetInt("RemoveAds", 0);
        Do("MainMenu.RestorePurchases");
        Assert.Equal(1, Preferences.Instance.RemoveAds);
    }

    [Fact]
    public void MoreFunOpensItsUrlAndExitQuits()
    {
        ToMenu();
        // The more-games button opens the publisher search page, and Exit must set Engine.HasQuit.
        Do("MainMenu.MoreFunBtn", "MainMenu.Exit");
        Assert.Contains("open URL market://search?q=pub:Example", Shown);
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void NoAnswerStoresItAndOpensTheFeedbackMail()
    {
        ToMenu();
        // ToMenu plus two loads make the third start, where the dialog shows. Answering no closes
        // it, stores RATING_RESPONSE_NO and opens a feedback mail.
        Do("load 1", "load 1", "RatingDialog.eventHandler no");
        Assert.False(Find<MainMenu>("MainMenu").RateUs.activeSelf);
        Assert.Equal(RatingDialog.RATING_RESPONSE_NO, PlayerPrefs.GetInt(RatingDialog.PREF_RATING_RESPONSE));
        Assert.Contains("open URL mailto:feedback@example.com?subject=Garage%20game%20feedback", Shown);
    }

    [Fact]
    public void LevelButtonsLockFromTheSavedLevelOnlyWhileLocked()
    {
        // The saved Level is set before scene 1 loads. With Locked forced on and one frame run,
        // only buttons below index 3 are interactable; a fresh load without forcing leaves every
        // button interactable.
        PlayerPrefs.SetInt("Level", 3);
        Engine.Load(1);
        LevelSelect select = Find<LevelSelect>("LevelSelect");
        select.Locked = true;
        Engine.Frame();
        Assert.Equal(Enumerable.Range(0, 10).Select(i => i < 3), select.LevelButtons.Select(b => b.interactable));
        Do("load 1");
        Assert.All(Find<LevelSelect>("LevelSelect").LevelButtons, b => Assert.True(b.interactable));
    }
}
