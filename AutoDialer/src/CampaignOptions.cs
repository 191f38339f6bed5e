/// <summary>
/// <see cref="CampaignOptions"/>: what the dialer does in each answered call (the settings the pages save).
/// </summary>
public sealed class CampaignOptions
{
	static readonly CampaignOptions _default = new CampaignOptions ();

	string _messageFile;
	string _messageText;
	bool _fileMode = true;
	string _confirmationKey;
	string _recordingFolder;
	int _attempts;
	bool _retryOnBusy = true;
	int _volume = 1;
	int _repeatCount = 1;
	string _greeting;
	string _extraMessage;
	bool _hangUpOnKey;

	public static CampaignOptions Current
	{
		get { return GetDefault (); }
	}

	public static CampaignOptions GetDefault ()
	{
		return _default;
	}

	public string GetMessageFile () { return _messageFile; }

	public void SetMessageFile (string value) { _messageFile = value; }

	public string GetMessageText () { return _messageText; }

	public void SetMessageText (string value) { _messageText = value; }

	public bool IsFileMode () { return _fileMode; }

	public void SetFileMode (bool value) { _fileMode = value; }

	/// <summary>The key ("0".."9", "*", "#") whose press marks the call Confirmed; null: none.</summary>
	public string GetConfirmationKey () { return _confirmationKey; }

	public void SetConfirmationKey (string value) { _confirmationKey = value; }

	/// <summary>The folder the callee's voice is recorded to; null or empty: no recording.</summary>
	public string GetRecordingFolder () { return _recordingFolder; }

	public void SetRecordingFolder (string value) { _recordingFolder = value; }

	/// <summary>Attempts per number; 0: as each CallSettings says.</summary>
	public int GetAttempts () { return _attempts; }

	public void SetAttempts (int value) { _attempts = value; }

	/// <summary>False: a busy or rejected number ends at its first attempt.</summary>
	public bool IsRetryOnBusy () { return _retryOnBusy; }

	public void SetRetryOnBusy (bool value) { _retryOnBusy = value; }

	/// <summary>The factor the samples sent into the calls are scaled by (0: silent, 1: as they are).</summary>
	public int GetVolume () { return _volume; }

	public void SetVolume (int value) { _volume = value; }

	/// <summary>How many times the message is played.</summary>
	public int GetRepeatCount () { return _repeatCount; }

	public void SetRepeatCount (int value) { _repeatCount = value; }

	/// <summary>The text spoken before the message; null or empty: none.</summary>
	public string GetGreeting () { return _greeting; }

	public void SetGreeting (string value) { _greeting = value; }

	/// <summary>The text spoken after the message; null or empty: none.</summary>
	public string GetExtraMessage () { return _extraMessage; }

	public void SetExtraMessage (string value) { _extraMessage = value; }

	/// <summary>True: the call is hung up as soon as the confirmation key is pressed.</summary>
	public bool IsHangUpOnKey () { return _hangUpOnKey; }

	public void SetHangUpOnKey (bool value) { _hangUpOnKey = value; }
}
