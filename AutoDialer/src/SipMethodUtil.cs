using System;

internal static class SipMethodUtil
{
    public static bool IsInvite(SipMessage2 request)
    {
        return Is(request.Method, "INVITE");
    }

    public static bool IsAck(SipMessage2 request)
    {
        return IsAck(request.Method);
    }

    public static bool IsAck(string method)
    {
        return Is(method, "ACK");
    }

    public static bool IsCancel(string method)
    {
        return Is(method, "CANCEL");
    }

    public static bool IsBye(string method)
    {
        return Is(method, "BYE");
    }

    private static bool Is(string method, string name)
    {
        return string.Equals(method, name, StringComparison.OrdinalIgnoreCase);
    }
}
