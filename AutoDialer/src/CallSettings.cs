using System;

using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="CallSettings"/> описывает параметры учетной записи для выполнения вызовов.
/// </summary>
public sealed class CallSettings
{
	#region Fields

	readonly string _number;

	int _attempts;

	string _domain;
	string _username;
	string _password;
	string _authRealm;
	string _proxy;

	bool _secure;
	bool _verbose;

	object _tag;

	string _route;

	bool _enabled;

	int _connectTimeout = 30000;
	int _maxAttempts = 3;
	int _callTimeout = 180000;
	int _playbackDelay = 2000;
	int _pollInterval = 1000;
	int _retryDelay = 3000;

	#endregion

	#region Constructors

	/// <summary>
	/// Конструктор.
	/// </summary>
	/// <param name="number">Идентификатор учетной записи</param>
	public CallSettings (string number)
	{
		Guard.ArgumentNotNullOrWhiteString (number, "number");

		_number = number;
	}

	#endregion

	#region Methods

	public string GetNumber ()
	{
		return _number;
	}

	public string GetDomain ()
	{
		return _domain;
	}

	public void SetDomain (string value)
	{
		_domain = value;
	}

	public string GetUsername ()
	{
		return _username;
	}

	public void SetUsername (string value)
	{
		_username = value;
	}

	public string GetPassword ()
	{
		return _password;
	}

	public void SetPassword (string value)
	{
		_password = value;
	}

	public string GetAuthRealm ()
	{
		return _authRealm;
	}

	public void SetAuthRealm (string value)
	{
		_authRealm = value;
	}

	public string GetProxy ()
	{
		return _proxy;
	}

	public void SetProxy (string value)
	{
		_proxy = value;
	}

	public int GetAttempts ()
	{
		return _attempts;
	}

	public void SetAttempts (int value)
	{
		if (value < 0)
			throw new ArgumentOutOfRangeException ();
		
		_attempts = value;
	}

	public bool IsSecure ()
	{
		return _secure;
	}

	public void SetSecure (bool value)
	{
		_secure = value;
	}

	public bool IsVerbose ()
	{
		return _verbose;
	}

	public void SetVerbose (bool value)
	{
		_verbose = value;
	}

	public int GetPlaybackDelay ()
	{
		return _playbackDelay;
	}

	public void SetPlaybackDelay (int value)
	{
		if (value < 0 || value > 10000)
			throw new ArgumentOutOfRangeException ();

		_playbackDelay = value;
	}

	/// <summary>
	/// Пауза перед повторным вызовом номера, мс.
	/// </summary>
	public int GetRetryDelay ()
	{
		return _retryDelay;
	}

	public void SetRetryDelay (int value)
	{
		if (value < 0)
			throw new ArgumentOutOfRangeException ();

		_retryDelay = value;
	}

	public int GetPollInterval ()
	{
		return _pollInterval;
	}

	public void SetPollInterval (int value)
	{
		if (value < 200 || value > 10000)
			throw new ArgumentOutOfRangeException ();
		
		_pollInterval = value;
	}

	/// <summary>
	/// Пользовательские данные.
	/// </summary>
	public object GetTag ()
	{
		return _tag;
	}

	public void SetTag (object value)
	{
		_tag = value;
	}

	public int GetConnectTimeout ()
	{
		return _connectTimeout;
	}

	public void SetConnectTimeout (int value)
	{
		if (value < 0)
			throw new ArgumentOutOfRangeException ();

		_connectTimeout = value;
	}

	public int GetMaxAttempts ()
	{
		return _maxAttempts;
	}

	public void SetMaxAttempts (int value)
	{
		if (value <= 0)
			throw new ArgumentOutOfRangeException ();
		
		_maxAttempts = value;
	}

	public int GetCallTimeout ()
	{
		return _callTimeout;
	}

	public void SetCallTimeout (int value)
	{
		if (value < 0)
			throw new ArgumentOutOfRangeException ();
		
		_callTimeout = value;
	}

	public string GetRoute ()
	{
		return _route;
	}

	public void SetRoute (string value)
	{
		_route = value;
	}

	public bool IsEnabled ()
	{
		return _enabled;
	}

	public void SetEnabled (bool value)
	{
		_enabled = value;
	}

	#endregion
}
