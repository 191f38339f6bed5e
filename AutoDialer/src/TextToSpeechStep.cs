using System;

using System.Threading;

using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="TextToSpeechStep"/> описывает шаг вызова, произносящий текст.
/// </summary>
internal sealed class TextToSpeechStep
	: ExpressionRuleElement
{
	#region Fields

	readonly string _text;

	SpeechPlayback _playback;

	#endregion

	#region Constructors

	public TextToSpeechStep (string text)
		: base ()
	{
		Guard.ArgumentNotNullOrWhiteString (text, "text");

		_text = text;
	}

	#endregion

	public string GetText ()
	{
		return _text;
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

		SpeechPlayback playback = new SpeechPlayback (context, GetText ());

		if (Interlocked.CompareExchange<SpeechPlayback> (ref _playback, playback, null) != null)
		{
			playback.Dispose ();
			throw new InvalidOperationException ("Экземпляр уже запущен.");
		}

		context.Register (playback.GetChannel (), new CallMonitor[] { call.GetMediaSink () });

		playback.AddFinishedHandler (new EventHandler<EventArgs> (PlaybackFinished));
	}

	protected override void Dispose (bool disposing)
	{
		SpeechPlayback playback = _playback;

		if (playback != null)
			playback.Dispose ();
	}

	private void PlaybackFinished (object sender, EventArgs e)
	{
		OnFinished (EventArgs.Empty);
	}
}
