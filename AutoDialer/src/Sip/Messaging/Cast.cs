namespace Sip.Messaging
{
    public delegate TResult Cast<TResult>(string value);
}
