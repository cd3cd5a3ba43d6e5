/*
 * Fills the model's text template with the caller's parameters and passes the result, with the
 * model's URL, to SocialConnector.Share.
 */
using Anchan;

namespace Ixrivia.Share
{
    public class SocialConnectorView
    {
        #region 公開メソッド

        public void Share(ShareModel model, object[] parameters)
        {
            share(model, parameters);
        }

        #endregion // 公開メソッド

        #region 非公開メソッド

        private void share(ShareModel model, object[] parameters)
        {
            string text = getShareText(model, parameters);

            SocialConnector.Share(text, model.GetInfo().GetURL(), null);
        }

        private string getShareText(ShareModel model, object[] parameters)
        {
            string format = model.GetInfo().GetText();
            // Throws FormatException when the template names a missing index, e.g. {1} with only
            // one parameter.
            return string.Format(format, parameters);
        }

        #endregion // 非公開メソッド
    }
}
