/*
 * Edits the options for call attempts, call recording and the hang-up key, as one page in a
 * sequence between SettingsPresenter and CampaignPresenter. LoadState can copy the stored options
 * into the view, and SaveState copies them back after creating the record folder if needed.
 * UpdateState runs on load, on save and on each Validating event. It enables the dependent panels
 * and sets readiness from the folder error. OnViewAttached fills the attempt range and the key
 * list and hooks validation once the view exists.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using LorriNor.Library.Helpers;

internal sealed class StorageSettingsPage : ViewHost<PhoneSettingsPanel>
{
    /// <summary>
    /// Entries offered in the key list, added in this order.
    /// </summary>
    private readonly string[] _keyNames = new string[]
    {
        ResourceKeys.Get(2018006266), ResourceKeys.Get(2018011859), ResourceKeys.Get(2018011867),
        ResourceKeys.Get(2018011843), ResourceKeys.Get(2018011851), ResourceKeys.Get(2018011891),
        ResourceKeys.Get(2018011899), ResourceKeys.Get(2018011875), ResourceKeys.Get(2018011883),
        ResourceKeys.Get(2018011795), ResourceKeys.Get(2018011803), ResourceKeys.Get(2018011779)
    };

    /// <summary>
    /// Shows the separate dialer configuration; its settings are reloaded on every LoadState.
    /// </summary>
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
            // Only a confirmed choice replaces the folder; cancelling leaves the view unchanged.
            if (DialogResult.OK == dialog.ShowDialog(GetView()))
                GetView().SetRecordFolder(dialog.SelectedPath);
        }
    }

    public void ShowDialerSettings()
    {
        _configurationPresenter.ShowConfiguration(GetView());
    }
    #endregion

    #region Overrides
    public override Type NextPageType
    {
        get { return typeof(CampaignPresenter); }
    }

    public override Type PreviousPageType
    {
        get { return typeof(SettingsPresenter); }
    }

    public override void LoadState(bool loadSettings)
    {
        // When false, the view keeps its current values and only the dependent state is refreshed.
        if (loadSettings)
        {
            var settings = AppContext.GetConfiguration().GetOptions();
            var view = GetView();

            view.SetRecordFolder(settings.GetRecordFolder());
            view.SetRecordCallChecked(settings.GetRecordCall());
            view.SetAttemptCount(settings.GetAttempts());
            view.SetSaveCallsChecked(settings.GetDial());
            view.SetConfirmationKeyChecked(settings.GetHangUp());
            view.SetSelectedKey(settings.GetKey());
            view.SetHangUpOnKeyChecked(settings.GetKeyEnabled());
        }

        _configurationPresenter.LoadSettings();
        UpdateState();
    }

    public override void SaveState()
    {
        // Recomputes the folder error first, but saving goes ahead whatever its result.
        UpdateState();

        var view = GetView();

        // Creates the folder before it is stored; an empty path is stored without creating
        // anything.
        if (!string.IsNullOrEmpty(view.GetRecordFolder()) && !Directory.Exists(view.GetRecordFolder()))
            Directory.CreateDirectory(view.GetRecordFolder());

        var settings = AppContext.GetConfiguration().GetOptions();
        settings.SetRecordFolder(view.GetRecordFolder());
        settings.SetRecordCall(view.GetRecordCallChecked());
        settings.SetAttempts(view.GetAttemptCount());
        settings.SetDial(view.GetSaveCallsChecked());
        settings.SetHangUp(view.GetConfirmationKeyChecked());
        settings.SetKey(view.GetSelectedKey());
        settings.SetKeyEnabled(view.GetHangUpOnKeyChecked());
    }

    protected override void OnViewAttached()
    {
        base.OnViewAttached();

        var view = GetView();
        // An attempt count of 0 disables the dependent options in UpdateState.
        view.SetAttemptRange(0, 60, 5);
        view.AddKeys(_keyNames);
        view.Validating += OnViewValidating;
    }
    #endregion

    #region Helpers
    private void UpdateState()
    {
        var view = GetView();

        view.SetOptionsEnabled(view.GetAttemptCount() > 0);
        view.SetSaveCallsPanelEnabled(view.GetSaveCallsChecked());
        view.SetKeyPanelEnabled(view.GetConfirmationKeyChecked());
        // A folder is required only when saving calls is checked and attempts are above 0; for
        // example, with 0 attempts an empty folder gives no error.
        view.SetFolderError(view.GetSaveCallsChecked() && view.GetAttemptCount() > 0 && Guard.IsNullOrWhiteString(view.GetRecordFolder())
            ? UiResources.TextResource076()
            : string.Empty);

        // The page is ready exactly when no folder error is shown.
        SetReady(string.IsNullOrEmpty(view.GetFolderError()));
    }
    #endregion

    #region Events
    private void OnViewValidating(object sender, CancelEventArgs e)
    {
        UpdateState();
    }
    #endregion
}
