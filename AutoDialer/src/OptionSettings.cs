/// <summary>The options page's settings (AppContext.GetConfiguration().GetOptions()): recordings, attempts and the confirmation key.</summary>
public sealed class OptionSettings
{
    public string RecordFolder { get; set; }
    public bool RecordCall { get; set; }
    public int Attempts { get; set; } = 3;
    public bool Dial { get; set; }
    public bool HangUp { get; set; }
    public string Key { get; set; }
    public bool KeyEnabled { get; set; }

    public string GetRecordFolder() { return RecordFolder ?? string.Empty; }
    public void SetRecordFolder(string value) { RecordFolder = value; }
    public bool GetRecordCall() { return RecordCall; }
    public void SetRecordCall(bool value) { RecordCall = value; }
    public int GetAttempts() { return Attempts; }
    public void SetAttempts(int value) { Attempts = value; }
    public bool GetDial() { return Dial; }
    public void SetDial(bool value) { Dial = value; }
    public bool GetHangUp() { return HangUp; }
    public void SetHangUp(bool value) { HangUp = value; }
    public string GetKey() { return Key ?? string.Empty; }
    public void SetKey(string value) { Key = value; }
    public bool GetKeyEnabled() { return KeyEnabled; }
    public void SetKeyEnabled(bool value) { KeyEnabled = value; }
}
