using System;
using System.Threading;

/// <summary>
/// <see cref="PendingCall"/> describes a number that is not being called: Ready* (waits for a line) or
/// Suspended* (its attempt failed; after a pause it is Ready* again).
/// </summary>
internal sealed class PendingCall
	: CallOperation
{
	Timer _timer;

	public PendingCall (CallSettings settings, CallStatus status, SipCall call, int maxAttempts)
		: base (settings, status, call, maxAttempts)
	{
		if (status >= CallStatus.ExecutingCalling && status < CallStatus.SuspendedRejected || status >= CallStatus.CompletedUnProcessed)
			throw new ArgumentOutOfRangeException ();
	}

	public override void Run ()
	{
		if (GetStatus () >= CallStatus.SuspendedRejected)
			_timer = new Timer (Retry, null, GetSettings ().GetRetryDelay (), Timeout.Infinite);
	}

	protected override void Dispose (bool disposing)
	{
		Timer timer = _timer;

		if (timer != null)
			timer.Dispose ();
	}

	void Retry (object state)
	{
		Succeed (new PendingCall (GetSettings (), GetStatus () - CallStatus.SuspendedRejected + CallStatus.ReadyRejected, null, GetMaxAttempts ()));
	}
}
