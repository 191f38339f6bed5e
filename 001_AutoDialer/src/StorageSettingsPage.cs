using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using LorriNor.Library.Helpers;

internal sealed class StorageSettingsPage : ViewHost<PhoneSettingsPanel>
{
    private readonly string[] _voiceNames = new string[]
    {
        ResourceKeys.Get(2018006266), ResourceKeys.Get(2018011859), ResourceKeys.Get(2018011867),
        ResourceKeys.Get(2018011843), ResourceKeys.Get(2018011851), ResourceKeys.Get(2018011891),
        ResourceKeys.Get(2018011899), ResourceKeys.Get(2018011875), ResourceKeys.Get(2018011883),
        ResourceKeys.Get(2018011795), ResourceKeys.Get(2018011803), ResourceKeys.Get(2018011779)
    };

    private readonly ConfigurationPresenter _configurationPresenter = new ConfigurationPresenter();

    #region Construction
    public StorageSettingsPage()
    {
    }
    #endregion

    #region Global
    public void BrowseForFolder()
    {
        using (var dialog = new FolderBrowserDialog())
        {
            if (DialogResult.OK == dialog.ShowDialog(GetView()))
                GetView().SetPhoneNumber(dialog.SelectedPath);
        }
    }

    public void ResetDefaults()
    {
        _configurationPresenter.ShowConfiguration(GetView());
    }
    #endregion

    #region Overrides
    public override Type NextPageType
    {
        get { return typeof(CampaignPresenter); }
    }

    public override Type ViewType
    {
        get { return typeof(SettingsPresenter); }
    }

    public override void LoadState(bool loadSettings)
    {
        if (loadSettings)
        {
            var settings = AppContext.GetConfiguration().GetOptions();
            var view = GetView();

            view.SetPhoneNumber(settings.GetRecordFolder());
            view.SetRecordCallChecked(settings.GetRecordCall());
            view.SetRetryCount(settings.GetAttempts());
            view.SetDialChecked(settings.GetDial());
            view.SetHangUpChecked(settings.GetHangUp());
            view.SetSelectedVoice(settings.GetKey());
            view.SetVoiceChecked(settings.GetKeyEnabled());
        }

        _configurationPresenter.LoadSettings();
        UpdateState();
    }

    public override void SaveState()
    {
        UpdateState();

        var view = GetView();

        if (!string.IsNullOrEmpty(view.GetPhoneNumber()) && !Directory.Exists(view.GetPhoneNumber()))
            Directory.CreateDirectory(view.GetPhoneNumber());

        var settings = AppContext.GetConfiguration().GetOptions();
        settings.SetRecordFolder(view.GetPhoneNumber());
        settings.SetRecordCall(view.GetRecordCallChecked());
        settings.SetAttempts(view.GetRetryCount());
        settings.SetDial(view.GetDialChecked());
        settings.SetHangUp(view.GetHangUpChecked());
        settings.SetKey(view.GetSelectedVoice());
        settings.SetKeyEnabled(view.GetVoiceChecked());
    }

    protected override void OnUnexpectedError()
    {
        base.OnUnexpectedError();

        var view = GetView();
        view.SetRetryRange(0, 60, 5);
        view.AddVoices(_voiceNames);
        view.Validating += OnViewValidating;
    }
    #endregion

    #region Helpers
    private void UpdateState()
    {
        var view = GetView();

        view.SetOptionsEnabled(view.GetRetryCount() > 0);
        view.SetDialPanelEnabled(view.GetDialChecked());
        view.SetVoicePanelEnabled(view.GetHangUpChecked());
        view.SetPhoneError(view.GetDialChecked() && view.GetRetryCount() > 0 && Guard.IsNullOrWhiteString(view.GetPhoneNumber())
            ? UiResources.TextResource076()
            : string.Empty);

        SetBusy(string.IsNullOrEmpty(view.GetPhoneError()));
    }
    #endregion

    #region Events
    private void OnViewValidating(object sender, CancelEventArgs e)
    {
        UpdateState();
    }
    #endregion
}
