/*
 * Drives a single-number call from the DialerForm view. Dial toggles. When idle, it builds
 * settings from the entered number, claims the call slot atomically, subscribes to status events
 * and starts the dialer. When a call is active, it stops the dialer. Status events for that call
 * update the text, stop the dialer on suspended states and free the slot on completion. Closing
 * the form unsubscribes, clears the slot and stops dialing.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using LorriNor.Library.Helpers;

internal sealed class DialerPresenter : PresenterBase<DialerForm>
{
    /// <summary>
    /// Settings of the active call, where null means idle. IsCalling, the status filter and the
    /// button state all depend on it.
    /// </summary>
    private CallSettings call;

    private readonly CallStatusConverter statusConverter = new CallStatusConverter();

    public DialerPresenter()
    {
        this.SetView(new DialerForm());
        this.GetView().FormClosed += new FormClosedEventHandler(this.OnFormClosed);
        this.GetView().Validating += new CancelEventHandler(this.OnValidating);
    }

    public void ShowFor(IWin32Window owner)
    {
        // Old status text is cleared and the buttons are refreshed before ShowDialog, which blocks
        // until the form closes.
        this.GetView().StatusText = String.Empty;
        ResetButtonState();
        this.GetView().ShowDialog(owner);
    }

    public void Dial()
    {
        if (this.IsCalling)
        {
            AppContext2.GetDialer().Stop(true);
        }
        else
        {
            String phoneNumber = this.GetView().Number;
            // A blank or whitespace-only number returns early, skipping the button refresh at the
            // end.
            if (Guard.IsNullOrWhiteString(phoneNumber)) return;

            CallSettings call = ProviderPicker.SelectCall(phoneNumber, this.GetView());
            if (call == null) return;

            // The call is stored only if the slot is still null; if a call already holds it, this
            // one is dropped unstarted.
            if (Interlocked.CompareExchange(ref this.call, call, null) != null)
            {
                return;
            }

            try
            {
                // Subscribing before Start lets any status raised while Start runs reach the
                // handler.
                AppContext2.GetDialer().CallStatusChanged += new
                    EventHandler<CallEventArgs>(
                        this.OnCallStatusChanged);

                AppContext2.GetDialer().Start(
                    new CallSettings[] { call }
                    , Threshold.Unlimited, CampaignOptions.Current);
            }
            catch (Exception)
            {
                // On failure the slot and subscription are undone so a later Dial can try again,
                // then the exception propagates.
                this.call = null;

                AppContext2.GetDialer().CallStatusChanged -= new
                    EventHandler<CallEventArgs>(
                        this.OnCallStatusChanged);

                throw;
            }
        }

        ResetButtonState();
    }

    private void OnCallStatusChanged(object sender, CallEventArgs e)
    {
        // The match is by reference, so only the exact settings object passed to Start counts.
        if (!ReferenceEquals(e.GetSettings(), this.call))
        {
            return;
        }

        String statusText =
            this.statusConverter.ConvertToString(e.GetStatus());

        this.GetView().StatusText = statusText;

        CallStatus status = e.GetStatus();
        // Statuses from SuspendedRejected to SuspendedUnDelivered, in enum order, stop the dialer
        // with false, and the slot and subscription stay in place.
        if (status >= CallStatus.SuspendedRejected && status <= CallStatus.SuspendedUnDelivered)
        {
            AppContext2.GetDialer().Stop(false);
            return;
        }
        // Any status at or past CompletedUnProcessed is final: a resource line is prefixed to the
        // text, the handler unsubscribes, the slot is freed and the buttons are reset.
        if (status >= CallStatus.CompletedUnProcessed)
        {
            this.GetView().StatusText = String.Format(
                "{0}\r\n{1}", UiResources.TextResource041(), statusText);

            AppContext2.GetDialer().CallStatusChanged
                -= this.OnCallStatusChanged;

            this.call = null;

            ResetButtonState();
        }
    }

    private void OnFormClosed(object sender, EventArgs e)
    {
        // Unsubscribing and clearing the slot before Stop keeps statuses raised by stopping from
        // reaching the handler.
        AppContext2.GetDialer().CallStatusChanged
            -= this.OnCallStatusChanged;

        this.call = null;

        AppContext2.GetDialer().Stop(true);
    }

    private bool IsCalling
    {
        get
        {
            return (this.call != null);
        }
    }

    private void ResetButtonState()
    {
        // While calling, the button stays enabled so it can stop the call; otherwise it needs a
        // non-blank number.
        this.GetView().ButtonEnabled =
            this.IsCalling || !Guard.IsNullOrWhiteString(
            this.GetView().Number);

        this.GetView().ButtonText = this.IsCalling
            ? UiResources.TextResource055() : UiResources.TextResource065();

        this.GetView().LogoVisible = this.IsCalling;
        this.GetView().NumberEnabled = !this.IsCalling;
    }

    private void OnValidating(object _, CancelEventArgs e)
    {
        this.ResetButtonState();
    }
}
