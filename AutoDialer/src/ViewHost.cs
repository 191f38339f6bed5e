using System;
using System.Windows.Forms;
using LorriNor.Library.Helpers;

internal abstract class ViewHost<TView> : PresenterBase<TView>, IPresenter where TView : BaseView, new()
{
    protected ViewHost()
    {
        SetView(new TView());
    }

    public event EventHandler<EventArgs> NextStateChanged;
    public event EventHandler<EventArgs> BackStateChanged;

    public Control Viewer
    {
        get { return GetView(); }
    }

    public virtual Type PreviousPageType
    {
        get { return null; }
    }

    public virtual Type NextPageType
    {
        get { return HandlerRegistry.GetNextHandlerType(GetType()); }
    }

    public Func<bool> CanGoNext { get; private set; }

    public virtual void LoadState(bool initial)
    {
    }

    public virtual void SaveState()
    {
    }

    protected void SetReady(bool ready)
    {
        CanGoNext = () => ready;
        EventHelper.Fire(NextStateChanged, this, EventArgs.Empty);
        EventHelper.Fire(BackStateChanged, this, EventArgs.Empty);
    }
}
