/// <summary>
/// Sends share arguments to a view together with a model that picks the share entry. Both are
/// created on first use and kept in static fields.
/// </summary>
public class ShareController
{
    private static Ixrivia.Share.ShareModel _model;
    private static Ixrivia.Share.SocialConnectorView _view;

    public ShareController()
    {
    }

    /// <summary>
    /// Called with no arguments, parameters is an empty array, not null, and is passed on
    /// unchanged.
    /// </summary>
    public void Share(params object[] parameters)
    {
        this.share(parameters);
    }

    private Ixrivia.Share.ShareModel getModel()
    {
        if ((ShareController._model == null))
        {
            ShareController._model = new Ixrivia.Share.ShareModel();
        }
        return _model;
    }

    private Ixrivia.Share.SocialConnectorView getView()
    {
        if ((ShareController._view == null))
        {
            ShareController._view = new Ixrivia.Share.SocialConnectorView();
        }
        return _view;
    }

    private void share(object[] parameters)
    {
        this.getView().Share(this.getModel(), parameters);
    }
}
