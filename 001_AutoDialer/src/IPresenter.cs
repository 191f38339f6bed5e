using System;
using System.Windows.Forms;

internal interface IPresenter
{
    event EventHandler<EventArgs> ViewerStatusUpdated;
    event EventHandler<EventArgs> TextStateUpdated;

    Control Viewer { get; }

    Type ViewType { get; }

    Type NextPageType { get; }

    Func<bool> SettingsMode { get; }

    void LoadState(bool initial);

    void SaveState();
}
