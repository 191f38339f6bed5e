using System;

/// <summary>
/// <see cref="ActiveCall"/> описывает операцию, завершающую выполняющийся вызов.
/// </summary>
internal sealed class ActiveCall
	: CallOperation
{
	#region Constructors

	public ActiveCall (CallSettings settings, CallStatus status, SipCall call, int maxAttempts)
		: base (settings, status, call, maxAttempts)
	{
		if (status < CallStatus.ExecutingCalling)
			throw new ArgumentOutOfRangeException ();
	}

	#endregion

	#region Methods

	public override void Run ()
	{
		Stop ();
	}

	#endregion
}
