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
        ProviderManager manager = AppContext.GetProviderManager();
        List<ProviderInfo> lines = new List<ProviderInfo>();
        for (ProviderInfo line = manager.GetProviderInfo(); line != null; line = manager.GetProviderInfo())
            lines.Add(line);
        foreach (ProviderInfo line in lines)
            manager.ReleaseProviderInfo(line);
        if (lines.Count == 0)
        {
            MessageBox.Show(owner, UiResources.TextResource057(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return new CallSettings[0];
        }
        List<CallSettings> calls = new List<CallSettings>();
        foreach (ContactRow row in AppContext.GetContacts())
        {
            if (row.RowState == DataRowState.Deleted || row.HasErrors || Guard.IsNullOrWhiteString(row.GetPhone()))
                continue;
            ProviderInfo line = lines[calls.Count % lines.Count];
            string number = PhoneNumberUtils.NormalizePhoneNumber(row.GetPhone(), line.Prefix);
            if (number.Length == 0)
                continue;
            CallSettings call = new CallSettings(number);
            call.SetDomain(line.Domain);
            call.SetProxy(line.Proxy);
            call.SetUsername(Guard.IsNullOrWhiteString(line.UserName) && line.Credential != null ? line.Credential.UserName : line.UserName);
            if (line.Credential != null)
            {
                call.SetPassword(line.Credential.Password);
                call.SetAuthRealm(line.Credential.Realm);
            }
            call.SetEnabled(true);
            call.SetTag(row);
            calls.Add(call);
        }
        return calls.ToArray();
    }
}
