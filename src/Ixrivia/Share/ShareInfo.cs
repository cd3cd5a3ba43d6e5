/*
 * Holds one share message, serialized so its language, text template and URL can be set in the
 * Unity inspector. Public getters only forward to private ones, so callers read the values but
 * cannot change them.
 */
using System;
using UnityEngine;

namespace Ixrivia.Share
{
    [Serializable]
    public class ShareInfo
    {
        #region プロパティ

        /// <summary>
        /// Used whenever the inspector leaves the language unset.
        /// </summary>
        [SerializeField]
        private SystemLanguage _language = SystemLanguage.ChineseSimplified;
        /// <summary>
        /// SocialConnectorView uses this as a string.Format template, so literal braces must be
        /// written as {{ or }}.
        /// </summary>
        [SerializeField]
        private string _text = string.Empty;
        /// <summary>
        /// Defaults to a bare scheme and is shared unchanged.
        /// </summary>
        [SerializeField]
        private string _url = "http://";

        #endregion // プロパティ

        #region 公開メソッド

        public SystemLanguage GetLanguage()
        {
            return getLanguage();
        }

        public string GetText()
        {
            return getText();
        }

        public string GetURL()
        {
            return getURL();
        }

        #endregion // 公開メソッド

        #region 非公開メソッド

        private SystemLanguage getLanguage()
        {
            return _language;
        }

        private string getText()
        {
            return _text;
        }

        private string getURL()
        {
            return _url;
        }

        #endregion // 非公開メソッド
    }
}
