/*
 * Loads the ad settings once from a resource named AdMobSetting and hands out the banner and
 * interstitial parts. The loaded object is cached in a static field shared by every model
 * instance.
 */
namespace Ixrivia.Admob
{
    using UnityEngine;

    public class AdMobModel
    {
        private static AdMobSetting _setting;

        public AdMobModel()
        {
        }

        public AdMobBannerSetting GetBannerSetting()
        {
            return this.getBannerSetting();
        }

        public AdMobInterstitialSetting GetInterstitialSetting()
        {
            return this.getInterstitialSetting();
        }

        public AdMobSetting GetSetting()
        {
            return this.getSetting();
        }

        private AdMobSetting getSetting()
        {
            if (AdMobModel._setting == null)
            {
                // Resources.Load returns null when no matching resource exists. The null check
                // then retries on every call, and the banner and interstitial getters throw
                // NullReferenceException.
                AdMobModel._setting = Resources.Load<AdMobSetting>("AdMobSetting");
            }
            return _setting;
        }

        private AdMobBannerSetting getBannerSetting()
        {
            return this.getSetting().GetBannerSetting();
        }

        private AdMobInterstitialSetting getInterstitialSetting()
        {
            return this.getSetting().GetInterstitialSetting();
        }
    }
}
