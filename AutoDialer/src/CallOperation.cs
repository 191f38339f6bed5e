using System;
using System.Collections.Generic;

using System.Threading;

using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="CallOperation"/> описывает операцию над вызовом.
/// </summary>
internal abstract class CallOperation
	: IDisposable
{
	#region Fields

	EventHandler<OperationResultArgs> _completed;

	readonly CallStatus _status;

	readonly CallSettings _settings;

	readonly SipCall _call;

	readonly int _maxAttempts;

	#endregion

	public abstract void Run ();

	#region Constructors

	/// <exception cref="ArgumentNullException"><paramref name="settings"/> равен <see langword="null"/>.</exception>
	public CallOperation 
		(
			CallSettings settings,
			CallStatus status,
			SipCall call,
			int maxAttempts
		)
	{
		Guard.ArgumentNotNull (settings, "aor");

		if (maxAttempts <= 0 || maxAttempts > settings.GetMaxAttempts ())
			throw new ArgumentOutOfRangeException ("maxAttempts");

		_settings = settings;
		_status = status;
		_call = call;
		_maxAttempts = maxAttempts;
	}

	#endregion

	#region Methods

	public CallSettings GetSettings () { return _settings; }

	public CallStatus GetStatus () { return _status; }

	public SipCall GetCall () { return _call; }

	public int GetMaxAttempts () { return _maxAttempts; }

	#region IDisposable Members

	public void Dispose ()
	{
		GC.SuppressFinalize (this);
		Dispose (true);
	}

	#endregion

	public virtual void OnStatusChanged (SipCallState oldState, SipCallState newState)
	{
	}

	public virtual void OnStarted ()
	{
	}

	public virtual void OnMessage (string message)
	{
	}

	public virtual void OnFinished ()
	{
	}

	public void AddCompleted (EventHandler<OperationResultArgs> handler)
	{
		EventHandler<OperationResultArgs> current, original;

		current = _completed;

		do
		{
			original = current;
			EventHandler<OperationResultArgs> updated = (EventHandler<OperationResultArgs>)Delegate.Combine (original, handler);
			current = Interlocked.CompareExchange<EventHandler<OperationResultArgs>> (ref _completed, updated, original);
		} while (current != original);
	}

	public void RemoveCompleted (EventHandler<OperationResultArgs> handler)
	{
		EventHandler<OperationResultArgs> current, original;

		current = _completed;

		do
		{
			original = current;
			EventHandler<OperationResultArgs> updated = (EventHandler<OperationResultArgs>)Delegate.Remove (original, handler);
			current = Interlocked.CompareExchange<EventHandler<OperationResultArgs>> (ref _completed, updated, original);
		} while (current != original);
	}

	#region Protected Methods

	protected virtual void Dispose (bool disposing)
	{
	}

	protected virtual void OnCompleted (OperationResultArgs e)
	{
		EventHelper.Fire (_completed, this, e);
	}

	protected void Succeed (CallOperation operation)
	{
		Guard.ArgumentNotNull (operation, "ruleElement");

		OperationResultArgs args = new OperationResultArgs (operation);

		OnCompleted (args);
	}

	protected void Stop ()
	{
		SipCall call = GetCall ();

		if (call != null)
		{
			try
			{
				call.Terminate ();
			}
			catch
			{
			}
		}
	}

	#endregion

	#endregion

	~CallOperation ()
	{
		Dispose (false);
	}
}
