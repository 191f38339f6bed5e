using LorriNor.Library.CommonEntities;

// A SIP credential (user, password, realm): the library's Credential under the names the SIP files use.
public sealed class VoicePrompt : Credential
{
    public VoicePrompt(string userName, string password, string realm)
        : base(userName, password, realm)
    {
    }

    public string GetUserName()
    {
        return UserName;
    }

    public string GetPassword()
    {
        return Password;
    }

    public string GetRealm()
    {
        return Realm;
    }
}
