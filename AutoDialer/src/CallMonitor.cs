using System;

/// <summary>
/// <see cref="CallMonitor"/> is an audio sink: it takes the frames of the <see cref="AudioChannel"/> it is registered on.
/// </summary>
internal sealed class CallMonitor
	: IDisposable
{
	readonly Action<short[]> _write;

	bool _disposed;

	public CallMonitor (Action<short[]> write)
	{
		ArgumentGuard.ThrowIfNull (write, "write");

		_write = write;
	}

	public bool IsDisposed ()
	{
		return _disposed;
	}

	public void Write (short[] frame)
	{
		if (!_disposed)
			_write (frame);
	}

	public void Dispose ()
	{
		_disposed = true;
	}
}
