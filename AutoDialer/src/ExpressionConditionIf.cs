using System;
using System.Diagnostics;
using System.Threading;

/// <summary>
/// <see cref="ExpressionConditionIf"/> is a silence detector: it is passed once the audio of its monitor has stayed
/// below the level for the given time (no audio at all counts as silence); it raises Finished each time it becomes passed.
/// </summary>
internal sealed class ExpressionConditionIf
	: IDisposable
{
	readonly int _level;

	readonly int _silence;

	readonly bool _voiceFirst;

	readonly CallMonitor _monitor;

	readonly Stopwatch _clock = Stopwatch.StartNew ();

	readonly Timer _timer;

	EventHandler<EventArgs> _finished;

	long _lastVoice;

	bool _voiceHeard;

	bool _passed;

	/// <param name="level">The RMS level (16 bit) from which a frame counts as voice.</param>
	/// <param name="silence">How long (ms) the silence must last.</param>
	/// <param name="voiceFirst">Whether voice must be heard before the silence counts.</param>
	public ExpressionConditionIf (SessionContext context, int level, int silence, bool voiceFirst)
	{
		ArgumentGuard.ThrowIfNull (context, "context");

		_level = level;
		_silence = silence;
		_voiceFirst = voiceFirst;
		_monitor = new CallMonitor (Analyse);
		_timer = new Timer (Check, null, 100, 100);
	}

	public CallMonitor GetMonitor ()
	{
		return _monitor;
	}

	public void SubscribeFinished (EventHandler<EventArgs> handler)
	{
		_finished += handler;
	}

	public bool IsPassed ()
	{
		return (_voiceHeard || !_voiceFirst) && _clock.ElapsedMilliseconds - Interlocked.Read (ref _lastVoice) >= _silence;
	}

	public void Dispose ()
	{
		_timer.Dispose ();
		_monitor.Dispose ();
	}

	void Analyse (short[] frame)
	{
		double sum = 0;

		foreach (short sample in frame)
			sum += sample * (double) sample;

		if (frame.Length > 0 && Math.Sqrt (sum / frame.Length) >= _level)
		{
			_voiceHeard = true;
			Interlocked.Exchange (ref _lastVoice, _clock.ElapsedMilliseconds);
		}
	}

	void Check (object state)
	{
		bool passed = IsPassed ();

		if (passed == _passed)
			return;

		_passed = passed;

		EventHandler<EventArgs> finished = _finished;

		if (passed && finished != null && !_monitor.IsDisposed ())
			finished (this, EventArgs.Empty);
	}
}
