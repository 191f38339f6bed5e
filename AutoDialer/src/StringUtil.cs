using System;
using System.Collections.Generic;
using System.Net;

internal static class StringUtil
{
    private static readonly Random random = new Random();

    public static string NewToken()
    {
        return Guid.NewGuid().ToString("N").Substring(0, 16);
    }

    public static string GenerateBranch()
    {
        return ResourceKeys.Get(2017999929) + NewToken();
    }

    public static int RandomSequenceNumber()
    {
        lock (random)
        {
            return random.Next(1, 10000);
        }
    }

    public static bool IsNullOrBlank(string value)
    {
        return value == null || value.Trim().Length == 0;
    }

    public static string GetDotNotationIpAddress(IPAddress address)
    {
        return address.ToString();
    }

    // Splits a header value at the commas that stand outside quotes and angle brackets.
    public static string[] SplitList(string value)
    {
        List<string> items = new List<string>();
        bool quoted = false;
        int angle = 0, start = 0;
        for (int i = 0; i < value.Length; i++)
        {
            char c = value[i];
            if (c == '"' && (i == 0 || value[i - 1] != '\\')) quoted = !quoted;
            else if (!quoted && c == '<') angle++;
            else if (!quoted && c == '>') angle--;
            else if (!quoted && angle == 0 && c == ',')
            {
                items.Add(value.Substring(start, i - start).Trim());
                start = i + 1;
            }
        }
        items.Add(value.Substring(start).Trim());
        items.RemoveAll(string.IsNullOrEmpty);
        return items.ToArray();
    }
}
