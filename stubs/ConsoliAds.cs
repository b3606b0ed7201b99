// Stand-in for the ConsoliAds ad service. It serves no ads: it keeps and prints what it is asked,
// and its two URLs come from its settings, which the menu scene fills.
using UnityEngine;

public class ConsoliAds
{
    public static readonly ConsoliAds Instance = new ConsoliAds();

    public bool hideAds;
    public bool bannerShown;
    public string rateUsURL;
    public string moreFunURL;

    public void ShowBanner(int scene)
    {
        bannerShown = true;
        Engine.Show("ads: banner shown for scene " + scene);
    }

    public void HideBanner()
    {
        bannerShown = false;
        Engine.Show("ads: banner hidden");
    }

    public void ShowInterstitial(int scene) => Engine.Show("ads: interstitial for scene " + scene);

    public void LogScreen(string screen) => Engine.Show("ads: screen " + screen);

    public void LogEvent(string category, string screen, string label, int value) =>
        Engine.Show("ads: event " + category + " " + screen + " " + label + " " + value);

    public string RateUsURL() => rateUsURL;

    public string MoreFunURL() => moreFunURL;
}
