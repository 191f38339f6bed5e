using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoDialer.Data;
using LorriNor.Library.Logging;
using LorriNor.Library.ProviderManagement;

// The presenter of DialerSettingsForm: the dialer settings and the SIP provider list.
internal class ProviderSettingsDialog : PresenterBase<DialerSettingsForm>
{
    private readonly ProviderProfileEditor editor = new ProviderProfileEditor();

    public ProviderSettingsDialog()
    {
        SetView(new DialerSettingsForm());
        GetView().Validating += (sender, e) => RefreshFieldStates();
    }

    public void ShowConfiguration(IWin32Window owner)
    {
        AppSettings settings = AppContext.GetConfiguration();
        DialerSettings dialerSettings = settings.GetDialer();
        DialerSettingsForm view = GetView();
        view.SetAttemptRange(1, 10, dialerSettings.Attempts);
        view.SetDelayRange(1, 10, dialerSettings.Delay);
        view.SetTimeoutRange(0, 60, dialerSettings.Timeout);
        view.SetRetryOnBusy(dialerSettings.RetryOnBusy);
        view.SetSilentMode(dialerSettings.SilentMode);
        view.SetCallLogEnabled(dialerSettings.CallLogEnabled);
        view.SetCallLogFile(dialerSettings.CallLogFile ?? string.Empty);
        view.SetCallLogEmptyLines(dialerSettings.CallLogEmptyLines);
        view.SetCallLogOverwrite(dialerSettings.CallLogOverwrite);
        view.SetTraceLogEnabled(settings.IsLoggingEnabled());
        view.SetTraceLogFolder(settings.GetLoggingDirectory() ?? string.Empty);
        view.SetUseBlacklist(dialerSettings.ListsEnabled);
        view.SetListItems(dialerSettings.ListFiles);
        view.SetMuteOption(dialerSettings.Mute);
        view.SetVolume(Math.Min(Math.Max(dialerSettings.Volume, 0), view.GetVolumeMaximum()));
        view.SetPlayMessage(dialerSettings.PlayMessage);
        view.SetMessageText(dialerSettings.MessageText ?? string.Empty);
        view.SetRepeatRange(1, 5, dialerSettings.RepeatCount);
        view.SetWaitRange(0, 10, dialerSettings.Wait);
        view.SetGreeting(dialerSettings.Greeting ?? string.Empty);
        view.SetProviders(Array.ConvertAll(dialerSettings.Providers ?? new ProviderSection[0], p => new ProviderProfileProxy(p).ToDetails()));
        RefreshFieldStates();
        view.DialogResult = DialogResult.None;
        if (view.ShowDialog(owner) != DialogResult.OK)
            return;

        dialerSettings.Attempts = view.GetAttemptCount();
        dialerSettings.Delay = view.GetDelaySeconds();
        dialerSettings.Timeout = view.GetTimeoutSeconds();
        dialerSettings.RetryOnBusy = view.GetRetryOnBusy();
        dialerSettings.SilentMode = view.GetSilentMode();
        dialerSettings.CallLogEnabled = view.GetCallLogEnabled();
        dialerSettings.CallLogFile = view.GetCallLogFile();
        dialerSettings.CallLogOverwrite = view.GetCallLogOverwrite();
        dialerSettings.CallLogEmptyLines = view.GetCallLogEmptyLines();
        settings.LoggingEnabled = view.GetTraceLogEnabled();
        settings.LoggingDirectory = view.GetTraceLogFolder();
        dialerSettings.ListsEnabled = view.GetUseBlacklist();
        dialerSettings.ListFiles = view.GetListItems();
        dialerSettings.Mute = view.GetMuteOption();
        dialerSettings.Volume = view.GetVolume();
        dialerSettings.PlayMessage = view.GetPlayMessage();
        dialerSettings.MessageText = view.GetMessageText();
        dialerSettings.RepeatCount = view.GetRepeatCount();
        dialerSettings.Wait = view.GetWaitSeconds();
        dialerSettings.Greeting = view.GetGreeting();
        dialerSettings.Providers = Array.ConvertAll(view.GetProviders(), r => (ProviderSection)r.Tag());
        AppContext.SaveConfiguration();
        LoadSettings();
    }

