/*
 * Works out where a SIP message is sent. GetTargetUri takes the first URI header of one name if
 * its URI carries a given parameter, and otherwise falls back to the request URI.
 * GetRemoteEndPoint resolves that URI's host through a shared cache and uses port 5060 when the
 * URI sets none.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Sip;

public static class SipEndpointResolver
{
    /// <summary>
    /// Maps trimmed host names to the chosen address. Entries are only added, never removed, and
    /// every access holds this dictionary's lock.
    /// </summary>
    static readonly Dictionary<string, IPAddress> _hostIPAddress = new Dictionary<string, IPAddress>();

    public static SipUri GetTargetUri(SipMessage2 message)
    {
        ArgumentGuard3.ArgumentNotNull(message, ResourceKeys.Get(2018007490));

        UriHeader[] values = message.Headers.FindByName<UriHeader>(ResourceKeys.Get(2018000025));

        if (values == null || values.Length == 0)
        {
            return message.RequestUri;
        }

        if (values[0].Uri == null
            || values[0].Uri.Parameters == null
            || !values[0].Uri.Parameters.Contains(ResourceKeys.Get(2018000110)))
        {
            return message.RequestUri;
        }

        return values[0].Uri;
    }

    public static IPEndPoint GetRemoteEndPoint(SipMessage2 message)
    {
        ArgumentGuard3.ArgumentNotNull(message, ResourceKeys.Get(2018007490));

        SipUri destinationUri = GetTargetUri(message);
        IPAddress destinationIP = GetAddress(destinationUri.DestinationHost);
        // Example: a URI with port 0 or below gives 5060, while port 5080 is kept.
        int destinationPort = destinationUri.Port > 0 ? destinationUri.Port : 5060;

        return new IPEndPoint(destinationIP, destinationPort);
    }

    static IPAddress GetAddress(string hostNameOrAddress)
    {
        if (StringUtil.IsNullOrBlank(hostNameOrAddress))
            return null;

        string hostName = hostNameOrAddress.Trim();

        lock (_hostIPAddress)
        {
            if (_hostIPAddress.ContainsKey(hostName))
                return _hostIPAddress[hostName];
        }

        // DNS runs outside the lock, so a slow lookup does not block cache hits. The second check
        // means that when two threads resolve the same host at once, it is added only once and Add
        // never meets a duplicate key.
        IPAddress[] addresses = Dns.GetHostAddresses(hostNameOrAddress);

        lock (_hostIPAddress)
        {
            if (_hostIPAddress.ContainsKey(hostName))
                return _hostIPAddress[hostName];

            if (addresses == null || addresses.Length == 0)
                throw new SocketException((int)SocketError.HostNotFound);

            IPAddress addressToUse = addresses[0];

            if (addressToUse.AddressFamily != AddressFamily.InterNetwork)
                foreach (IPAddress ipAddress in addresses)
                    if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        addressToUse = ipAddress;
                        break;
                    }

            if (addressToUse == null)
                throw new SocketException((int)SocketError.HostNotFound);

            _hostIPAddress.Add(hostName, addressToUse);
            return addressToUse;
        }
    }
}
