using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using Heyzap;

/// <summary>
/// The ads of the HUD's dialogs: the AdMob banner and interstitial, made on first use, and the
/// Heyzap interstitial.
/// </summary>
public static class AdsManager {

	const string BannerAdUnitId = "ca-app-pub-3940256099942544/6300978111";
	const string InterstitialAdUnitId = "ca-app-pub-3940256099942544/1033173712";

	static IGoogleMobileAdsBannerClient banner;
	static IGoogleMobileAdsInterstitialClient interstitial;

	static AdsManager () {
		banner = new AdMobClient();
		banner.CreateBannerView(BannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd(new AdRequest());
		interstitial = new AdMobClient();
		interstitial.CreateInterstitialAd(InterstitialAdUnitId);
		interstitial.LoadAd(new AdRequest());
	}

	public static void ShowBanner () {
		banner.ShowBannerView();
	}

	// Play goes on: once the last interstitial has been shown, a new one loads for the next dialog.
	public static void HideBanner () {
		banner.HideBannerView();
		if (!interstitial.IsLoaded())
			interstitial.LoadAd(new AdRequest());
	}

	// gui_script calls this on every GUI event of a dialog; only a loaded interstitial shows, so
	// each dialog shows one.
	public static void ShowAdmobInterstitial () {
		if (interstitial.IsLoaded())
			interstitial.ShowInterstitial();
	}

	public static void ShowHeyzapInterstitial () {
		HeyzapInterstitial.Show();
	}
}
