/*
 * Edits a provider profile through a modal settings dialog. The profile's values are copied into
 * the view, the dialog is shown, and on OK the view's values are written back into the same
 * profile object. Validation runs once before the dialog is shown and again on each Validating
 * event of the view. The view is created once in the constructor, so repeated EditProfile calls
 * reuse the same dialog.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using AutoDialer.Data;
using LorriNor.Library.Helpers;


internal sealed class ProviderProfileEditor : PresenterBase<SettingsDialog>
{
    public ProviderProfileEditor()
    {
        SetView(new SettingsDialog());
        GetView().Validating += InnerForm_Validating;
    }

    public bool EditProfile(System.Windows.Forms.IWin32Window owner, ref ProviderProfileProxy providerProfileProxy, bool dialingOnly)
    {
        LorriNor.Library.Helpers.Guard.ArgumentNotNull(providerProfileProxy, "providerProfileProxy");

        GetView().SetConnectionEnabled(!dialingOnly);
        if (dialingOnly)
        {
            GetView().ShowDialingTab();
        }
        else
        {
            GetView().ShowConnectionTab();
        }

        GetView().SetMaxLinesRange(1, 1, 1);

        GetView().SetHost(providerProfileProxy != null ? providerProfileProxy.GetDomain() : string.Empty);
        GetView().SetPort(providerProfileProxy != null ? providerProfileProxy.GetPort() : string.Empty);
        GetView().SetUserName(providerProfileProxy != null ? providerProfileProxy.GetUserName() : string.Empty);
        GetView().SetLogin(providerProfileProxy != null ? providerProfileProxy.GetLogin() : string.Empty);
        GetView().SetPassword(providerProfileProxy != null ? providerProfileProxy.GetPassword() : string.Empty);
        GetView().SetProxyUsed(providerProfileProxy != null ? providerProfileProxy.GetUseProxy() : false);
        GetView().SetProxy(providerProfileProxy != null ? providerProfileProxy.GetProxy() : string.Empty);
        GetView().SetPrefix(providerProfileProxy != null ? providerProfileProxy.GetPrefix() : string.Empty);
        GetView().SetRetryCount(providerProfileProxy != null ? providerProfileProxy.GetRetryCount() : 0);
        // The nested Min/Max turns any capacity into 1. A capacity of 4 gives Min(4,1)=1, then
        // Max(1,1)=1. A capacity of 0 gives Min(0,1)=0, then Max(0,1)=1.
        GetView().SetMaxLines(Math.Max(Math.Min((providerProfileProxy != null ? providerProfileProxy.GetCapacity() : 1), 1), 1));

        // Validating before the dialog opens makes the error texts and the OK button match the
        // values just loaded, not whatever the previous edit left in the reused view.
        OnFormValidating();
        GetView().DialogResult = DialogResult.None;
        // The profile is changed only on OK. Any other result returns false and leaves it as it
        // was. The ref parameter itself is never reassigned.
        if (GetView().ShowDialog(owner) == DialogResult.OK)
        {
            providerProfileProxy.SetDomain(GetView().GetHost());
            providerProfileProxy.SetPort(GetView().GetPort());
            providerProfileProxy.SetUserName(GetView().GetUserName());
            providerProfileProxy.SetLogin(GetView().GetLogin());
            providerProfileProxy.SetPassword(GetView().GetPassword());
            providerProfileProxy.SetUseProxy(GetView().IsProxyUsed());
            providerProfileProxy.SetProxy(GetView().GetProxy());
            providerProfileProxy.SetPrefix(GetView().GetPrefix());
            providerProfileProxy.SetRetryCount(GetView().GetRetryCount());
            // The stored capacity is at most 1. A view value of 3 becomes Min(3,1)=1, while 0
            // stays 0.
            providerProfileProxy.SetCapacity(Math.Min(GetView().GetMaxLines(), 1));
            return true;
        }
        return false;
    }

    /// <summary>
    /// Recomputes every error text from the current view contents, then enables OK only if the
    /// proxy, host, login and password errors are all empty. It must therefore run after the view
    /// is filled and again whenever the input changes.
    /// </summary>
    private void OnFormValidating()
    {

        GetView().SetProxyPanelEnabled(GetView().IsProxyUsed());
        if (GetView().IsProxyUsed())
        {
            Sip.SipUri sipUri = null;
            // The proxy text is placed into a SIP URI built from a format string and a fixed user
            // name. That URI is parsed only to decide whether the proxy is acceptable, and the
            // parsed value is discarded.
            string proxyUri = string.Format(Consts.SipUriString, Consts.Username, GetView().GetProxy());
            GetView().SetProxyError(Sip.SipUri.TryParse(proxyUri, out sipUri) ? string.Empty : UiResources.TextResource062());
        }
        else
        {
            GetView().SetProxyError(string.Empty);
        }

        GetView().SetHostError(String.IsNullOrEmpty(GetView().GetHost()) ? UiResources.TextResource042() : string.Empty);

        // Login and password must be both empty or both filled. When exactly one is present, only
        // the empty one gets an error and the other's error is cleared.
        if (String.IsNullOrEmpty(GetView().GetLogin()) != String.IsNullOrEmpty(GetView().GetPassword()))
        {
            if (String.IsNullOrEmpty(GetView().GetLogin()))
            {
                GetView().SetLoginError(UiResources.TextResource007());
                GetView().SetPasswordError(string.Empty);
            }
            else
            {
                GetView().SetPasswordError(UiResources.TextResource070());
                GetView().SetLoginError(string.Empty);
            }
        }
        else
        {
            GetView().SetPasswordError(string.Empty);
            GetView().SetLoginError(string.Empty);
        }

        GetView().SetOkEnabled(String.IsNullOrEmpty(GetView().GetProxyError())
                                       &&
                               String.IsNullOrEmpty(GetView().GetHostError())
                                       &&
                               String.IsNullOrEmpty(GetView().GetLoginError())
                                       &&
                               String.IsNullOrEmpty(GetView().GetPasswordError()));
    }

    private void InnerForm_Validating(object sender, CancelEventArgs e)
    {
        OnFormValidating();
    }
}
