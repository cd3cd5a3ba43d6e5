/*
 * Test component that shares the best score through a ShareController.
 */
using Ixrivia.Share;
using UnityEngine;

namespace Ixrivia.Test
{
    public class ShareTest : MonoBehaviour
    {
        private ShareController controller;

        private void Awake()
        {
            controller = new ShareController();
        }

        /// <summary>
        /// Awake must have run first, or controller is still null.
        /// </summary>
        public void OpenShareMenu()
        {
            controller.Share(Score.GetBestScore());
        }
    }
}
