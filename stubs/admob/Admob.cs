// Stand-in for the AdMob Unity plug-in (namespace admob): an ad service, so no ad is shown.
// It prints one line when a banner is shown or removed and when an interstitial is loaded or shown.
using System;

namespace admob
{
    public enum AdSize { Banner }

    public enum AdPosition { BOTTOM_CENTER }

    public class Admob
    {
        static Admob instance;
        bool bannerShown;
        bool interstitialReady;

        public static Admob Instance()
        {
            if (instance == null) instance = new Admob();
            return instance;
        }

        public void initAdmob(string bannerId, string interstitialId)
        {
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY)
        {
            bannerShown = true;
            Console.WriteLine("ad: banner shown (" + size + ", " + position + ")");
        }

        public void removeBanner()
        {
            if (!bannerShown) return;
            bannerShown = false;
            Console.WriteLine("ad: banner removed");
        }

        public void loadInterstitial()
        {
            // Ready at once here; the plug-in loads over the network, later or never.
            interstitialReady = true;
            Console.WriteLine("ad: interstitial loaded");
        }

        public bool isInterstitialReady()
        {
            return interstitialReady;
        }

        public void showInterstitial()
        {
            interstitialReady = false;
            Console.WriteLine("ad: interstitial shown");
        }
    }
}
