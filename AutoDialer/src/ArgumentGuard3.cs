using System;

internal static class ArgumentGuard3
{
    public static void ArgumentNotNull(object value)
    {
        ArgumentNotNull(value, "value");
    }

    public static void ArgumentNotNull(object value, string name)
    {
        if (value == null)
        {
            throw new ArgumentNullException(name);
        }
    }

    public static void ArgumentValidNotNull(object value, string name)
    {
        ArgumentNotNull(value, name);
    }

    public static void NotNull(object value, string name)
    {
        ArgumentNotNull(value, name);
    }

    public static void ArgumentNotNullOrEmpty(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            throw new ArgumentException("Value cannot be null or empty.");
        }
    }
}
