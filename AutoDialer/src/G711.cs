// G.711 audio: 16-bit linear PCM to and from PCMU (payload type 0, mu-law) and PCMA (payload type 8, A-law).
public static class G711
{
    private const int Bias = 0x84;
    private const int Clip = 32635;

    public static byte[] Encode(short[] samples, int payloadType)
    {
        byte[] data = new byte[samples.Length];
        for (int i = 0; i < samples.Length; i++)
        {
            data[i] = payloadType == MenuChoice.Pcma.GetPayloadType() ? LinearToAlaw(samples[i]) : LinearToUlaw(samples[i]);
        }
        return data;
    }

    public static short[] Decode(byte[] data, int payloadType)
    {
        short[] samples = new short[data.Length];
        for (int i = 0; i < data.Length; i++)
        {
            samples[i] = payloadType == MenuChoice.Pcma.GetPayloadType() ? AlawToLinear(data[i]) : UlawToLinear(data[i]);
        }
        return samples;
    }

    private static byte LinearToUlaw(short pcm)
    {
        int sample = pcm;
        int sign = sample < 0 ? 0x80 : 0;
        if (sign != 0)
        {
            sample = -sample;
        }
        sample = (sample > Clip ? Clip : sample) + Bias;
        int exponent = 7;
        for (int mask = 0x4000; (sample & mask) == 0 && exponent > 0; mask >>= 1)
        {
            exponent--;
        }
        int mantissa = (sample >> (exponent + 3)) & 0x0F;
        return (byte)~(sign | (exponent << 4) | mantissa);
    }

    private static short UlawToLinear(byte value)
    {
        int u = ~value & 0xFF;
        int exponent = (u >> 4) & 0x07;
        int sample = ((((u & 0x0F) << 3) + Bias) << exponent) - Bias;
        return (short)((u & 0x80) != 0 ? -sample : sample);
    }

    private static byte LinearToAlaw(short pcm)
    {
        int sample = pcm;
        int sign = sample >= 0 ? 0x80 : 0;
        if (sign == 0)
        {
            sample = -sample - 1;
        }
        if (sample > Clip)
        {
            sample = Clip;
        }
        int compressed;
        if (sample >= 256)
        {
            int exponent = 7;
            for (int mask = 0x4000; (sample & mask) == 0; mask >>= 1)
            {
                exponent--;
            }
            compressed = (exponent << 4) | ((sample >> (exponent + 3)) & 0x0F);
        }
        else
        {
            compressed = sample >> 4;
        }
        return (byte)(compressed ^ (sign ^ 0x55));
    }

    private static short AlawToLinear(byte value)
    {
        int a = value ^ 0x55;
        int exponent = (a >> 4) & 0x07;
        int mantissa = a & 0x0F;
        int sample = exponent == 0 ? (mantissa << 4) + 8 : ((mantissa << 4) + 0x108) << (exponent - 1);
        return (short)((a & 0x80) != 0 ? sample : -sample);
    }
}
