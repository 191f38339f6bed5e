public enum TransportKind
{
    Udp,
    Tcp
}
