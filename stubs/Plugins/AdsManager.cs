// Stand-in for the game's ad-mediation plug-in (banners and interstitials): shows nothing, writes out
// what it would show and keeps whether the banner is up.
using System;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public bool BannerShown;

    public void showBanner() { BannerShown = true; Console.WriteLine("AdsManager: showBanner"); }

    public void hideBanner() { BannerShown = false; Console.WriteLine("AdsManager: hideBanner"); }

    public void ShowInterstitail() { Console.WriteLine("AdsManager: ShowInterstitail"); }

    public void QuitAD() { Console.WriteLine("AdsManager: QuitAD"); }

    public void PauseAD() { Console.WriteLine("AdsManager: PauseAD"); }

    public void LevelCompleteAD() { Console.WriteLine("AdsManager: LevelCompleteAD"); }

    public void LevelFailAd() { Console.WriteLine("AdsManager: LevelFailAd"); }
}
