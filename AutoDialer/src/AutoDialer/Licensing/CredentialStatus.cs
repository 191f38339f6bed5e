/*
 * Lists credential check outcomes: OK is zero, Unknown minus one, positive values name failures.
 */
namespace AutoDialer.Licensing
{
    public enum CredentialStatus
    {
        Unknown = -1,
        OK = 0,
        DIRECTION_IS_NOT_SUPPORTED = 1,
        DEMO_MODE_IS_DISABLED = 2,
        QUOTA_OVERUSED = 3,
        UNEXPECTED_ERROR = 4,
        PHONE_IS_NOT_SPECIFIED = 5,
        MAC_IS_NOT_SPECIFIED = 6
    }
}
