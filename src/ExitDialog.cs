/*
 * Shows a randomly chosen entry of adsArray each time the dialog is enabled. The ad button then
 * opens that same entry's URL and logs its BundleId.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Ads
{
    public Sprite _image;
    public string _url;
    public string BundleId;
}
public class ExitDialog : MonoBehaviour
{
    public Image _adsImage;
    public Ads[] adsArray;
    private int random;

    // Use this for initialization
    void OnEnable()
    {
        // The upper bound is exclusive, so random runs from 0 to Length−1; an empty adsArray fails
        // on the next line.
        random = Random.Range(0, adsArray.Length);
        _adsImage.sprite = adsArray[random]._image;
    }

    public void OnAdsButtonClick()
    {
        Application.OpenURL(adsArray[random]._url);
        ConsoliAds.Instance.LogScreen(adsArray[random].BundleId);
    }
}
