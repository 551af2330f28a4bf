// Stand-in for the project's ad helper over the Google mobile ad service: each call is one request
// to that service's stand-in, and nothing is shown.
using GoogleMobileAds.Api;

public class admobdemo
{
    public static admobdemo instance = new admobdemo();

    public void showbanner() { MobileAds.Request("banner"); }

    public void showInterstitial() { MobileAds.Request("interstitial"); }
}
