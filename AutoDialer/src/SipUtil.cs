using System;

internal static class SipUtil
{
    public const int Trying = 100;
    public const int CallDoesNotExist = 481;

    public static bool IsProvisional(SipMessage response)
    {
        return response.StatusCode >= 100 && response.StatusCode < 200;
    }

    public static bool IsSuccess(SipMessage response)
    {
        return response.StatusCode >= 200 && response.StatusCode < 300;
    }

    public static bool IsFailure(SipMessage response)
    {
        return response.StatusCode >= 300;
    }

    public static bool IsAuthenticationRequired(SipMessage response)
    {
        return response.StatusCode == 401 || response.StatusCode == 407;
    }

    public static bool IsTcp(SipMessage response)
    {
        ViaHeader via = response.Headers.GetVia();
        return via != null && string.Equals(via.Transport, "TCP", StringComparison.OrdinalIgnoreCase);
    }

    public static string GetReason(int statusCode)
    {
        switch (statusCode)
        {
            case 200: return "OK";
            case 481: return "Call/Transaction Does Not Exist";
            default: return string.Empty;
        }
    }
}
