using System;

/// <summary>
/// <see cref="CompletionEventArgs"/> описывает аргументы завершения <see cref="StepSequence"/>.
/// </summary>
internal sealed class CompletionEventArgs
	: EventArgs
{
	readonly Exception _error;

	readonly bool _succeeded;

	public CompletionEventArgs (bool succeeded)
		: this (succeeded, null)
	{
	}

	public CompletionEventArgs (bool succeeded, Exception error)
	{
		_succeeded = succeeded;
		_error = error;
	}

	public bool GetSucceeded ()
	{
		return _succeeded;
	}

	public Exception GetError ()
	{
		return _error;
	}

}
