using System;

using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="OperationResultArgs"/> описывает результат выполнения <see cref="CallOperation"/>.
/// </summary>
internal sealed class OperationResultArgs
	: EventArgs
{
	readonly CallOperation _operation;
	readonly Exception _error;

	public OperationResultArgs (CallOperation operation)
	{
		Guard.ArgumentNotNull (operation, "ruleElement");

		_operation = operation;
	}

	public OperationResultArgs (Exception error)
	{
		Guard.ArgumentNotNull (error, "error");

		_error = error;
	}

	public CallOperation GetNextOperation ()
	{
		if (_error != null)
			throw _error;
		
		return _operation; 
	}

	public Exception GetError ()
	{
		return _error;
	}
}
