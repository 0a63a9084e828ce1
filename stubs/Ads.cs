// Stand-in for the interstitial ad service: prints that an ad was shown, then calls back as closed.
using System;

public class Ads
{
    public static Ads ads = new Ads();

    public void showAdMobInterstitialOnly(Action closed)
    {
        Console.WriteLine("Ads: interstitial");
        closed();
    }
}
