using System;
using System.Collections.Generic;

/// <summary>
/// <see cref="AudioChannel"/> is an audio channel: a source of 20 ms frames (160 samples, 8 kHz, 16 bit, mono)
/// handed to the <see cref="CallMonitor"/>s registered on it through <see cref="SessionContext"/>.
/// </summary>
internal class AudioChannel
	: IDisposable
{
	public const int FrameSamples = 160;

	readonly List<CallMonitor> _monitors = new List<CallMonitor> ();

	bool _disposed;

	public bool IsDisposed ()
	{
		return _disposed;
	}

	public void Connect (CallMonitor[] monitors)
	{
		ArgumentGuard.ThrowIfDisposed (this);
		ArgumentGuard.ThrowIfNull (monitors, "monitors");

		lock (_monitors)
			_monitors.AddRange (monitors);

		Start ();
	}

	public void Write (short[] frame)
	{
		CallMonitor[] monitors;

		lock (_monitors)
		{
			_monitors.RemoveAll (m => m == null || m.IsDisposed ());
			monitors = _monitors.ToArray ();
		}

		foreach (CallMonitor monitor in monitors)
			monitor.Write (frame);
	}

	public void Dispose ()
	{
		if (_disposed)
			return;

		_disposed = true;

		lock (_monitors)
			_monitors.Clear ();

		Dispose (true);
	}

	protected virtual void Start ()
	{
	}

	protected virtual void Dispose (bool disposing)
	{
	}
}
