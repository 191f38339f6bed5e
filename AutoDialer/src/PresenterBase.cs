/*
 * Drives a WinForms view and routes control clicks to registered handlers. SetView links view and
 * presenter both ways, then calls OnViewAttached. Each registered control's Click goes through one
 * dispatcher, which turns cancellation, not-implemented and other exceptions into the OnCancelled
 * and OnNotImplemented hooks or ShowError.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoDialer.UI;

public abstract partial class PresenterBase<TView> where TView : Control, IView
{
    private TView view;
    /// <summary>
    /// One handler per control; a second registration throws rather than adding another Click
    /// subscription.
    /// </summary>
    private Dictionary<Control, CommandHandler> handlers = new Dictionary<Control, CommandHandler>();

    protected PresenterBase()
    {
    }

    public TView GetView()
    {
        return view;
    }

    public void SetView(TView value)
    {
        view = value;
        // The view receives the presenter before OnViewAttached runs, so overrides can rely on
        // both links.
        view.AttachPresenter<TView>(this);
        OnViewAttached();
    }

    public void RegisterAction(Control control, CommandHandler action)
    {
        LorriNor.Library.Helpers.Guard.ArgumentNotNull(control, "c");
        LorriNor.Library.Helpers.Guard.ArgumentNotNull(action, "a");

        if (handlers.ContainsKey(control))
        {
            throw new ArgumentException("Delegate is already mapped to control via event");
        }

        handlers.Add(control, action);
        control.Click += new EventHandler(InvokeRegisteredAction);
    }

    protected virtual void OnViewAttached()
    {
    }

    protected virtual void OnCancelled(Exception exception)
    {
    }

    protected virtual void OnNotImplemented(Exception exception)
    {
        LorriNor.Library.Helpers.Guard.ArgumentNotNull(exception, "exception");
        // The current view is passed as owner, so the warning box is shown over that window.
        MessageBox.Show(GetView(), UiResources.TextResource068(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    private void InvokeRegisteredAction(object sender, EventArgs e)
    {
        Control control = ((Control)(sender));
        try
        {
            handlers[control]();
        }
        catch (OperationCanceledException ex)
        {
            OnCancelled(ex);
        }
        catch (NotImplementedException ex)
        {
            OnNotImplemented(ex);
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }
}
