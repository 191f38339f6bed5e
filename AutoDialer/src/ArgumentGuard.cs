using System;

using LorriNor.Library.Helpers;

internal static class ArgumentGuard
{
    public static void ThrowIfNull(object value, string parameterName)
    {
        if (value == null)
        {
            throw new ArgumentNullException(parameterName);
        }
    }

    public static void ThrowIfNullOrEmpty(string value, string parameterName)
    {
        ArgumentGuard.ThrowIfNull(value, parameterName);
        if (value.Length == 0)
        {
            throw new ArgumentException(String.Format(ResourceKeys.Get(2017998347), parameterName));
        }
    }

    public static void ValidateSampleRate(int sampleRate)
    {
        if (sampleRate < 4000 || sampleRate > 48000)
        {
            throw new NotSupportedException(String.Format(ResourceKeys.Get(2017998789), 4000, 48000));
        }
    }
    public static void ValidateChannelCount(int channels)
    {
        if (channels != 1 && channels != 2)
        {
            throw new NotSupportedException(String.Format(ResourceKeys.Get(2017998747), 1, 2));
        }
    }
    public static void ValidateBitDepth(int bitsPerSample)
    {
        if (bitsPerSample != 16)
        {
            throw new NotSupportedException(String.Format(ResourceKeys.Get(2017998679), 16));
        }
    }
    public static void ValidateBufferSize(int bufferSize)
    {
        if (bufferSize < 10 || bufferSize > 500)
        {
            throw new NotSupportedException(String.Format(ResourceKeys.Get(2017998695), 10, 500));
        }
    }
    public static void ThrowIfDisposed(AudioChannel channel)
    {
        ArgumentGuard.ThrowIfNull(channel, ResourceKeys.Get(2017998625));
        if (channel.IsDisposed())
        {
            throw new ObjectDisposedException(String.Format(ResourceKeys.Get(2017999056), channel.GetType()));
        }
    }
    public static void ThrowIfNullArguments(AudioChannel channel, SessionContext context)
    {
        ArgumentGuard.ThrowIfNull(channel, ResourceKeys.Get(2017998625));
        ArgumentGuard.ThrowIfNull(context, ResourceKeys.Get(2018006948));
    }
}
