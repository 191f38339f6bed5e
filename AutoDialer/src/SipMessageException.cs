using System;

public sealed class SipMessageException : Exception
{
    public SipMessageException(string message)
        : base(message)
    {
    }
}
