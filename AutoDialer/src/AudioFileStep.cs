using System;

using System.IO;
using System.Threading;

using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="AudioFileStep"/> описывает шаг вызова, проигрывающий звуковой файл.
/// </summary>
internal sealed class AudioFileStep
	: ExpressionRuleElement
{
	#region Fields

	readonly string _fileName;

	FilePlayback _playback;

	#endregion

	#region Constructors

	public AudioFileStep (string fileName)
		: base ()
	{
		Guard.ArgumentNotNullOrEmptyString (fileName, "fileName");

		if (!File.Exists (fileName))
			throw new ArgumentException ();

		_fileName = fileName;
	}

	#endregion

	public string GetPath ()
	{
		return _fileName;
	}

	protected override void Execute (SessionContext context, SipCall call)
	{
		Guard.ArgumentNotNull (context, "rules");
		Guard.ArgumentNotNull (call, "parent");

		if (call.GetState () == SipCallState.Terminated)
		{
			OnFinished (EventArgs.Empty);
			return;
		}

		FilePlayback playback = new FilePlayback (context, GetPath ());

		if (Interlocked.CompareExchange<FilePlayback> (ref _playback, playback, null) != null)
		{
			playback.Dispose ();
			throw new InvalidOperationException ("Экземпляр уже запущен.");
		}

		context.Register (playback.GetChannel (), new CallMonitor[] { call.GetMediaSink () });

		playback.AddFinishedHandler (new EventHandler<EventArgs> (PlaybackFinished));
	}

	protected override void Dispose (bool disposing)
	{
		FilePlayback playback = _playback;

		if (playback != null)
			playback.Dispose ();
	}

	private void PlaybackFinished (object sender, EventArgs e)
	{
		OnFinished (EventArgs.Empty);
	}
}
