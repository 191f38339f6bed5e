using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LorriNor.Library.Helpers;
using LorriNor.Library.PhoneNumbers;
using LorriNor.Library.ProviderManagement;

/// <summary>Makes the calls of a campaign: one CallSettings per callable row, the account taken from the provider lines in turn.</summary>
internal sealed class ProviderPicker
{
    public CallSettings[] SelectCalls(IWin32Window owner)
    {
        List<ProviderInfo> lines = GetLines(owner);
        HashSet<string> blocked = GetBlockedNumbers(AppContext.GetConfiguration().GetDialer());
        List<CallSettings> calls = new List<CallSettings>();
        foreach (ContactRow row in AppContext.GetContacts())
        {
            if (lines.Count == 0 || row.RowState == DataRowState.Deleted || row.HasErrors || Guard.IsNullOrWhiteString(row.GetPhone())
                || blocked.Contains(PhoneNumberUtils.NormalizePhoneNumber(row.GetPhone())))
                continue;
            CallSettings call = CreateCall(row.GetPhone(), lines[calls.Count % lines.Count]);
            call.SetTag(row);
            calls.Add(call);
        }
        return calls.ToArray();
    }

    // The test call's account: the first provider line; null (after the message) when no provider is set.
    public static CallSettings SelectCall(string phone, IWin32Window owner)
    {
        List<ProviderInfo> lines = GetLines(owner);
        return lines.Count == 0 ? null : CreateCall(phone, lines[0]);
    }

    static List<ProviderInfo> GetLines(IWin32Window owner)
    {
        ApplyOptions();
        ProviderManager manager = AppContext.GetProviderManager();
        List<ProviderInfo> lines = new List<ProviderInfo>();
        for (ProviderInfo line = manager.GetProviderInfo(); line != null; line = manager.GetProviderInfo())
            lines.Add(line);
        foreach (ProviderInfo line in lines)
            manager.ReleaseProviderInfo(line);
        if (lines.Count == 0)
            MessageBox.Show(owner, UiResources.TextResource057(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return lines;
    }

    static CallSettings CreateCall(string phone, ProviderInfo line)
    {
        CallSettings call = new CallSettings(PhoneNumberUtils.NormalizePhoneNumber(phone, line.Prefix));
        call.SetDomain(line.Domain);
        call.SetProxy(line.Proxy);
        call.SetUsername(Guard.IsNullOrWhiteString(line.UserName) && line.Credential != null ? line.Credential.UserName : line.UserName);
        if (line.Credential != null)
        {
            call.SetPassword(line.Credential.Password);
            call.SetAuthRealm(line.Credential.Realm);
        }
        DialerSettings dialer = AppContext.GetConfiguration().GetDialer();
        call.SetMaxAttempts(dialer.Attempts);
        call.SetRetryDelay(dialer.Delay * 1000);
        call.SetConnectTimeout(dialer.Timeout * 1000);
        call.SetPlaybackDelay(dialer.Wait * 1000);
        call.SetEnabled(true);
        return call;
    }

    // The numbers of the blocked-number files (one a line, or the first field of a CSV row) when they are in use.
    static HashSet<string> GetBlockedNumbers(DialerSettings dialer)
    {
        HashSet<string> numbers = new HashSet<string>();
        if (dialer.ListsEnabled)
            foreach (string file in dialer.ListFiles)
                foreach (string[] fields in CSVHelper.ReadData(file))
                    if (!Guard.IsNullOrWhiteString(fields[0]))
                        numbers.Add(PhoneNumberUtils.NormalizePhoneNumber(fields[0]));
        return numbers;
    }

    // What the dialer does in each answered call, from the message and options pages' settings.
    static void ApplyOptions()
    {
        CampaignOptions options = CampaignOptions.GetDefault();
        DialingSettings message = AppContext.GetConfiguration().GetDialing();
        OptionSettings settings = AppContext.GetConfiguration().GetOptions();
        DialerSettings dialer = AppContext.GetConfiguration().GetDialer();
        options.SetFileMode(!message.IsTextMode());
        options.SetMessageFile(message.GetFilePath());
        options.SetMessageText(message.GetTextContent());
        options.SetAttempts(settings.GetAttempts());
        options.SetRecordingFolder(settings.GetDial() && settings.GetRecordCall() ? settings.GetRecordFolder() : null);
        options.SetConfirmationKey(settings.GetHangUp() ? settings.GetKey() : null);
        options.SetHangUpOnKey(settings.GetKeyEnabled());
        options.SetRetryOnBusy(dialer.RetryOnBusy);
        options.SetVolume(dialer.Mute ? 0 : dialer.Volume);
        options.SetRepeatCount(dialer.RepeatCount);
        options.SetGreeting(dialer.Greeting);
        options.SetExtraMessage(dialer.PlayMessage ? dialer.MessageText : null);
    }
}
