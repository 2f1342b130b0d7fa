// Stand-in for the admob ad plug-in: no ad service is reached; each request, show or removal
// only appends an "[ad] ..." line to the engine's log. An interstitial is ready once loaded and
// is used up when shown.
using UnityEngine;

namespace admob
{
    public enum AdSize { Banner }
    public enum AdPosition { TOP_CENTER }

    public class Admob
    {
        static Admob instance;
        bool interstitialLoaded;

        public static Admob Instance()
        {
            if (instance == null) instance = new Admob();
            return instance;
        }

        public void initAdmob(string bannerID, string fullID)
        {
            interstitialLoaded = false;
        }

        public void loadInterstitial()
        {
            Engine.Say("[ad] interstitial requested");
            interstitialLoaded = true;
        }

        public bool isInterstitialReady()
        {
            return interstitialLoaded;
        }

        public void showInterstitial()
        {
            if (!interstitialLoaded) return;
            interstitialLoaded = false;
            Engine.Say("[ad] interstitial shown");
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY)
        {
            Engine.Say("[ad] banner shown");
        }

        public void removeBanner()
        {
            Engine.Say("[ad] banner removed");
        }
    }
}
