internal struct WaveFormatHeader
{
    public short FormatTag;
    public short Channels;
    public int SamplesPerSecond;
    public int AverageBytesPerSecond;
    public short BlockAlign;
    public short BitsPerSample;
    public short ExtraSize;

    public WaveFormatHeader(short formatTag, int samplesPerSecond, short bitsPerSample, short channels)
    {
        FormatTag = formatTag;
        Channels = channels;
        SamplesPerSecond = samplesPerSecond;
        BitsPerSample = bitsPerSample;
        BlockAlign = (short)(channels * (bitsPerSample / 8));
        AverageBytesPerSecond = samplesPerSecond * channels * (bitsPerSample / 8);
        ExtraSize = (short)(0);
    }
}
