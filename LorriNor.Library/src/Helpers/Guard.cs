using System;

namespace LorriNor.Library.Helpers
{
    public static class Guard
    {
        public static void ArgumentNotNull(object argument, string name)
        {
            if (argument == null)
                throw new ArgumentNullException(name);
        }

        public static void ArgumentNotNullOrEmptyString(string argument, string name)
        {
            ArgumentNotNull(argument, name);
            if (argument.Length == 0)
                throw new ArgumentException("Value cannot be empty.", name);
        }

        public static void ArgumentNotNullOrWhiteString(string argument, string name)
        {
            ArgumentNotNull(argument, name);
            if (IsNullOrWhiteString(argument))
                throw new ArgumentException("Value cannot be empty or white space.", name);
        }

        public static bool IsNullOrWhiteString(string value)
        {
            return value == null || value.Trim().Length == 0;
        }
    }
}
