// Stand-in for the StartApp ad network SDK (StartApp.StartAppWrapper): no network and no ads,
// it keeps which banners show and whether an ad is loaded, and says each banner or ad shown.
using System.Collections.Generic;
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public enum BannerType { AUTOMATIC }
        public enum BannerPosition { BOTTOM, TOP }

        static readonly HashSet<BannerPosition> banners = new HashSet<BannerPosition>();

        public static bool AdLoaded { get; private set; }
        public static int AdsShown { get; private set; }

        public static bool IsBannerShown(BannerPosition position) => banners.Contains(position);

        public static void addBanner(BannerType type, BannerPosition position)
        {
            if (banners.Add(position)) Engine.Say("ad banner shown at the " + position);
        }

        public static void removeBanner(BannerPosition position)
        {
            if (banners.Remove(position)) Engine.Say("ad banner removed from the " + position);
        }

        public static void loadAd() => AdLoaded = true;

        public static void showAd()
        {
            if (!AdLoaded) return;
            AdLoaded = false;
            AdsShown++;
            Engine.Say("full-screen ad shown");
        }
    }
}
