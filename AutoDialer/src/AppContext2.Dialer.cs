using System;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// The dialer part of <see cref="AppContext2"/>: it calls the numbers of a campaign (at most threshold at once),
/// retries the failed ones and reports each status change on the UI thread (the synchronizing object).
/// </summary>
partial class AppContext2
{
	readonly object _lock = new object ();

	readonly WorkQueueDispatcher _queue = new WorkQueueDispatcher ();

	readonly List<CallOperation> _waiting = new List<CallOperation> ();

	readonly List<CallOperation> _running = new List<CallOperation> ();

	CampaignOptions _options;

	int _threshold;

	bool _active;

	bool _stopping;

	EventHandler<EventArgs> _completed;

	/// <summary>Raised on every status change of a number.</summary>
	public event EventHandler<CallEventArgs> CallStatusChanged;


	public bool IsActive ()
	{
		lock (_lock)
			return _active;
	}

	public CampaignOptions GetOptions ()
	{
		return _options;
	}

	public void AddProgressHandler (EventHandler<CallEventArgs> handler)
	{
		CallStatusChanged += handler;
	}

	public void RemoveProgressHandler (EventHandler<CallEventArgs> handler)
	{
		CallStatusChanged -= handler;
	}

	/// <summary>The handler is called once, when the whole campaign is done.</summary>
	public void AddCompletedHandler (EventHandler<EventArgs> handler)
	{
		lock (_lock)
			_completed += handler;
	}

	public void RemoveCompletedHandler (EventHandler<EventArgs> handler)
	{
		lock (_lock)
			_completed -= handler;
	}

	/// <summary>Calls each number, at most <paramref name="threshold"/> at once.</summary>
	/// <exception cref="InvalidOperationException">A campaign is running.</exception>
	public void Start (CallSettings[] calls, int threshold, CampaignOptions options)
	{
		ArgumentGuard.ThrowIfNull (calls, "calls");

		lock (_lock)
		{
			if (_active)
				throw new InvalidOperationException ();

			_active = true;
			SetBusy (true);
			_stopping = false;
			_threshold = Math.Max (1, threshold);
			_options = options ?? CampaignOptions.GetDefault ();
		}

		foreach (CallSettings settings in calls)
		{
			settings.SetAttempts (0);

			if (_options.GetAttempts () > 0)
				settings.SetMaxAttempts (_options.GetAttempts ());
		}

		_queue.EnqueuePrimary (new Action<CallSettings[]> (Begin), new object[] { calls });
	}

	/// <summary>Ends the campaign: no call is started any more; <paramref name="now"/>: running calls are hung up.</summary>
	public void Stop (bool now)
	{
		_queue.EnqueuePrimary (new Action<bool> (End), new object[] { now });
	}

	#region Scheduler (runs on the work queue, one action at a time)

	void Begin (CallSettings[] calls)
	{
		foreach (CallSettings settings in calls)
			Add (new PendingCall (settings, CallStatus.Ready, null, settings.GetMaxAttempts ()), null, null);

		Pump ();
	}

	void End (bool now)
	{
		if (!IsActive ())
			return;

		_stopping = true;

		foreach (CallOperation operation in _waiting.ToArray ())
			Replace (operation, new PendingCall (operation.GetSettings (), operation.GetStatus (), null, operation.GetMaxAttempts ()), null, null);

		foreach (CallOperation operation in _running.ToArray ())
		{
			if (operation.GetStatus () >= CallStatus.SuspendedRejected)
				Replace (operation, new PendingCall (operation.GetSettings (), operation.GetStatus (), null, operation.GetMaxAttempts ()), null, null);
			else if (now && operation.GetCall () != null)
				new ActiveCall (operation.GetSettings (), operation.GetStatus (), operation.GetCall (), operation.GetMaxAttempts ()).Run ();
		}

		Pump ();
	}

	void Add (CallOperation operation, Exception error, string details)
	{
		if (_stopping && (operation.GetStatus () < CallStatus.ExecutingCalling || operation.GetStatus () < CallStatus.CompletedUnProcessed && operation.GetStatus () >= CallStatus.SuspendedRejected))
			operation = new ActiveCall (operation.GetSettings (), ToCompletedStatus (operation.GetStatus ()), operation.GetCall (), operation.GetMaxAttempts ());

		Report (operation.GetSettings (), operation.GetStatus (), error, details);

		if (operation.GetStatus () < CallStatus.ExecutingCalling)
		{
			_waiting.Add (operation);
			return;
		}

		if (operation.GetStatus () < CallStatus.CompletedUnProcessed)
		{
			_running.Add (operation);
			operation.AddCompleted (OnOperationCompleted);
		}

		operation.Run ();
	}

