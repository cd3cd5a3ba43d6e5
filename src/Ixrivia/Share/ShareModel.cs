/*
 * Picks which share entry to use from a ShareSetting object that is loaded once from Resources and
 * cached in a static field.
 */
namespace Ixrivia.Share
{
    using System;
    using System.Linq;
    using UnityEngine;

    public class ShareModel
    {
        private static ShareSetting _setting;

        public ShareModel()
        {
        }

        public ShareInfo GetInfo()
        {
            return this.getInfo();
        }

        public ShareSetting GetSetting()
        {
            return this.getSetting();
        }

        private ShareSetting getSetting()
        {
            if (ShareModel._setting == null)
            {
                ShareModel._setting = Resources.Load<ShareSetting>("ShareSetting");
            }
            return _setting;
        }

        private ShareInfo getInfo()
        {
            // Entries are tried in order: the device's system language, then English, then the
            // first entry in the list. With French and German entries on a Japanese device, the
            // French entry at index 0 is returned.
            ShareInfo shareInfo = this.getSetting().GetShareInfos().FirstOrDefault<ShareInfo>(info => info.GetLanguage() == Application.systemLanguage);
            if (shareInfo == null)
            {
                shareInfo = this.getSetting().GetShareInfos().FirstOrDefault<ShareInfo>(info => info.GetLanguage() == SystemLanguage.English);
            }
            // An empty list throws here, after both lookups above have returned null, and never
            // reaches the index below.
            if (this.getSetting().GetShareInfos().Count == 0)
            {
                throw new Exception("シェア情報が設定されていません。");
            }
            if (shareInfo == null)
            {
                shareInfo = this.getSetting().GetShareInfos()[0];
            }
            return shareInfo;
        }
    }
}
