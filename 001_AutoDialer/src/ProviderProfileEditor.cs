using System;
using System.Windows.Forms;
using System.ComponentModel;
using AutoDialer.Data;
using LorriNor.Library.Helpers;


internal sealed class ProviderProfileEditor : PresenterBase<SettingsDialog>
{
    public ProviderProfileEditor()
    {
        SettingsDialog form = new SettingsDialog();
        SetView(form);
        GetView().Validating += InnerForm_Validating;
    }

    public bool ValidateProfile(System.Windows.Forms.IWin32Window owner, ref ProviderProfileProxy providerProfileProxy, bool validatingByReference)
    {
        LorriNor.Library.Helpers.Guard.ArgumentNotNull(providerProfileProxy, "providerProfileProxy");

        GetView().SetConnectionEnabled(!validatingByReference);
        if (validatingByReference)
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
        GetView().SetDatabase(providerProfileProxy != null ? providerProfileProxy.GetUserName() : string.Empty);
        GetView().SetUser(providerProfileProxy != null ? providerProfileProxy.GetLogin() : string.Empty);
        GetView().SetPassword(providerProfileProxy != null ? providerProfileProxy.GetPassword() : string.Empty);
        GetView().SetAutoAnswer(providerProfileProxy != null ? providerProfileProxy.GetUseProxy() : false);
        GetView().SetAnswerText(providerProfileProxy != null ? providerProfileProxy.GetProxy() : string.Empty);
        GetView().SetPrefix(providerProfileProxy != null ? providerProfileProxy.GetPrefix() : string.Empty);
        GetView().SetRetryCount(providerProfileProxy != null ? providerProfileProxy.GetRetryCount() : 0);
        GetView().SetMaxLines(Math.Max(Math.Min((providerProfileProxy != null ? providerProfileProxy.GetCapacity() : 1), 1), 1));

        OnFormValidating();
        GetView().DialogResult = DialogResult.None;
        if (GetView().ShowDialog(owner) == DialogResult.OK)
        {
            providerProfileProxy.SetDomain(GetView().GetHost());
            providerProfileProxy.SetPort(GetView().GetPort());
            providerProfileProxy.SetUserName(GetView().GetDatabase());
            providerProfileProxy.SetLogin(GetView().GetUser());
            providerProfileProxy.SetPassword(GetView().GetPassword());
            providerProfileProxy.SetUseProxy(GetView().IsAutoAnswer());
            providerProfileProxy.SetProxy(GetView().GetAnswerText());
            providerProfileProxy.SetPrefix(GetView().GetPrefix());
            providerProfileProxy.SetRetryCount(GetView().GetRetryCount());
            providerProfileProxy.SetCapacity(Math.Min(GetView().GetMaxLines(), 1));
            return true;
        }
        return false;
    }

    private void OnFormValidating()
    {

        GetView().SetAnswerEnabled(GetView().IsAutoAnswer());
        if (GetView().IsAutoAnswer())
        {
            Sip.SipUri sipUri = null;
            string proxyUri = string.Format(Consts.SipUriString, Consts.Username, GetView().GetAnswerText());
            GetView().SetAnswerError(Sip.SipUri.TryParse(proxyUri, out sipUri) ? string.Empty : UiResources.TextResource062());
        }
        else
        {
            GetView().SetAnswerError(string.Empty);
        }

        GetView().SetHostError(String.IsNullOrEmpty(GetView().GetHost()) ? UiResources.TextResource042() : string.Empty);

        if (String.IsNullOrEmpty(GetView().GetUser()) != String.IsNullOrEmpty(GetView().GetPassword()))
        {
            if (String.IsNullOrEmpty(GetView().GetUser()))
            {
                GetView().SetUserError(UiResources.TextResource007());
                GetView().SetPasswordError(string.Empty);
            }
            else
            {
                GetView().SetPasswordError(UiResources.TextResource070());
                GetView().SetUserError(string.Empty);
            }
        }
        else
        {
            GetView().SetPasswordError(string.Empty);
            GetView().SetUserError(string.Empty);
        }

        GetView().SetOkEnabled(String.IsNullOrEmpty(GetView().GetAnswerError())
                                       &&
                               String.IsNullOrEmpty(GetView().GetHostError())
                                       &&
                               String.IsNullOrEmpty(GetView().GetUserError())
                                       &&
                               String.IsNullOrEmpty(GetView().GetPasswordError()));
    }

    private void InnerForm_Validating(object sender, CancelEventArgs e)
    {
        OnFormValidating();
    }
}
