/// <summary>
/// Drives one banner through a model and a view that are both created on first use and kept in
/// static fields, so every controller instance shares them.
/// </summary>
public class AdMobBannerController
{
    private static Ixrivia.Admob.AdMobModel _model;
    private static Ixrivia.Admob.AdMobBannerView _view;

    public AdMobBannerController()
    {
    }

    public void Show()
    {
        this.show();
    }

    public void Hide()
    {
        this.hide();
    }

    private Ixrivia.Admob.AdMobModel getModel()
    {
        if ((AdMobBannerController._model == null))
        {
            AdMobBannerController._model = new Ixrivia.Admob.AdMobModel();
        }
        return _model;
    }

    private Ixrivia.Admob.AdMobBannerView getView()
    {
        if ((AdMobBannerController._view == null))
        {
            AdMobBannerController._view = new Ixrivia.Admob.AdMobBannerView();
        }
        return _view;
    }

    private void show()
    {
        // Until the view reports a loaded ad, Show creates the banner instead of unhiding it. Hide
        // leaves the ready flag set, so a later Show only unhides the banner.
        if (this.getView().IsReady())
        {
            this.getView().Show();
            return;
        }
        this.getView().Create(this.getModel());
    }

    private void hide()
    {
        this.getView().Hide();
    }
}
