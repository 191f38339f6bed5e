using System;

using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="ExpressionRuleElement"/> is a step of a call (<see cref="StepSequence"/>): it starts on a call and raises Finished when done.
/// </summary>
internal abstract class ExpressionRuleElement
	: IDisposable
{
	EventHandler<EventArgs> _finished;

	public void SubscribeFinished (EventHandler<EventArgs> handler)
	{
		_finished += handler;
	}

	public void Start (SessionContext context, SipCall call)
	{
		Execute (context, call);
	}

	public void Dispose ()
	{
		Dispose (true);
	}

	protected abstract void Execute (SessionContext context, SipCall call);

	protected virtual void Dispose (bool disposing)
	{
	}

	protected void OnFinished (EventArgs e)
	{
		EventHelper.Fire (_finished, this, e);
	}
}
