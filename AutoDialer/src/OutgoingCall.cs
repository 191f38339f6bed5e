using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="OutgoingCall"/> describes one attempt to call a number: it sends the INVITE, gives up after
/// ConnectTimeout, runs the steps on answer (wait for the greeting to end, play the message), hangs up after them
/// or at CallTimeout, and ends as Suspended* (to be retried) or Completed*.
/// </summary>
internal sealed class OutgoingCall
	: CallOperation
{
	readonly CampaignOptions _options;

	readonly object _lock = new object ();

	Timer _connectTimer;

	Timer _callTimer;

	StepSequence _sequence;

	WaveFile _recording;

	string _recordingPath;

	CallMonitor _recorder;

	bool _answered;

	bool _confirmed;

	bool _timedOut;

	bool _finished;

	string _details;

	Exception _error;

	public OutgoingCall (CallSettings settings, CallStatus status, SipCall call, int maxAttempts, CampaignOptions options)
		: base (settings, status, call, maxAttempts)
	{
		if (status < CallStatus.ExecutingCalling || status >= CallStatus.SuspendedRejected || call == null)
			throw new ArgumentOutOfRangeException ();

		_options = options ?? CampaignOptions.GetDefault ();
	}

	public static OutgoingCall Create (CallSettings settings, int maxAttempts, CampaignOptions options)
	{
		SipCall call = AppContext2.GetDialer ().GetSipStack ().Dialogs.CreateCall (settings, settings.GetNumber ());
		call.StateChanged += delegate (object sender, SipCallStateEventArgs e) { AppContext2.GetDialer ().OnCallStateChanged (call, e.GetOldState (), e.GetNewState ()); };
		call.DtmfReceived += delegate (object sender, CharEventArgs e) { AppContext2.GetDialer ().OnCallMessage (call, e.GetSymbol ().ToString ()); };

		return new OutgoingCall (settings, CallStatus.ExecutingCalling, call, maxAttempts, options);
	}

	public static CallStatus ToCallStatus (SipCallState state)
	{
		switch (state)
		{
			case SipCallState.Proceeding:
				return CallStatus.ExecutingProceeding;

			case SipCallState.Ringing:
				return CallStatus.ExecutingRingback;

			case SipCallState.Connected:
				return CallStatus.ExecutingConnect;

			default:
				return CallStatus.ExecutingCalling;
		}
	}

	public string GetDetails ()
	{
		return _details;
	}

	public override void Run ()
	{
		CallSettings settings = GetSettings ();

		_connectTimer = new Timer (ConnectTimedOut, null, settings.GetConnectTimeout (), Timeout.Infinite);
		_callTimer = new Timer (CallTimedOut, null, settings.GetCallTimeout (), Timeout.Infinite);

		GetCall ().Start ();
	}

	public override void OnStatusChanged (SipCallState oldState, SipCallState newState)
	{
		if (newState == SipCallState.Connected)
			Answered ();
		else if (newState == SipCallState.Terminated)
			Finish ();
	}

	/// <summary>A key the callee pressed (RFC 4733).</summary>
	public override void OnMessage (string message)
	{
		string key = _options.GetConfirmationKey ();

		if (_answered && !string.IsNullOrEmpty (key) && string.Equals (message, key, StringComparison.OrdinalIgnoreCase))
		{
			_confirmed = true;

			if (_options.IsHangUpOnKey ())
				Stop ();
		}
	}

	protected override void Dispose (bool disposing)
	{
		lock (_lock)
		{
			_finished = true;

			if (_answered)
				GetCall ().GetMediaSource ().Dispose ();

			foreach (IDisposable item in new IDisposable[] { _connectTimer, _callTimer, _sequence, _recorder, _recording })
			{
				if (item != null)
					item.Dispose ();
			}
		}
	}

	void Answered ()
	{
		lock (_lock)
		{
			if (_answered || _finished)
				return;

			_answered = true;
			_connectTimer.Dispose ();

			try
			{
				SipCall call = GetCall ();
				SessionContext context = AppContext2.GetDialer ().GetSipStack ().Media;
				string folder = _options.GetRecordingFolder ();

				if (!string.IsNullOrEmpty (folder))
				{
					Directory.CreateDirectory (folder);
					_recordingPath = Path.Combine (folder, string.Format ("{0}_{1:yyyyMMdd_HHmmss}.wav", MakeFileName (GetSettings ().GetNumber ()), DateTime.Now));
					_recording = new WaveFile (_recordingPath);
					_recorder = new CallMonitor (_recording.Write);
					context.Register (call.GetMediaSource (), new CallMonitor[] { _recorder });
				}

				List<ExpressionRuleElement> steps = new List<ExpressionRuleElement> { new TimeoutStep (GetSettings ().GetPlaybackDelay (), GetSettings ().GetPollInterval ()) };

				if (!Guard.IsNullOrWhiteString (_options.GetGreeting ()))
					steps.Add (new TextToSpeechStep (_options.GetGreeting ()));

				for (int i = 0; i < _options.GetRepeatCount (); i++)
					steps.Add (_options.IsFileMode ()
						? (ExpressionRuleElement) new AudioFileStep (_options.GetMessageFile ())
						: new TextToSpeechStep (_options.GetMessageText ()));

				if (!Guard.IsNullOrWhiteString (_options.GetExtraMessage ()))
					steps.Add (new TextToSpeechStep (_options.GetExtraMessage ()));

				call.SetVolume (_options.GetVolume ());
				_sequence = new StepSequence (context, steps.ToArray (), _lock);
				_sequence.AddCompleted (SequenceCompleted);
				_sequence.Start (call);
			}
			catch (Exception ex)
			{
				_error = ex;
				Stop ();
			}
		}
	}

	void SequenceCompleted (object sender, CompletionEventArgs e)
	{
		if (e.GetError () != null)
			_error = e.GetError ();

		Stop ();
	}

	void ConnectTimedOut (object state)
	{
		lock (_lock)
		{
			if (_answered || _finished)
				return;

			_timedOut = true;
		}

		Stop ();
	}

	void CallTimedOut (object state)
	{
		Stop ();
	}

	void Finish ()
	{
		lock (_lock)
		{
			if (_finished)
				return;

			_finished = true;
		}

		CallStatus status;
		int code = GetCall ().GetStatusCode ();

		if (_error != null)
			status = CallStatus.CompletedUnexpectedError;
		else if (_answered)
			status = _confirmed ? CallStatus.CompletedConfirmed : CallStatus.CompletedAnswered;
		else if (_timedOut || code == 408 || code == 480 || code == 487)
			status = CallStatus.SuspendedUnAnswered;
		else if (code == 486 || code == 600 || code == 603)
			status = CallStatus.SuspendedRejected;
		else if (code == 404 || code == 484)
			status = CallStatus.CompletedDirectionNotSupported;
		else if (code == 402)
			status = CallStatus.CompletedQuotaOverused;
		else
			status = CallStatus.SuspendedUnDelivered;

		if (_error != null)
			_details = _error.Message;
		else
			_details = _answered ? (_recording != null ? _recordingPath : null) : code.ToString ();

		if (status < CallStatus.CompletedUnProcessed && GetSettings ().GetAttempts () < GetMaxAttempts () && (status != CallStatus.SuspendedRejected || _options.IsRetryOnBusy ()))
			Succeed (new PendingCall (GetSettings (), status, null, GetMaxAttempts ()));
		else
			Succeed (new ActiveCall (GetSettings (), status < CallStatus.CompletedUnProcessed ? status + (CallStatus.CompletedRejected - CallStatus.SuspendedRejected) : status, GetCall (), GetMaxAttempts ()));
	}

	static string MakeFileName (string name)
	{
		foreach (char c in Path.GetInvalidFileNameChars ())
			name = name.Replace (c, '_');

		return name;
	}
}
