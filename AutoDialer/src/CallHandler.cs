using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AutoDialer.Licensing;
using LorriNor.Library.Helpers;

// The first page: signs up for a demo account at the maker's demo-account service.
internal sealed class CallHandler : ViewHost<LoginForm>
{
    private HttpRequestState pending;

    public void Submit()
    {
        LoginForm view = GetView();
        string form = string.Format("email={0}&phone={1}&name={2}&password={3}&machine={4}", Uri.EscapeDataString(view.EmailText), Uri.EscapeDataString(view.PhoneText), Uri.EscapeDataString(view.NameText), Uri.EscapeDataString(view.PasswordText), NetworkHelper.MachineId);
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ResourceKeys.Get(2018007764) + "/demo/account.aspx");
        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded";
        byte[] body = Encoding.UTF8.GetBytes(form);
        request.ContentLength = body.Length;
        pending = new HttpRequestState(request, OnCredentials);
        UpdateState();
        request.BeginGetRequestStream(delegate(IAsyncResult ar)
        {
            HttpRequestState state = (HttpRequestState)ar.AsyncState;
            try
            {
                using (Stream stream = state.GetRequest().EndGetRequestStream(ar))
                {
                    stream.Write(body, 0, body.Length);
                }
                state.GetRequest().BeginGetResponse(OnResponse, state);
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
                GetView().BeginInvoke(state.GetCallback(), (LicenseCredentials)null);
            }
        }, pending);
    }

    public void Cancel()
    {
        HttpRequestState state = pending;
        pending = null;
        UpdateState();
        if (state != null)
        {
            state.GetRequest().Abort();
        }
    }

    public void OpenTerms()
    {
        MessageDialogPresenter.GetInstance().OpenSupportPage();
    }

    public override void LoadState(bool initial)
    {
        UpdateState();
    }

    protected override void OnViewAttached()
    {
        base.OnViewAttached();
        GetView().Validating += OnViewValidating;
        GetView().AddTermsChanged(OnViewValidated);
    }

    private void OnResponse(IAsyncResult ar)
    {
        HttpRequestState state = (HttpRequestState)ar.AsyncState;
        LicenseCredentials credentials = null;
        try
        {
            using (WebResponse response = state.GetRequest().EndGetResponse(ar))
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                credentials = LicenseCredentials.FromXml(reader.ReadToEnd());
            }
        }
        catch (Exception ex)
        {
            Trace.TraceWarning(ex.Message);
        }
        GetView().BeginInvoke(state.GetCallback(), credentials);
    }

    private void OnCredentials(LicenseCredentials credentials)
    {
        if (pending == null)
        {
            return;
        }
        pending = null;
        UpdateState();
        if (credentials == null)
        {
            MessageBox.Show(GetView(), ResourceStrings.DemoAccountNoAnswer, UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else if (credentials.Status() == CredentialStatus.OK)
        {
            MessageBox.Show(GetView(), string.Format(ResourceStrings.DemoAccountCreated, credentials), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
            MessageBox.Show(GetView(), string.Format(ResourceStrings.DemoAccountRefused, credentials.Status()), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void UpdateState()
    {
        LoginForm view = GetView();
        bool emailValid = Regex.IsMatch(view.EmailText, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        bool passwordsMatch = view.PasswordText == view.ConfirmPasswordText;
        view.EmailError = emailValid || view.EmailText.Length == 0 ? string.Empty : ResourceStrings.InvalidEmail;
        view.PasswordError = passwordsMatch || view.ConfirmPasswordText.Length == 0 ? string.Empty : ResourceStrings.PasswordMismatch;
        view.InputPanelEnabled = pending == null;
        view.CancelEnabled = pending != null;
        view.SubmitEnabled = pending == null && emailValid && passwordsMatch && view.PasswordText.Length > 0 && !Guard.IsNullOrWhiteString(view.NameText) && view.TermsAccepted;
        SetReady(pending == null);
    }

    private void OnViewValidating(object sender, CancelEventArgs e)
    {
        UpdateState();
    }

    private void OnViewValidated(object sender, EventArgs e)
    {
        UpdateState();
    }
}
