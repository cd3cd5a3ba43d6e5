/*
 * Provides serializable holders for the per-platform ad unit IDs and, for banners, the banner size
 * and screen position. Each private field is read through a public getter that forwards to a
 * private one, and nothing here writes the fields after construction.
 */
namespace Ixrivia.Admob
{
    using Prime31;
    using System;
    using UnityEngine;

    [Serializable]
    public class AdMobBannerSetting
    {
        /// <summary>
        /// The initializer only sets the value on a fresh instance. A value serialized with the
        /// owning object replaces it on load, so the IDs actually used come from the stored object.
        /// </summary>
        [SerializeField]
        private string _iOSUnitID = "ca-app-pub-";
        [SerializeField]
        private string _androidUnitID = "ca-app-pub-";
        /// <summary>
        /// AdMobBannerView converts this value and the position below into the plugin's own size
        /// and location values. It throws for any value that has no case there.
        /// </summary>
        [SerializeField]
        private BannerType _bannerType = BannerType.smartBanner;
        [SerializeField]
        private BannerPosition _bannerPosition = BannerPosition.BottomCenter;

        public AdMobBannerSetting()
        {
        }

        public string GetIOSUnitID()
        {
            return this.getIOSUnitID();
        }

        public string GetAndroidUnitID()
        {
            return this.getAndroidUnitID();
        }

        public BannerType GetBannerType()
        {
            return this.getBannerType();
        }

        public BannerPosition GetBannerPosition()
        {
            return this.getBannerPosition();
        }

        private string getIOSUnitID()
        {
            return this._iOSUnitID;
        }

        private string getAndroidUnitID()
        {
            return this._androidUnitID;
        }

        private BannerType getBannerType()
        {
            return this._bannerType;
        }

        private BannerPosition getBannerPosition()
        {
            return this._bannerPosition;
        }
    }

    [Serializable]
    public class AdMobInterstitialSetting
    {
        [SerializeField]
        private string _iOSUnitID = "ca-app-pub-";
        [SerializeField]
        private string _androidUnitID = "ca-app-pub-";

        public AdMobInterstitialSetting()
        {
        }

        public string GetIOSUnitID()
        {
            return this.getIOSUnitID();
        }

        public string GetAndroidUnitID()
        {
            return this.getAndroidUnitID();
        }

        private string getIOSUnitID()
        {
            return this._iOSUnitID;
        }

        private string getAndroidUnitID()
        {
            return this._androidUnitID;
        }
    }
}
