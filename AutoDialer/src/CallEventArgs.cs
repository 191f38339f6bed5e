using System;

using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="CallEventArgs"/> описывает аргументы события вызова.
/// </summary>
public sealed class CallEventArgs
	: EventArgs
{
	#region Fields

	readonly CallSettings _settings;
	readonly CallStatus _status;
	readonly int _attempt;
	readonly int _maxAttempts;
	readonly Exception _error;
	readonly string _details;

	#endregion

	#region Constructors

	/// <exception cref="ArgumentNullException"><paramref name="settings"/> равен <see langword="null"/>.</exception>
	public CallEventArgs 
		(
			CallSettings settings,
			CallStatus status,
			int attempt,
			int maxAttempts,
			Exception error,
			string details
		)
	{
		Guard.ArgumentNotNull (settings, "aor");

		_settings = settings;
		_status = status;
		_attempt = attempt;
		_maxAttempts = maxAttempts;
		_error = error;
		_details = details;
	}

	#endregion

	#region Methods

	public CallSettings GetSettings () { return _settings; }

	public CallStatus GetStatus () { return _status; }

	public int GetAttempt () { return _attempt; }

	public int GetMaxAttempts () { return _maxAttempts; }

	public Exception GetException () { return _error; }

	public string GetDetails () { return _details; }

	#endregion
}
