/*
 * Holds the share entries as a serialized list. The getter returns the list itself, and its order
 * decides the final fallback in ShareModel.
 */
namespace Ixrivia.Share
{
    using System.Collections.Generic;
    using UnityEngine;

    public class ShareSetting : MonoBehaviour
    {
        [SerializeField]
        private List<ShareInfo> shareInfos = new List<ShareInfo>();

        public ShareSetting()
        {
        }

        public List<ShareInfo> GetShareInfos()
        {
            return this.getShareInfos();
        }

        private List<ShareInfo> getShareInfos()
        {
            return this.shareInfos;
        }
    }
}
