/// <summary>The options page's settings (AppContext.kb().cms()): recordings, attempts and the confirmation key.</summary>
public sealed class OptionSettings
{
    public string RecordFolder { get; set; }
    public bool RecordCall { get; set; }
    public int Attempts { get; set; } = 3;
    public bool Dial { get; set; }
    public bool HangUp { get; set; }
    public string Key { get; set; }
    public bool KeyEnabled { get; set; }

    public string byh() { return RecordFolder ?? string.Empty; }
    public void byh(string value) { RecordFolder = value; }
    public bool cnq() { return RecordCall; }
    public void bye(bool value) { RecordCall = value; }
    public int cni() { return Attempts; }
    public void byb(int value) { Attempts = value; }
    public bool byj() { return Dial; }
    public void byj(bool value) { Dial = value; }
    public bool cnt() { return HangUp; }
    public void SetHangUp(bool value) { HangUp = value; }
    public string byi() { return Key ?? string.Empty; }
    public void byi(string value) { Key = value; }
    public bool cnu() { return KeyEnabled; }
    public void SetKeyEnabled(bool value) { KeyEnabled = value; }
}
