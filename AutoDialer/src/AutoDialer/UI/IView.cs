/*
 * Lets a WinForms view control receive the presenter that drives it.
 */
using System.Windows.Forms;

namespace AutoDialer.UI
{
    public interface IView
    {
        void AttachPresenter<TView>(PresenterBase<TView> presenter)
            where TView : Control, IView;
    }
}
