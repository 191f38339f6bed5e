using System;

using System.Threading;

/// <summary>
/// <see cref="TimeoutStep"/> описывает шаг вызова, завершающийся по истечении таймаута.
/// </summary>
internal sealed class TimeoutStep 
	: ExpressionRuleElement
{
	#region Fields

	readonly int _millisecondsDelay;
	readonly int _silenceMilliseconds;

	ExpressionConditionIf _silenceDetector;

	bool _delayElapsed;
	bool _expired;

	Timer _delayTimer;
	Timer _expireTimer;

	int _finishState = int.MinValue;

	#endregion

	#region Constructors

	/// <exception cref="ArgumentOutOfRangeException"><paramref name="millisecondsDelay"/> меньше 0 или больше 10 000.</exception>
	/// <exception cref="ArgumentOutOfRangeException"><paramref name="silenceMilliseconds"/> меньше 200 или больше 10 000.</exception>
	public TimeoutStep (int millisecondsDelay, int silenceMilliseconds)
		: base ()
	{
		if (millisecondsDelay < 0 || millisecondsDelay > 10000)
			throw new ArgumentOutOfRangeException ("millisecondsDelay");

		if (silenceMilliseconds < 200 || silenceMilliseconds > 10000)
			throw new ArgumentOutOfRangeException ("timeBetween");

		_millisecondsDelay = millisecondsDelay;
		_silenceMilliseconds = silenceMilliseconds;
	}

	#endregion

	protected override void Execute (SessionContext context, SipCall call)
	{
		_silenceDetector = new ExpressionConditionIf (context, 500, _silenceMilliseconds, false);
		_silenceDetector.SubscribeFinished (new EventHandler<EventArgs> (ExpressionConditionIfFinished));
		
		_delayTimer = new Timer (new TimerCallback (DelayTimerCallback), this, _millisecondsDelay, Timeout.Infinite);
		_expireTimer = new Timer (new TimerCallback (ExpireTimerCallback), this, 300000, Timeout.Infinite);

		context.Register (call.GetMediaSource (), new CallMonitor[] { _silenceDetector.GetMonitor () });
	}

	protected override void Dispose (bool disposing)
	{
		Timer delayTimer = _delayTimer;

		if (delayTimer != null)
			delayTimer.Dispose ();

		Timer expireTimer = _expireTimer;

		if (expireTimer != null)
			expireTimer.Dispose ();

		ExpressionConditionIf silenceDetector = this._silenceDetector;

		if (silenceDetector != null)
			silenceDetector.Dispose ();
	}

	private void DelayTimerCallback (object o)
	{
		_delayElapsed = true;

		TryFinish ();
	}

	private void ExpireTimerCallback (object o)
	{
		_delayElapsed = true;
		_expired = true;

		TryFinish ();
	}

	private void ExpressionConditionIfFinished (object sender, EventArgs e)
	{
		TryFinish ();
	}

	private void TryFinish ()
	{
		if (_delayElapsed == false || _silenceDetector == null)
			return;

		if (_silenceDetector.IsPassed () || _expired)
		{
			if (Interlocked.Exchange (ref _finishState, int.MaxValue) == int.MinValue)
				OnFinished (EventArgs.Empty);
		}

	}
}
