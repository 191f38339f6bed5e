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
}
