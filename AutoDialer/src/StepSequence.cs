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
	
	public void AddCompleted (EventHandler<CompletionEventArgs> handler)
	{
		EventHandler<CompletionEventArgs> current, original;

		current = _completed;

		do
		{
			original = current;
			EventHandler<CompletionEventArgs> updated = (EventHandler<CompletionEventArgs>)Delegate.Combine (original, handler);
			current = Interlocked.CompareExchange<EventHandler<CompletionEventArgs>> (ref _completed, updated, original);
		} while (current != original);
	}

	public void RemoveCompleted (EventHandler<CompletionEventArgs> handler)
	{
		EventHandler<CompletionEventArgs> current, original;

		current = _completed;

		do
		{
			original = current;
			EventHandler<CompletionEventArgs> updated = (EventHandler<CompletionEventArgs>)Delegate.Remove (original, handler);
			current = Interlocked.CompareExchange<EventHandler<CompletionEventArgs>> (ref _completed, updated, original);
		} while (current != original);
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
			if (item != null)
				item.Dispose ();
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

				ExpressionRuleElement step = _steps[_stepIndex];

				if (step != null)
				{
					step.SubscribeFinished (new EventHandler<EventArgs> (StepFinished));
					step.Start (_context, _call);
				}
			}
			catch (Exception ex)
			{
				OnCompleted (new CompletionEventArgs (false, ex));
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
