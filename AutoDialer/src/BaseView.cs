using System.Windows.Forms;
using AutoDialer.UI;

internal class BaseView : UserControl, IView
{
    protected ErrorProvider errorProvider;
    private IPresenter presenter;

    public BaseView()
    {
        this.errorProvider = new ErrorProvider(this);
    }

    public IPresenter GetPresenter()
    {
        return presenter;
    }

    public virtual void AttachPresenter<TView>(PresenterBase<TView> presenter) where TView : Control, IView
    {
        this.presenter = (IPresenter)presenter;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            errorProvider.Dispose();
        }
        base.Dispose(disposing);
    }
}
