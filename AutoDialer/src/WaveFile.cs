using System;
using System.IO;

/// <summary>
/// <see cref="WaveFile"/> reads a PCM WAV file as 8 kHz mono samples, and writes one (a call recording).
/// </summary>
internal sealed class WaveFile
	: IDisposable
{
	public const int SampleRate = 8000;

	readonly BinaryWriter _writer;

	int _dataBytes;

	bool _closed;

	public WaveFile (string path)
	{
		ArgumentGuard.ThrowIfNullOrEmpty (path, "path");

		_writer = new BinaryWriter (new FileStream (path, FileMode.Create, FileAccess.Write, FileShare.Read));
		WriteHeader ();
	}

	public void Write (short[] samples)
	{
		lock (_writer)
		{
			if (_closed)
				return;

			foreach (short sample in samples)
				_writer.Write (sample);

			_dataBytes += samples.Length * 2;
		}
	}

	public void Dispose ()
	{
		lock (_writer)
		{
			if (_closed)
				return;

			_closed = true;
			_writer.Seek (0, SeekOrigin.Begin);
			WriteHeader ();
			_writer.Close ();
		}
	}

	void WriteHeader ()
	{
		WaveFormatHeader format = new WaveFormatHeader (1, SampleRate, 16, 1);

		_writer.Write (0x46464952);
		_writer.Write (36 + _dataBytes);
		_writer.Write (0x45564157);
		_writer.Write (0x20746d66);
		_writer.Write (16);
		_writer.Write (format.FormatTag);
		_writer.Write (format.Channels);
		_writer.Write (format.SamplesPerSecond);
		_writer.Write (format.AverageBytesPerSecond);
		_writer.Write (format.BlockAlign);
		_writer.Write (format.BitsPerSample);
		_writer.Write (0x61746164);
		_writer.Write (_dataBytes);
	}

	/// <exception cref="NotSupportedException">The file is not 16 bit PCM, mono or stereo, 4..48 kHz.</exception>
	public static short[] Read (string path)
	{
		using (BinaryReader reader = new BinaryReader (File.OpenRead (path)))
		{
			int riff = reader.ReadInt32 ();
			reader.ReadInt32 ();

			if (riff != 0x46464952 || reader.ReadInt32 () != 0x45564157)
				throw new NotSupportedException ();

			WaveFormatHeader format = new WaveFormatHeader ();

			while (true)
			{
				int id = reader.ReadInt32 ();
				long size = (uint) reader.ReadInt32 ();
				long next = reader.BaseStream.Position + size + (size & 1);

				if (id == 0x20746d66)
				{
					format.FormatTag = reader.ReadInt16 ();
					format.Channels = reader.ReadInt16 ();
					format.SamplesPerSecond = reader.ReadInt32 ();
					format.AverageBytesPerSecond = reader.ReadInt32 ();
					format.BlockAlign = reader.ReadInt16 ();
					format.BitsPerSample = reader.ReadInt16 ();
				}
				else if (id == 0x61746164)
				{
					if (format.FormatTag != 1 && format.FormatTag != -2)
						throw new NotSupportedException ();

					ArgumentGuard.ValidateSampleRate (format.SamplesPerSecond);
					ArgumentGuard.ValidateChannelCount (format.Channels);
					ArgumentGuard.ValidateBitDepth (format.BitsPerSample);

					size = Math.Min (size, reader.BaseStream.Length - reader.BaseStream.Position);
					byte[] data = reader.ReadBytes ((int) size);
					short[] mono = new short[data.Length / 2 / format.Channels];

					for (int i = 0; i < mono.Length; i++)
					{
						int sum = 0;

						for (int c = 0; c < format.Channels; c++)
							sum += BitConverter.ToInt16 (data, (i * format.Channels + c) * 2);

						mono[i] = (short) (sum / format.Channels);
					}

					return Resample (mono, format.SamplesPerSecond);
				}

				reader.BaseStream.Position = next;
			}
		}
	}

	/// <summary>Converts to 8 kHz: the mean of the samples each output sample stands for, or the line between two.</summary>
	public static short[] Resample (short[] samples, int rate)
	{
		if (rate == SampleRate)
			return samples;

		double step = (double) rate / SampleRate;
		short[] result = new short[(int) (samples.Length / step)];

		for (int i = 0; i < result.Length; i++)
		{
			double at = i * step;
			int first = (int) at;

			if (step > 1)
			{
				int last = Math.Min ((int) (at + step), samples.Length);
				long sum = 0;

				for (int j = first; j < last; j++)
					sum += samples[j];

				result[i] = (short) (sum / Math.Max (1, last - first));
			}
			else
			{
				int second = Math.Min (first + 1, samples.Length - 1);
				result[i] = (short) (samples[first] + (samples[second] - samples[first]) * (at - first));
			}
		}

		return result;
	}
}
