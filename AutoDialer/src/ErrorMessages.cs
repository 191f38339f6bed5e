internal static class ErrorMessages
{
    public const string HeaderMandatory = "The header '{0}' is mandatory.";
    public const string HeaderValueNotValid = "The header '{0}' has an invalid value.";
    public const string InvalidSerializedMessage = "The message is not a valid SIP message.";
}