    public void LoadSettings()
    {
        AppSettings settings = AppContext.GetConfiguration();
        FileLogger.ReInit(settings.IsLoggingEnabled() ? settings.GetLoggingDirectory() : string.Empty);
        AppContext.GetProviderManager().Update(settings.GetDialer().GetProfiles());
    }

    public void RefreshFieldStates()
    {
        DialerSettingsForm view = GetView();
        view.SetMessagePanelEnabled(view.GetPlayMessage());
        view.SetMessageError(view.GetPlayMessage() && view.GetMessageText().Trim().Length == 0 ? UiResources.TextResource063() : string.Empty);
        view.SetCallLogPanelEnabled(view.GetCallLogEnabled());
        view.SetCallLogFileError(view.GetCallLogEnabled() && view.GetCallLogFile().Trim().Length == 0 ? UiResources.TextResource043() : string.Empty);
        view.SetTraceLogPanelEnabled(view.GetTraceLogEnabled());
        view.SetTraceLogFolderError(view.GetTraceLogEnabled() && view.GetTraceLogFolder().Trim().Length == 0 ? UiResources.TextResource044() : string.Empty);
        view.SetListPanelEnabled(view.GetUseBlacklist());
        view.SetVolumePanelEnabled(!view.GetMuteOption());
        view.SetVolumeValueText(view.GetVolume() * 100 + "%");
        view.SetRemoveEnabled(view.GetSelectedProviderIndex() >= 0);
        view.SetOkEnabled(string.IsNullOrEmpty(view.GetMessageError()) && string.IsNullOrEmpty(view.GetCallLogFileError()) && string.IsNullOrEmpty(view.GetTraceLogFolderError()));
    }

    public void ChooseCallLogFile()
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.FileName = GetView().GetCallLogFile();
            dialog.Filter = ResourceKeys.Get(2018010811);
            dialog.OverwritePrompt = false;
            if (dialog.ShowDialog(GetView()) == DialogResult.OK)
                GetView().SetCallLogFile(dialog.FileName);
        }
    }

    public void ChooseTraceLogFolder()
    {
        using (FolderBrowserDialog dialog = new FolderBrowserDialog())
        {
            dialog.SelectedPath = GetView().GetTraceLogFolder();
            if (dialog.ShowDialog(GetView()) == DialogResult.OK)
                GetView().SetTraceLogFolder(dialog.SelectedPath);
        }
    }

    public void AddFiles()
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Filter = ResourceKeys.Get(2018010691);
            dialog.Multiselect = true;
            if (dialog.ShowDialog(GetView()) != DialogResult.OK)
                return;
            List<string> items = new List<string>(GetView().GetListItems());
            foreach (string file in dialog.FileNames)
                if (!items.Contains(file))
                    items.Add(file);
            GetView().SetListItems(items.ToArray());
        }
    }

    public void RemoveFiles()
    {
        List<string> items = new List<string>(GetView().GetListItems());
        foreach (string file in GetView().GetSelectedListItems())
            items.Remove(file);
        GetView().SetListItems(items.ToArray());
    }

    public void AddProfile()
    {
        ProviderProfileProxy profile = new ProviderProfileProxy(null);
        if (!editor.EditProfile(GetView(), ref profile, false))
            return;
        List<ConnectionDetails> rows = new List<ConnectionDetails>(GetView().GetProviders());
        rows.Add(profile.ToDetails());
        GetView().SetProviders(rows.ToArray());
        GetView().SetSelectedProviderIndex(rows.Count - 1);
    }

    public void EditProfile()
    {
        int index = GetView().GetSelectedProviderIndex();
        if (index < 0)
            return;
        ConnectionDetails[] rows = GetView().GetProviders();
        ProviderProfileProxy profile = new ProviderProfileProxy((ProviderSection)rows[index].Tag());
        if (!editor.EditProfile(GetView(), ref profile, false))
            return;
        rows[index] = profile.ToDetails();
        GetView().SetProviders(rows);
        GetView().SetSelectedProviderIndex(index);
    }

    public void RemoveProfile()
    {
        int index = GetView().GetSelectedProviderIndex();
        if (index < 0)
            return;
        List<ConnectionDetails> rows = new List<ConnectionDetails>(GetView().GetProviders());
        rows.RemoveAt(index);
        GetView().SetProviders(rows.ToArray());
        RefreshFieldStates();
    }
}

// The name the options page's link uses.
internal sealed class ConfigurationPresenter : ProviderSettingsDialog
{
}
