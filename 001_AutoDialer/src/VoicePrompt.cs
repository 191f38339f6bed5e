using LorriNor.Library.CommonEntities;

// A SIP credential (user, password, realm): the library's Credential under the names the SIP files use.
public sealed class VoicePrompt : Credential
{
    public VoicePrompt(string key, string value, string fallback)
        : base(key, value, fallback)
    {
    }

    public string GetKey()
    {
        return UserName;
    }

    public string GetValue()
    {
        return Password;
    }

    public string GetFallback()
    {
        return Realm;
    }
}
