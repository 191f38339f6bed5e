using System;

/// <summary>
/// <see cref="CompletionEventArgs"/> описывает аргументы завершения <see cref="StepSequence"/>.
/// </summary>
internal sealed class CompletionEventArgs
	: EventArgs
{
	readonly Exception _error;

	readonly bool _passed;

	public CompletionEventArgs (bool passed)
		: this (passed, null)
	{
	}

	public CompletionEventArgs (bool passed, Exception error)
	{
		_passed = passed;
		_error = error;
	}

	public bool GetSucceeded ()
	{
		return _passed;
	}

	public Exception GetError ()
	{
		return _error;
	}

}
