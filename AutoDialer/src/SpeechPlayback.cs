using System;
using System.Diagnostics;
using System.IO;
using System.Text;

using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="SpeechPlayback"/> speaks a text: Debian's espeak-ng makes a WAV of it, played as <see cref="FilePlayback"/>.
/// </summary>
internal sealed class SpeechPlayback
	: FilePlayback
{
	public SpeechPlayback (SessionContext context, string text)
		: base (context, Speak (text))
	{
		File.Delete (GetPath ());
	}

	static string Speak (string text)
	{
		Guard.ArgumentNotNullOrWhiteString (text, "text");

		string wave = Path.GetTempFileName ();
		string input = Path.GetTempFileName ();

		try
		{
			File.WriteAllText (input, text, new UTF8Encoding (false));

			ProcessStartInfo info = new ProcessStartInfo ("espeak-ng", string.Format ("-w \"{0}\" -f \"{1}\"", wave, input));
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			info.RedirectStandardError = true;

			using (Process process = Process.Start (info))
			{
				string error = process.StandardError.ReadToEnd ();
				process.WaitForExit ();

				if (process.ExitCode != 0)
					throw new InvalidOperationException (error);
			}
		}
		finally
		{
			File.Delete (input);
		}

		return wave;
	}
}
