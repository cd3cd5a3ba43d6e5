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

        public void OpenShareMenu()
        {
            // No arguments are passed, so any {n} placeholder in the chosen template throws.
            controller.Share(new object[0]);
        }
    }
}
