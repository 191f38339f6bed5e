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
	readonly int _timeBetween;

	ExpressionConditionIf _if;

	bool _isTimeOut;
	bool _isTimeExpire;

	Timer _workTimer;
	Timer _expireTimer;

	int _ifState = int.MinValue;

	#endregion

	#region Constructors

	/// <exception cref="ArgumentOutOfRangeException"><paramref name="millisecondsDelay"/> меньше 0 или больше 10 000.</exception>
	/// <exception cref="ArgumentOutOfRangeException"><paramref name="timeBetween"/> меньше 200 или больше 10 000.</exception>
	public TimeoutStep (int millisecondsDelay, int timeBetween)
		: base ()
	{
		if (millisecondsDelay < 0 || millisecondsDelay > 10000)
			throw new ArgumentOutOfRangeException ("millisecondsDelay");

		if (timeBetween < 200 || timeBetween > 10000)
			throw new ArgumentOutOfRangeException ("timeBetween");

		_millisecondsDelay = millisecondsDelay;
		_timeBetween = timeBetween;
	}

	#endregion

	protected override void Execute (SessionContext context, SipCall call)
	{
		_if = new ExpressionConditionIf (context, 500, _timeBetween, false);
		_if.SubscribeFinished (new EventHandler<EventArgs> (ExpressionConditionIfFinished));
		
		_workTimer = new Timer (new TimerCallback (WorkTimerCallback), this, _millisecondsDelay, Timeout.Infinite);
		_expireTimer = new Timer (new TimerCallback (ExpireTimerCallback), this, 300000, Timeout.Infinite);

		context.Register (call.GetMediaSource (), new CallMonitor[] { _if.GetMonitor () });
	}

	protected override void Dispose (bool disposing)
	{
		Timer _wt = _workTimer;

		if (_wt != null)
			_wt.Dispose ();

		Timer _et = _expireTimer;

		if (_et != null)
			_et.Dispose ();

		ExpressionConditionIf _if = this._if;

		if (_if != null)
			_if.Dispose ();
	}

	private void WorkTimerCallback (object o)
	{
		_isTimeOut = true;

		OnStatedTryingFinish ();
	}

	private void ExpireTimerCallback (object o)
	{
		_isTimeOut = true;
		_isTimeExpire = true;

		OnStatedTryingFinish ();
	}

	private void ExpressionConditionIfFinished (object sender, EventArgs e)
	{
		OnStatedTryingFinish ();
	}

	private void OnStatedTryingFinish ()
	{
		if (_isTimeOut == false || _if == null)
			return;

		if (_if.IsPassed () || _isTimeExpire)
		{
			if (Interlocked.Exchange (ref _ifState, int.MaxValue) == int.MinValue)
				OnFinished (EventArgs.Empty);
		}

	}
}
