using System;
using System.Windows.Forms;
using LorriNor.Library.Helpers;

internal abstract class ViewHost<TView> : PresenterBase<TView>, IPresenter where TView : BaseView, new()
{
    protected ViewHost()
    {
        SetView(new TView());
    }

    public event EventHandler<EventArgs> ViewerStatusUpdated;
    public event EventHandler<EventArgs> TextStateUpdated;

    public Control Viewer
    {
        get { return GetView(); }
    }

    public virtual Type ViewType
    {
        get { return null; }
    }

    public virtual Type NextPageType
    {
        get { return HandlerRegistry.GetNextHandlerType(GetType()); }
    }

    public Func<bool> SettingsMode { get; private set; }

    public virtual void LoadState(bool initial)
    {
    }

    public virtual void SaveState()
    {
    }

    protected void SetBusy(bool ready)
    {
        SettingsMode = () => ready;
        EventHelper.Fire(ViewerStatusUpdated, this, EventArgs.Empty);
        EventHelper.Fire(TextStateUpdated, this, EventArgs.Empty);
    }
}
