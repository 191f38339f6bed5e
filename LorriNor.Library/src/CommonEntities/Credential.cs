using LorriNor.Library.Helpers;

namespace LorriNor.Library.CommonEntities
{
    public class Credential
    {
        public Credential(string userName, string password, string realm)
        {
            UserName = userName;
            Password = password;
            Realm = realm;
        }

        public Credential(Credential credential)
        {
            Guard.ArgumentNotNull(credential, "credential");
            UserName = credential.UserName;
            Password = credential.Password;
            Realm = credential.Realm;
        }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        public string Realm { get; private set; }
    }
}
