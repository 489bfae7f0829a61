/*
 * Stand-ins of the two ad SDKs, not the SDKs: each ad prints a line instead of showing, and a
 * rewarded video pays out at once.
 */
using System;

public class AdmobVNTIS_Interstitial
{
	static AdmobVNTIS_Interstitial instance = new AdmobVNTIS_Interstitial();

	public event Action OnAdOpened;

	public static AdmobVNTIS_Interstitial _get()
	{
		return instance;
	}

	public static void _showInterstitialImmediately()
	{
		Console.WriteLine("ad: interstitial shown");
		instance.OnAdOpened?.Invoke();
	}
}

public static class AdColony
{
	public static Action<bool, string> OnAdAvailabilityChange;
	public static Action<bool, string, int> OnV4VCResult;
	/// <summary>
	/// A setting of the stand-in: what one rewarded video pays.
	/// </summary>
	public static int reward = 1;
	static string[] zones = new string[0];

	public static void Configure(string app_version, string app_id, string[] zone_ids)
	{
		zones = zone_ids;
	}

	public static bool IsVideoAvailable(string zone_id)
	{
		return Array.IndexOf(zones, zone_id) >= 0;
	}

	public static void OfferV4VC(bool show_popup, string zone_id)
	{
		Console.WriteLine("ad: rewarded video plays");
		OnV4VCResult(true, "balls", reward);
	}
}
