using UnityEngine;

public enum ADCVideoZoneType
{
    None,
    Interstitial,
    V4VC
}

public class reclam_controller : MonoBehaviour
{
	public static bool reclam_on;
	public static bool reclam_video_on;
	
    public string appVersion = "1.0";
    public string appId = string.Empty;
    public string zoneId = string.Empty;

    // Use this for initialization
    void Start ()
    {
	    // Clears any pending video request from an earlier scene.
	    reclam_video_on=false;
	    AdmobVNTIS_Interstitial pIntersitial = AdmobVNTIS_Interstitial._get();
		if (pIntersitial != null) {
			pIntersitial.OnAdOpened += callThisMethodWhenAdOpened;	
		}
        // Zone strings must be set before Configure, which registers only this one zone.
        ConfigureZoneString();
        AdColony.Configure(appVersion, appId, new string[] { zoneId });
        AdColony.OnAdAvailabilityChange = OnAdAvailabilityChange;
        AdColony.OnV4VCResult = UpdateCurrencyText;
    }

    public void ConfigureZoneString()
    {
            appId = "YOUR_ADCOLONY_APP_ID";
            zoneId = "YOUR_ADCOLONY_ZONE_ID";
    }

    ///<summary>
    ///Called when the availability of a zone changes.
    ///</summary>
    public void OnAdAvailabilityChange(bool available, string zoneIdChanged)
    {
        // Only availability of this controller's own zone is considered.
        if (available && zoneId == zoneIdChanged)
        {
        }
    }

    ///<summary>
    ///Called when the V4VC server response is populated with a currency award.
    ///</summary>
    public void UpdateCurrencyText(bool success, string currencyName, int currencyAwarded)
    {
        // Only a successful award is added, and it is saved at once, like a collected ball.
        if(success){
            giroscope.poketball=giroscope.poketball+currencyAwarded;
            PlayerPrefs.SetFloat("poketballs",giroscope.poketball);
        }
    }

    // Update is called once per frame
    void Update ()
    {
        // Static flags let other scripts request an ad; each is cleared after one attempt, so a
        // request is never retried.
        if(reclam_on){
            AdmobVNTIS_Interstitial._showInterstitialImmediately();
	        reclam_on=false;
        }
        if(reclam_video_on){
            if(AdColony.IsVideoAvailable(zoneId)){
                AdColony.OfferV4VC(true,zoneId);
            }
        // Cleared even when no video was available, so the request is simply dropped.
        reclam_video_on=false;
        }
	}
	
    private void callThisMethodWhenAdOpened()
    {
    }
}
