using System;
using System.Globalization;

internal sealed class ArgumentValidator
{
    public static void RequireNotNull(object value, string name)
    {
        if (value == null)
        {
            throw new ArgumentNullException(name);
        }
    }

    public static void RequireNonEmptyString(string value, string name)
    {
        RequireNotNull(value, name);

        if (value.Length == 0)
        {
            throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "'{0}' cannot be an empty string.", name));
        }
    }

    public static void RequireNonEmptyArray(Array value, string name)
    {
        RequireNotNull(value, name);

        if (value.Length == 0)
        {
            throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "'{0}' cannot be an empty array.", name));
        }
    }
}
