internal static class Consts
{
    public const string SipUriString = "sip:{0}@{1}";
    public const string Username = "anonymous";
}
