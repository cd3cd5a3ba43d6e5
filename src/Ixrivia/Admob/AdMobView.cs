/*
 * Puts ads on screen through the Prime31 AdMob plugin. The banner view creates a banner from the
 * model's banner settings and learns from the plugin's receivedAdEvent that an ad loaded. It keeps
 * that in a ready flag, which destroy clears; show and hide only switch the plugin's hidden state.
 * The interstitial view holds no state: it forwards requests and show calls, and asks the plugin
 * whether an ad is loaded.
 */
namespace Ixrivia.Admob
{
    using Prime31;
    using System;

    public class AdMobBannerView
    {
        /// <summary>
        /// Set only by onReadyBanner when the plugin reports a received ad, and cleared only by
        /// destroy. Hide does not change it.
        /// </summary>
        private bool _isReady;

        public AdMobBannerView()
        {
        }

        public void Create(AdMobModel model)
        {
            this.create(model.GetBannerSetting());
        }

        public bool IsReady()
        {
            return this.isReady();
        }

        public void Show()
        {
            this.show();
        }

        public void Hide()
        {
            this.hide();
        }

        public void Destroy()
        {
            this.destroy();
        }

        private bool isReady()
        {
            return this._isReady;
        }

        private void ready()
        {
            this._isReady = true;
        }

        private void notReady()
        {
            this._isReady = false;
        }

        /// <summary>
        /// When a banner is ready, it is destroyed and its handler removed before the new one is
        /// made. When none is ready, createBanner runs again without destroying anything first.
        /// </summary>
        private void create(AdMobBannerSetting setting)
        {
            if (this.isReady())
            {
                this.destroy();
            }
            string iOSUnitID = setting.GetIOSUnitID();
            string androidUnitID = setting.GetAndroidUnitID();
            // For a setting value with no case, these conversions throw after any earlier destroy
            // but before the handler is subscribed or createBanner runs.
            AdMobBanner bannerType = this.getBannerType(setting.GetBannerType());
            AdMobLocation bannerPosition = this.getBannerPosition(setting.GetBannerPosition());
            // Subscribed before createBanner so that a load reported during or right after the
            // call still marks the view ready; removed first so that a second Create while not
            // ready does not add it twice.
            Prime31.AdMob.receivedAdEvent -= new Action(this.onReadyBanner);
            Prime31.AdMob.receivedAdEvent += new Action(this.onReadyBanner);
            Prime31.AdMob.createBanner(iOSUnitID, androidUnitID, bannerType, bannerPosition);
        }

        private void onReadyBanner()
        {
            this.ready();
        }

        private void show()
        {
            // Passing false only unhides an existing banner and never creates one. That is why the
            // controller calls Create until the view is ready.
            Prime31.AdMob.hideBanner(false);
        }

        private void hide()
        {
            Prime31.AdMob.hideBanner(true);
        }

        private void destroy()
        {
            // Removing a newly built delegate works because two delegates compare equal when they
            // wrap the same method on the same instance.
            Prime31.AdMob.receivedAdEvent -= new Action(this.onReadyBanner);
            Prime31.AdMob.destroyBanner();
            // Cleared last, so the next create sees no ready banner and does not call destroy a
            // second time.
            this.notReady();
        }

        private AdMobBanner getBannerType(BannerType bannerType)
        {
            switch (bannerType)
            {
                case BannerType.phone320x50:
                    return AdMobBanner.Phone320x50;

                case BannerType.tablet300x250:
                    return AdMobBanner.Tablet300x250;

                case BannerType.tablet468x60:
                    return AdMobBanner.Tablet468x60;

                case BannerType.tablet728x90:
                    return AdMobBanner.Tablet728x90;

                case BannerType.smartBanner:
                    return AdMobBanner.SmartBanner;
            }
            // Reached only for a BannerType value with no case above, such as a value cast from an
            // out-of-range integer.
            throw new Exception();
        }

        private AdMobLocation getBannerPosition(BannerPosition bannerPosition)
        {
            switch (bannerPosition)
            {
                case BannerPosition.TopCenter:
                    return AdMobLocation.TopCenter;

                case BannerPosition.TopLeft:
                    return AdMobLocation.TopLeft;

                case BannerPosition.TopRight:
                    return AdMobLocation.TopRight;

                case BannerPosition.Centered:
                    return AdMobLocation.Centered;

                case BannerPosition.BottomLeft:
                    return AdMobLocation.BottomLeft;

                case BannerPosition.BottomCenter:
                    return AdMobLocation.BottomCenter;

                case BannerPosition.BottomRight:
                    return AdMobLocation.BottomRight;
            }
            throw new Exception();
        }
    }

    public class AdMobInterstitialView
    {
        public AdMobInterstitialView()
        {
        }

        public void Request(AdMobModel model)
        {
            this.request(model.GetInterstitialSetting());
        }

        public bool IsReady()
        {
            return this.isReady();
        }

        public void Show()
        {
            this.show();
        }

        private bool isReady()
        {
            // The plugin is asked on every call, so the result can change without any call on this
            // view.
            return Prime31.AdMob.isInterstitalReady();
        }

        private void request(AdMobInterstitialSetting setting)
        {
            string iOSUnitID = setting.GetIOSUnitID();
            string androidUnitID = setting.GetAndroidUnitID();
            Prime31.AdMob.requestInterstital(androidUnitID, iOSUnitID);
        }

        private void show()
        {
            Prime31.AdMob.displayInterstital();
        }
    }
}
