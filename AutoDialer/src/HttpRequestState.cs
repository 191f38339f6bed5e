using System;

using System.Net;

using LorriNor.Library.Helpers;

internal sealed class HttpRequestState
{
	#region Fields

	readonly HttpWebRequest _webRequest;
	readonly Action<LicenseCredentials> _callback;

	#endregion

	#region Constructors

	/// <exception cref="ArgumentNullException"><paramref name="callback"/> равен <see langword="null"/>.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="webRequest"/> равен <see langword="null"/>.</exception>
	public HttpRequestState (HttpWebRequest webRequest, Action<LicenseCredentials> callback)
	{
		Guard.ArgumentNotNull (callback, "speakMethod");
		Guard.ArgumentNotNull (webRequest, "webRequest");

		_webRequest = webRequest;
		_callback = callback;
	}

	#endregion

	public HttpWebRequest GetRequest () { return _webRequest; }

	public Action<LicenseCredentials> GetCallback () { return _callback; }
}