	void Replace (CallOperation operation, CallOperation next, Exception error, string details)
	{
		_waiting.Remove (operation);
		_running.Remove (operation);
		operation.RemoveCompleted (OnOperationCompleted);
		operation.Dispose ();

		try
		{
			Add (next, error, details);
		}
		catch (Exception ex)
		{
			Replace (next, new ActiveCall (next.GetSettings (), CallStatus.CompletedUnexpectedError, next.GetCall (), next.GetMaxAttempts ()), ex, ex.Message);
		}
	}

	void Pump ()
	{
		while (!_stopping && _waiting.Count > 0 && _running.FindAll (o => o.GetStatus () < CallStatus.SuspendedRejected).Count < _threshold)
		{
			CallOperation operation = _waiting[0];
			CallSettings settings = operation.GetSettings ();
			settings.SetAttempts (settings.GetAttempts () + 1);

			try
			{
				Replace (operation, OutgoingCall.Create (settings, operation.GetMaxAttempts (), _options), null, null);
			}
			catch (Exception ex)
			{
				Replace (operation, new ActiveCall (settings, CallStatus.CompletedUnexpectedError, null, operation.GetMaxAttempts ()), ex, ex.Message);
			}
		}

		lock (_lock)
		{
			if (!_active || _waiting.Count > 0 || _running.Count > 0)
				return;

			_active = false;
			SetBusy (false);
		}

		Post (delegate
		{
			EventHandler<EventArgs> completed;

			lock (_lock)
				completed = _completed;

			if (completed != null)
				completed (this, EventArgs.Empty);
		});
	}

	void OnOperationCompleted (object sender, OperationResultArgs e)
	{
		_queue.EnqueuePrimary (new Action<CallOperation, OperationResultArgs> (Completed), new object[] { sender, e });
	}

	void Completed (CallOperation operation, OperationResultArgs e)
	{
		if (!_running.Contains (operation))
			return;

		CallOperation next = e.GetError () == null ? e.GetNextOperation () : null;
		OutgoingCall call = operation as OutgoingCall;
		string details = call != null ? call.GetDetails () : null;

		if (next == null)
			Replace (operation, new ActiveCall (operation.GetSettings (), CallStatus.CompletedUnexpectedError, operation.GetCall (), operation.GetMaxAttempts ()), e.GetError (), e.GetError ().Message);
		else
			Replace (operation, next, null, details);

		Pump ();
	}

	internal void OnCallStateChanged (SipCall call, SipCallState oldState, SipCallState newState)
	{
		_queue.EnqueuePrimary (new Action<SipCall, SipCallState, SipCallState> (StateChanged), new object[] { call, oldState, newState });
	}

	internal void OnCallMessage (SipCall call, string message)
	{
		_queue.EnqueuePrimary (new Action<SipCall, string> (Message), new object[] { call, message });
	}

	void StateChanged (SipCall call, SipCallState oldState, SipCallState newState)
	{
		CallOperation operation = _running.Find (o => o.GetCall () == call);

		if (operation == null)
			return;

		CallStatus status = OutgoingCall.ToCallStatus (newState);

		if (status != CallStatus.ExecutingCalling)
			Report (operation.GetSettings (), status, null, null);

		operation.OnStatusChanged (oldState, newState);
	}

	void Message (SipCall call, string message)
	{
		CallOperation operation = _running.Find (o => o.GetCall () == call);

		if (operation != null)
			operation.OnMessage (message);
	}

	void Report (CallSettings settings, CallStatus status, Exception error, string details)
	{
		CallEventArgs args = new CallEventArgs (settings, status, settings.GetAttempts (), settings.GetMaxAttempts (), error, details);

		Post (delegate { EventDispatcher.RaiseEvent (CallStatusChanged, this, args); });
	}

	void Post (Action action)
	{
		ISynchronizeInvoke synchronizingObject = this.synchronizingObject;

		if (synchronizingObject != null && synchronizingObject.InvokeRequired)
			synchronizingObject.BeginInvoke (action, null);
		else
			action ();
	}

	static CallStatus ToCompletedStatus (CallStatus status)
	{
		switch (status)
		{
			case CallStatus.Ready:
				return CallStatus.CompletedUnProcessed;

			case CallStatus.ReadyRejected:
			case CallStatus.SuspendedRejected:
				return CallStatus.CompletedRejected;

			case CallStatus.ReadyUnAnswered:
			case CallStatus.SuspendedUnAnswered:
				return CallStatus.CompletedUnAnswered;

			case CallStatus.ReadyUnDelivered:
			case CallStatus.SuspendedUnDelivered:
				return CallStatus.CompletedUnDelivered;

			default:
				return status;
		}
	}

	#endregion
}
