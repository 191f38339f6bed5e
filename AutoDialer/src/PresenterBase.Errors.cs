using System;
using System.Windows.Forms;
using LorriNor.Library.Helpers;
using System.Diagnostics;
using AutoDialer.UI;


public abstract partial class PresenterBase<TView>
    where TView : Control, IView
{
    protected virtual void ShowError(Exception ex)
    {
        Guard.ArgumentNotNull(ex, "ex");
        Trace.TraceError(ex.ToString());
        MessageBox.Show(GetView(), UiResources.TextResource047() + Environment.NewLine + Environment.NewLine + (ex.Message ?? UiResources.TextResource096()), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
