using System;
using System.Collections.Generic;

using System.Threading;

using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="StepSequence"/> обеспечивает последовательное выполнение шагов вызова.
/// </summary>
internal sealed class StepSequence
		: IDisposable
{
	#region Fields
	
	EventHandler<CompletionEventArgs> _completed;

	readonly SessionContext _context;

	readonly ExpressionRuleElement[] _steps;

	readonly object _lockObject;

	SipCall _call;

	int _stepIndex;

	#endregion

	#region Constructors

	public StepSequence
		(
			SessionContext context,
			ExpressionRuleElement[] steps,
			object lockObject
		)
	{
		Guard.ArgumentNotNull (context, "sessions");
		
		_context = context;
		
		if (steps != null)
		{
			_steps = new ExpressionRuleElement[steps.Length];
			Array.Copy (steps, _steps, steps.Length);
		}

		_lockObject = lockObject ?? new object ();
	}

	#endregion

	#region Methods

	public SessionContext GetContext ()
	{
		return _context;
	}

	public ExpressionRuleElement[] CloneSteps ()
	{
		if (_steps == null)
			return null;

		ExpressionRuleElement[] steps = new ExpressionRuleElement[_steps.Length];
		Array.Copy (_steps, steps, _steps.Length);

		return steps;
	}

	/// <exception cref="ArgumentNullException"><paramref name="call"/> равен <see langword="null"/>.</exception>
	/// <exception cref="InvalidOperationException">Экземпляр уже был запущен методом <see cref="Start"/>.</exception>
	public void Start (SipCall call)
	{
		Guard.ArgumentNotNull (call, "rule");

		if (Interlocked.CompareExchange<SipCall> (ref _call, call, null) != null)
			throw new InvalidOperationException ("Экземпляр уже был запущен методом Run.");
		
		if (_call.GetState () == SipCallState.Terminated)
		{
			OnCompleted (new CompletionEventArgs (false));
			return;
		}

		RunNext ();
	}
	
	public void AddCompleted (EventHandler<CompletionEventArgs> h)
	{
		EventHandler<CompletionEventArgs> completed, _h;

		completed = _completed;

		do
		{
			_h = completed;
			EventHandler<CompletionEventArgs> h2 = (EventHandler<CompletionEventArgs>)Delegate.Combine (_h, h);
			completed = Interlocked.CompareExchange<EventHandler<CompletionEventArgs>> (ref _completed, h2, _h);
		} while (completed != _h);
	}

	public void RemoveCompleted (EventHandler<CompletionEventArgs> h)
	{
		EventHandler<CompletionEventArgs> completed, _h;

		completed = _completed;

		do
		{
			_h = completed;
			EventHandler<CompletionEventArgs> h2 = (EventHandler<CompletionEventArgs>)Delegate.Remove (_h, h);
			completed = Interlocked.CompareExchange<EventHandler<CompletionEventArgs>> (ref _completed, h2, _h);
		} while (completed != _h);
	}
	
	#region IDisposable Members

	public void Dispose ()
	{
		GC.SuppressFinalize (this);
		Dispose (true);
	}

	#endregion

	~StepSequence ()
	{
		Dispose (false);
	}

	#region Protected Methods

	protected void OnCompleted (CompletionEventArgs e)
	{
		EventHelper.Fire (_completed, this, e);
	}

	protected void Dispose (bool disposing)
	{
		ExpressionRuleElement[] items = CloneSteps ();

		if (items == null)
			return;

		foreach (ExpressionRuleElement item in items)
		{
			ExpressionRuleElement _item = item;

			if (_item != null)
				_item.Dispose ();
		}
	}

	#endregion

	#endregion

	#region Private Methods

	void RunNext ()
	{
		object lockObject;

		Monitor.Enter (lockObject = _lockObject);

		try
		{
			try
			{
				if (_context == null || _call == null)
					throw new InvalidOperationException ();

				if (_call.GetState () == SipCallState.Terminated)
				{
					OnCompleted (new CompletionEventArgs (false));
					return;
				}
				
				if (_steps == null || _stepIndex >= _steps.Length)
				{
					OnCompleted (new CompletionEventArgs (true));
					return;
				}

				ExpressionRuleElement _step = _steps[_stepIndex];

				if (_step != null)
				{
					_step.SubscribeFinished (new EventHandler<EventArgs> (StepFinished));
					_step.Start (_context, _call);
				}
			}
			catch (Exception ee)
			{
				OnCompleted (new CompletionEventArgs (false, ee));
			}
		}
		finally
		{
			Monitor.Exit (lockObject);
		}
	}

	void StepFinished (object sender, EventArgs e)
	{
		IDisposable disposable = sender as IDisposable;

		if (disposable != null)
		{
			try
			{
				disposable.Dispose ();
			}
			catch (Exception)
			{
			}
		}

		object lockObject;

		Monitor.Enter (lockObject = _lockObject);

		try
		{
			_stepIndex++;

			RunNext ();
		}
		finally
		{
			Monitor.Exit (lockObject);
		}
	}

	#endregion
}
