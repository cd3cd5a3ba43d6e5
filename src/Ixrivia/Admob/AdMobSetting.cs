/*
 * Holds the banner and interstitial settings as serialized fields on a component, which AdMobModel
 * loads from Resources. The two getters return the stored instances themselves, not copies, so a
 * change made through them alters the settings this object holds.
 */
namespace Ixrivia.Admob
{
    using UnityEngine;

    public class AdMobSetting : MonoBehaviour
    {
        [SerializeField]
        private AdMobBannerSetting _bannerSettings = new AdMobBannerSetting();
        [SerializeField]
        private AdMobInterstitialSetting _interstitialSetting = new AdMobInterstitialSetting();

        public AdMobSetting()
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

        private AdMobBannerSetting getBannerSetting()
        {
            return this._bannerSettings;
        }

        private AdMobInterstitialSetting getInterstitialSetting()
        {
            return this._interstitialSetting;
        }
    }
}
