/// <summary>
/// Handles an interstitial ad through three calls, Request, IsReady and Show. Each call goes to a
/// view that is created on first use and kept, like the model, in a static field shared by all
/// instances. Show does not check IsReady, so callers must order the calls themselves.
/// </summary>
public class AdMobInterstitialController
{
    private static Ixrivia.Admob.AdMobModel _model;
    private static Ixrivia.Admob.AdMobInterstitialView _view;

    public AdMobInterstitialController()
    {
    }

    public void Request()
    {
        this.getView().Request(this.getModel());
    }

    public bool IsReady()
    {
        return this.getView().IsReady();
    }

    public void Show()
    {
        this.getView().Show();
    }

    private Ixrivia.Admob.AdMobModel getModel()
    {
        if ((AdMobInterstitialController._model == null))
        {
            AdMobInterstitialController._model = new Ixrivia.Admob.AdMobModel();
        }
        return _model;
    }

    private Ixrivia.Admob.AdMobInterstitialView getView()
    {
        if ((AdMobInterstitialController._view == null))
        {
            AdMobInterstitialController._view = new Ixrivia.Admob.AdMobInterstitialView();
        }
        return _view;
    }
}
