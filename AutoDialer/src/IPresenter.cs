using System;
using System.Windows.Forms;

internal interface IPresenter
{
    event EventHandler<EventArgs> NextStateChanged;
    event EventHandler<EventArgs> BackStateChanged;

    Control Viewer { get; }

    Type PreviousPageType { get; }

    Type NextPageType { get; }

    Func<bool> CanGoNext { get; }

    void LoadState(bool initial);

    void SaveState();
}
