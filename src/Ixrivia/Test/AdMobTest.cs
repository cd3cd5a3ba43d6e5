/*
 * Test component that creates one banner controller and one interstitial controller on Awake. It
 * writes the interstitial's readiness to a text label every frame and has parameterless public
 * methods that pass straight to the controllers.
 */
namespace Ixrivia.Test
{
    using UnityEngine;
    using UnityEngine.UI;

    public class AdMobTest : MonoBehaviour
    {
        /// <summary>
        /// Must be assigned, because Update writes to it every frame and would throw
        /// NullReferenceException otherwise.
        /// </summary>
        [SerializeField]
        private Text interstitialReadyLabel;
        private AdMobBannerController adMobBannerController;
        private AdMobInterstitialController adMobInterstitialController;

        public AdMobTest()
        {
        }

        private void Awake()
        {
            this.adMobBannerController = new AdMobBannerController();
            this.adMobInterstitialController = new AdMobInterstitialController();
        }

        private void Update()
        {
            this.interstitialReadyLabel.text = this.adMobInterstitialController.IsReady().ToString();
        }

        public void ShowBanner()
        {
            this.adMobBannerController.Show();
        }

        public void HideBanner()
        {
            this.adMobBannerController.Hide();
        }

        public void RequestInterstitial()
        {
            this.adMobInterstitialController.Request();
        }

        public void ShowInterstitial()
        {
            this.adMobInterstitialController.Show();
        }
    }
}
