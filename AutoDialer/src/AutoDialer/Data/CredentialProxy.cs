using LorriNor.Library;
using LorriNor.Library.Helpers;
using System;
using System.Runtime.Serialization;

namespace AutoDialer.Data
{
	[Serializable]
	internal sealed class CredentialProxy : ISerializable
	{
		#region Private fields

		private const string tagName = "tagName";
		private const string tagPassword = "tagPassword";
		private const string tagRealm = "tagRealm";

		private string name;
		private string password;
		private string realm;

		#endregion

		public CredentialProxy(VoicePrompt data)
		{
			Guard.ArgumentNotNull(data, "data");

			this.name = data.GetUserName();
			this.password = data.GetPassword();
			this.realm = data.GetRealm();
		}

		protected CredentialProxy(SerializationInfo info, StreamingContext context)
		{
			Guard.ArgumentNotNull(info, "info");

			this.name = info.GetString(tagName);
			this.password = info.GetString(tagPassword);
			this.realm = info.GetString(tagRealm);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Guard.ArgumentNotNull(info, "info");

			info.AddValue(tagName, this.name);
			info.AddValue(tagPassword, this.password);
			info.AddValue(tagRealm, this.realm);
		}

		public VoicePrompt ToCredentials()
		{
			return new VoicePrompt(name, password, realm);
		}
	}
}
