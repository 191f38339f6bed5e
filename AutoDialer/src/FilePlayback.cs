using System;
using System.Diagnostics;
using System.Threading;

/// <summary>
/// <see cref="FilePlayback"/> plays a WAV file: it sends its samples (8 kHz) in 20 ms frames, paced in real time,
/// to the monitors it is registered on, and then raises Finished.
/// </summary>
internal class FilePlayback
	: AudioChannel
{
	readonly string _path;

	readonly short[] _samples;

	readonly object _lock = new object ();

	EventHandler<EventArgs> _finished;

	Thread _thread;

	bool _done;

	public FilePlayback (SessionContext context, string path)
	{
		ArgumentGuard.ThrowIfNullArguments (this, context);
		ArgumentGuard.ThrowIfNullOrEmpty (path, "path");

		_path = path;
		_samples = WaveFile.Read (path);
	}

	public string GetPath ()
	{
		return _path;
	}

	public AudioChannel GetChannel ()
	{
		return this;
	}

	public void AddFinishedHandler (EventHandler<EventArgs> handler)
	{
		lock (_lock)
		{
			if (!_done)
			{
				_finished += handler;
				return;
			}
		}

		handler (this, EventArgs.Empty);
	}

	protected override void Start ()
	{
		lock (_lock)
		{
			if (_thread != null)
				return;

			_thread = new Thread (Play);
			_thread.IsBackground = true;
			_thread.Start ();
		}
	}

	void Play ()
	{
		Stopwatch clock = Stopwatch.StartNew ();

		try
		{
			for (int i = 0; i * FrameSamples < _samples.Length && !IsDisposed (); i++)
			{
				int wait = i * 20 - (int) clock.ElapsedMilliseconds;

				if (wait > 0)
					Thread.Sleep (wait);

				short[] frame = new short[FrameSamples];
				Array.Copy (_samples, i * FrameSamples, frame, 0, Math.Min (FrameSamples, _samples.Length - i * FrameSamples));
				Write (frame);
			}
		}
		catch (Exception)
		{
		}

		EventHandler<EventArgs> finished;

		lock (_lock)
		{
			_done = true;
			finished = _finished;
		}

		if (finished != null && !IsDisposed ())
			finished (this, EventArgs.Empty);
	}
}
