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
        AppSettings c = AppContext.GetConfiguration();
        DialerSettings s = c.GetDialer();
        DialerSettingsForm v = GetView();
        v.SetAttemptRange(1, 10, s.Attempts);
        v.SetDelayRange(1, 10, s.Delay);
        v.SetTimeoutRange(0, 60, s.Timeout);
        v.SetRetryOnBusy(s.RetryOnBusy);
        v.SetSilentMode(s.SilentMode);
        v.SetAutoDial(s.CallLogEnabled);
        v.SetPrefix(s.CallLogFile ?? string.Empty);
        v.SetPrefixAuto(s.CallLogEmptyLines);
        v.SetPrefixEnabled(s.CallLogOverwrite);
        v.SetUseCallingCard(c.IsLoggingEnabled());
        v.SetNumber(c.GetLoggingDirectory() ?? string.Empty);
        v.SetUseBlacklist(s.ListsEnabled);
        v.SetListItems(s.ListFiles);
        v.SetMuteOption(s.Mute);
        v.SetVolume(Math.Min(Math.Max(s.Volume, 0), v.GetVolumeMaximum()));
        v.SetPlayMessage(s.PlayMessage);
        v.SetMessageText(s.MessageText ?? string.Empty);
        v.SetRepeatRange(1, 5, s.RepeatCount);
        v.SetWaitRange(0, 10, s.Wait);
        v.SetGreeting(s.Greeting ?? string.Empty);
        v.SetCallRecords(Array.ConvertAll(s.Providers ?? new ProviderSection[0], p => new ProviderProfileProxy(p).ToDetails()));
        RefreshFieldStates();
        v.DialogResult = DialogResult.None;
        if (v.ShowDialog(owner) != DialogResult.OK)
            return;

        s.Attempts = v.GetAttemptCount();
        s.Delay = v.GetDelaySeconds();
        s.Timeout = v.GetTimeoutSeconds();
        s.RetryOnBusy = v.GetRetryOnBusy();
        s.SilentMode = v.GetSilentMode();
        s.CallLogEnabled = v.GetAutoDial();
        s.CallLogFile = v.GetPrefix();
        s.CallLogOverwrite = v.GetPrefixEnabled();
        s.CallLogEmptyLines = v.GetPrefixAuto();
        c.LoggingEnabled = v.GetUseCallingCard();
        c.LoggingDirectory = v.GetNumber();
        s.ListsEnabled = v.GetUseBlacklist();
        s.ListFiles = v.GetListItems();
        s.Mute = v.GetMuteOption();
        s.Volume = v.GetVolume();
        s.PlayMessage = v.GetPlayMessage();
        s.MessageText = v.GetMessageText();
        s.RepeatCount = v.GetRepeatCount();
        s.Wait = v.GetWaitSeconds();
        s.Greeting = v.GetGreeting();
        s.Providers = Array.ConvertAll(v.GetCallRecords(), r => (ProviderSection)r.Tag());
        AppContext.SaveConfiguration();
        LoadSettings();
    }

    public void LoadSettings()
    {
        AppSettings c = AppContext.GetConfiguration();
        FileLogger.ReInit(c.IsLoggingEnabled() ? c.GetLoggingDirectory() : string.Empty);
        AppContext.GetProviderManager().Update(c.GetDialer().GetProfiles());
    }

    public void RefreshFieldStates()
    {
        DialerSettingsForm v = GetView();
        v.SetMessagePanelEnabled(v.GetPlayMessage());
        v.SetMessageError(v.GetPlayMessage() && v.GetMessageText().Trim().Length == 0 ? UiResources.TextResource063() : string.Empty);
        v.SetPrefixPanelEnabled(v.GetAutoDial());
        v.SetPrefixError(v.GetAutoDial() && v.GetPrefix().Trim().Length == 0 ? UiResources.TextResource043() : string.Empty);
        v.SetNumberPanelEnabled(v.GetUseCallingCard());
        v.SetNumberError(v.GetUseCallingCard() && v.GetNumber().Trim().Length == 0 ? UiResources.TextResource044() : string.Empty);
        v.SetListPanelEnabled(v.GetUseBlacklist());
        v.SetVolumePanelEnabled(!v.GetMuteOption());
        v.SetVolumeValueText(v.GetVolume() * 100 + "%");
        v.SetExportEnabled(v.GetSelectedLogIndex() >= 0);
        v.SetOkEnabled(string.IsNullOrEmpty(v.GetMessageError()) && string.IsNullOrEmpty(v.GetPrefixError()) && string.IsNullOrEmpty(v.GetNumberError()));
    }

    public void ChooseSaveFile()
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.FileName = GetView().GetPrefix();
            dialog.Filter = ResourceKeys.Get(2018010811);
            dialog.OverwritePrompt = false;
            if (dialog.ShowDialog(GetView()) == DialogResult.OK)
                GetView().SetPrefix(dialog.FileName);
        }
    }

    public void ChooseExportFile()
    {
        using (FolderBrowserDialog dialog = new FolderBrowserDialog())
        {
            dialog.SelectedPath = GetView().GetNumber();
            if (dialog.ShowDialog(GetView()) == DialogResult.OK)
                GetView().SetNumber(dialog.SelectedPath);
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
        if (!editor.ValidateProfile(GetView(), ref profile, false))
            return;
        List<ConnectionDetails> rows = new List<ConnectionDetails>(GetView().GetCallRecords());
        rows.Add(profile.ToDetails());
        GetView().SetCallRecords(rows.ToArray());
        GetView().SetSelectedLogIndex(rows.Count - 1);
    }

    public void EditProfile()
    {
        int index = GetView().GetSelectedLogIndex();
        if (index < 0)
            return;
        ConnectionDetails[] rows = GetView().GetCallRecords();
        ProviderProfileProxy profile = new ProviderProfileProxy((ProviderSection)rows[index].Tag());
        if (!editor.ValidateProfile(GetView(), ref profile, false))
            return;
        rows[index] = profile.ToDetails();
        GetView().SetCallRecords(rows);
        GetView().SetSelectedLogIndex(index);
    }

    public void RemoveProfile()
    {
        int index = GetView().GetSelectedLogIndex();
        if (index < 0)
            return;
        List<ConnectionDetails> rows = new List<ConnectionDetails>(GetView().GetCallRecords());
        rows.RemoveAt(index);
        GetView().SetCallRecords(rows.ToArray());
        RefreshFieldStates();
    }
}

// The name the options page's link uses.
internal sealed class ConfigurationPresenter : ProviderSettingsDialog
{
}
