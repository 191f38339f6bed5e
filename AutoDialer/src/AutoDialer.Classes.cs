using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

  #region Class EntryList
  /// <summary>
  /// Strongly typed collection of configuration entries that knows how
  /// to locate entries by name.
  /// </summary>
  public sealed class EntryList : System.Collections.Generic.List<ConfigEntry> {
    #region Constructor
    /// <summary>
    /// Creates a new instance of the <see cref="EntryList"/> type.
    /// </summary>
    public EntryList() : base() {
    }
    #endregion
    #region Methods
    /// <summary>
    /// Locates entries in the collection by their name.
    /// </summary>
    /// <param name="filterName">
    /// Name of the <see cref="ConfigEntry"/> to locate.
    /// </param>
    /// <returns>
    /// Zero or more matching entries.
    /// </returns>
    public ConfigEntry[] GetByName(string filterName) {
      ArgumentGuard2.RequireValidName(filterName);
      List<ConfigEntry> filters = new List<ConfigEntry>();
      foreach(ConfigEntry filter in this) {
        if(filter!=null && filter.GetName() == filterName) {
          filters.Add(filter);
        }
      }
      return filters.ToArray();
    }
    /// <summary>
    /// Returns index of the entry with a given name
    /// </summary>
    /// <param name="filterName"></param>
    /// <returns></returns>
    public int IndexOfName(string filterName) {
      //Validate
      ArgumentGuard2.RequireValidName(filterName);

      return this.FindIndex(delegate(ConfigEntry obj) {
        return object.ReferenceEquals(filterName, obj.GetName()) || filterName == obj.GetName();
      });
    }
    /// <summary>
    /// Locates the value headers in the collection by their value.
    /// </summary>
    /// <param name="name">
    /// Value of the <see cref="ValueHeader"/> to locate.
    /// </param>
    /// <returns>
    /// Zero or more matching headers.
    /// </returns>
    public ValueHeader[] GetByTag(string name) {
      ArgumentGuard2.RequireNotEmpty(name, "name must not be null,empty");
      List<ValueHeader> filters = new List<ValueHeader>();
      foreach(ValueHeader header in GetByName("a")) {
        if(name == header.GetAttributeName()) {
          filters.Add(header);
        }
      }
      return filters.ToArray();
    }

    #endregion
  }
  #endregion
  #region Class AddressRecord
  /// <summary>
  /// Configuration entry that holds a <see cref="NetAddress"/>.
  /// </summary>
  public sealed class AddressRecord : ConfigEntry {
    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="AddressRecord"/> type.
    /// </summary>
    public AddressRecord(string scheme, string family, string address)
      : this(new NetAddress(scheme, family, address)) {
      ArgumentGuard2.RequireNotEmpty(scheme, "scheme");
      ArgumentGuard2.RequireNotEmpty(family, "family");
      ArgumentGuard2.RequireNotEmpty(address, "address");
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="AddressRecord"/> type.
    /// </summary>
    public AddressRecord(NetAddress address)
      : base("c") {
      SetAddress(address);
    }
    internal AddressRecord(string text)
      : base("c", text) {
      ArgumentGuard2.RequireNotEmpty(text, "name must not be null,empty");
      string[] splitted = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
      if(splitted == null || splitted.Length != 3) {
        throw new ArgumentException("name must not be null,empty");
      }
      string scheme = splitted[0].Trim();
      string family = splitted[1].Trim();
      string address = splitted[2].Trim();
      splitted = address.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
      if(splitted == null || splitted.Length == 0) {
        throw new ArgumentException("name must not be null,empty");
      }
      SetAddress(new NetAddress(scheme, family, splitted[0].Trim()));
    }
    #endregion
    #region Overridable
    /// <summary>
    /// String representation.
    /// </summary>
    public override string ToString() {
      return GetAddress().ToString();
    }
    #endregion
    #region Properties
    /// <summary>
    /// Gets the address held by this entry.
    /// </summary>
    public NetAddress GetAddress() {
      return this.netAddress;
    }
    private void SetAddress(NetAddress value) {
      this.netAddress = value;
    }
    #endregion
    #region Fields
    private NetAddress netAddress;
    #endregion
  }
  #endregion
  #region Class DialRule
  /// <summary>
  /// Configuration entry that describes a media line (m=) made of a media type,
  /// a port, a transport protocol and a list of payload formats.
  /// </summary>
  public sealed class DialRule : ConfigEntry {
    #region Constructors
    public DialRule(int port, int[] formats)
      : this("audio", port, "RTP/AVP", formats) {
    }
    public DialRule(int port, MenuChoice[] choices)
      : this("audio", port, "RTP/AVP", choices) {
    }
    public DialRule(string media, int port, string protocol, int[] formats)
      : base("m") {
      LocalAssignParameters(media, port, protocol, formats);
    }
    public DialRule(string media, int port, string protocol, MenuChoice[] choices)
      : base("m") {
      List<int> values = new List<int>();
      foreach(MenuChoice choice in choices) {
        if(choice != null) {
          values.Add((int)choice);
        }
      }
      LocalAssignParameters(media, port, protocol, values.ToArray());
    }
    internal DialRule(string text)
      : base("m", text) {
      ArgumentGuard2.RequireNotEmpty(text, "name must not be null,empty");
      string[] splitted = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
      if(splitted.Length < 3) {
        throw new ArgumentException("name must not be null,empty");
      }
      SetMedia(splitted[0].Trim());
      SetPort(int.Parse(splitted[1].Trim()));
      SetProtocol(splitted[2].Trim());
      for(int i = 3; i < splitted.Length; i++) {
        this.formats.Add(int.Parse(splitted[i].Trim()));
      }
    }
    #endregion
    #region Properties
    /// <summary>
    /// Gets the payload formats of this rule.
    /// </summary>
    public List<int> GetFormats() {
      return this.formats;
    }
    /// <summary>
    /// Gets the media type of this rule.
    /// </summary>
    public string GetMedia() {
      return this.media;
    }
    private void SetMedia(string value) {
      this.media = value;
    }
    /// <summary>
    /// Gets the transport protocol of this rule.
    /// </summary>
    public string GetProtocol() {
      return this.protocol;
    }
    private void SetProtocol(string value) {
      this.protocol = value;
    }
    /// <summary>
    /// Gets the port of this rule.
    /// </summary>
    public int GetPort() {
      return this.port;
    }
    private void SetPort(int value) {
      this.port = value;
    }
    #endregion
    #region Overridable
    /// <summary>
    /// String representation.
    /// </summary>
    public override string ToString() {
      string text = string.Empty;
      foreach(int digit in this.formats) {
        if(!string.IsNullOrEmpty(text)) {
          text += " ";
        }
        text += digit.ToString();
      }
      return string.Format("{0} {1} {2} {3}", GetMedia(), GetPort(), GetProtocol(), text);
    }
    #endregion
    #region Fields
    private string media;
    private string protocol;
    private int port;
    private List<int> formats = new List<int>();
    #endregion
    #region Helpers
    private void LocalAssignParameters(string media, int port, string protocol, int[] formats) {
      SetMedia(media);
      SetPort(port);
      SetProtocol(protocol);
      this.formats.AddRange(formats);
    }
    #endregion
  }
  #endregion
  #region Class NumberRange
  /// <summary>
  /// Encapsulate a range of integer to use as a filter.
  /// </summary>
  public sealed class NumberRange : ConfigEntry {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="NumberRange"/> type.
    /// </summary>
    public NumberRange()
      : this(0, 0) {
    }
    /// <summary>            
    /// Initializes a new instance of the <see cref="NumberRange"/> type.
    /// </summary>
    /// <param name="from">The starting value of the range</param>
    /// <param name="to">The ending point of the range</param>
    public NumberRange(int from, int to)
      : base("t") {
      SetFirst(from);
      SetSecond(to);
    }
    internal NumberRange(string text)
      : base("t", text) {
      ArgumentGuard2.RequireNotEmpty(text, "name must not be null,empty");
      string[] splitted = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
      if(splitted.Length!=2) {
        throw new ArgumentException("name must not be null,empty");
      }
      SetFirst(int.Parse(splitted[0].Trim()));
      SetSecond(int.Parse(splitted[1].Trim()));
    }
    #endregion
    #region Properties
    /// <summary>
    /// Gets the starting value for the range.
    /// </summary>
    public int GetFirst() {
      return this.first;
    }
    private void SetFirst(int value) {
      this.first = value;
    }
    /// <summary>
    /// Gets the ending value for the range.
    /// </summary>
    public int GetSecond() {
      return this.second;
    }
    private void SetSecond(int value) {
      this.second = value;
    }
    #endregion
    #region Overridable
    /// <summary>
    /// String representation.
    /// </summary>
    /// <returns>
    /// The string representation of the filter.
    /// </returns>
    public override string ToString() {
      return string.Format("{0} {1}", GetFirst(), GetSecond());
    }
    #endregion
    #region Fields
    private int first;
    private int second;
    #endregion
  }
  #endregion
  #region Class SessionRecord
  /// <summary>
  /// Configuration entry that records a call with its start, end and address.
  /// </summary>
  public sealed class SessionRecord : ConfigEntry {
    #region Constructors
    public SessionRecord(NetAddress address)
      : this("call", DateTime.Now.Ticks.ToString(), (DateTime.Now.Ticks + 1L).ToString(), address) {
    }
    public SessionRecord(string callId, string startedAt, string endedAt, NetAddress address)
      : base("o") {
      ArgumentGuard2.RequireNotEmpty(callId, "callId");
      ArgumentGuard2.RequireNotEmpty(startedAt, "startedAt");
      ArgumentGuard2.RequireNotEmpty(endedAt, "endedAt");
      ArgumentGuard2.RequireNotNull(address, "remoteAddress");
      SetCallId(callId);
      SetStartedAt(startedAt);
      SetEndedAt(endedAt);
      SetAddress(address);
    }
    internal SessionRecord(string text)
      : base("o", text) {
      ArgumentGuard2.RequireNotEmpty(text, "name must not be null,empty");
      string[] splitted = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
      if(splitted.Length < 6) {
        throw new ArgumentException("name must not be null,empty");
      }
      SetCallId(splitted[0].Trim());
      SetStartedAt(splitted[1].Trim());
      SetEndedAt(splitted[2].Trim());
      SetAddress(new NetAddress(splitted[3], splitted[4], splitted[5]));
    }
    #endregion
    #region Properties
    public string GetCallId() {
      return this.callId;
    }
    private void SetCallId(string value) {
      this.callId = value;
    }
    public string GetStartedAt() {
      return this.startedAt;
    }
    private void SetStartedAt(string value) {
      this.startedAt = value;
    }
    public string GetEndedAt() {
      return this.endedAt;
    }
    private void SetEndedAt(string value) {
      this.endedAt = value;
    }
    public NetAddress GetAddress() {
      return this.address;
    }
    private void SetAddress(NetAddress value) {
      this.address = value;
    }
    #endregion
    #region Overridable
    /// <summary>
    /// String representation.
    /// </summary>
    public override string ToString() {
      return string.Format("{0} {1} {2} {3}", GetCallId(), GetStartedAt(), GetEndedAt(), GetAddress());
    }
    #endregion
    #region Fields
    private string callId;
    private string startedAt;
    private string endedAt;
    private NetAddress address;
    #endregion
  }
  #endregion
  #region Class ArgumentGuard2
  internal sealed class ArgumentGuard2 {
    public ArgumentGuard2() {
    }
    public static void RequireNotNull(object value, string name) {
      if(value == null) {
        throw new ArgumentNullException(name);
      }
    }
    public static void RequireNotEmpty(string value, string name) {
      RequireNotNull(value, name);
      if(value.Length == 0) {
        throw new ArgumentException(string.Format("{0} must not be empty.", name));
      }
    }
    public static void RequireValidPort(int port, string name) {
      if(port > 65535 || port < 0) {
        throw new ArgumentException(string.Format("{0} is not a valid port for {1}.", port, name));
      }
    }
    public static void RequireNonEmptyArray(Array value, string name) {
      RequireNotNull(value, name);
      if(value.Length == 0) {
        throw new ArgumentException(string.Format("{0} must not be an empty array.", name));
      }
    }
    /// <summary>
    /// A name cannot be null, empty, or start with an uppercase letter
    /// unless it is a single character.
    /// </summary>
    public static void RequireValidName(string name) {
      if(string.IsNullOrEmpty(name) || (name.Length != 1 && char.IsUpper(name[0]))) {
        throw new ArgumentException(string.Format("'{0}' is not a valid name.", name));
      }
    }
  }
  #endregion
  #region Class NetAddress
  /// <summary>
  /// Represents a network address as scheme, address family and address.
  /// </summary>
  public sealed class NetAddress {
    #region Constructors
    public NetAddress(string scheme, string family, string address) {
      ArgumentGuard2.RequireNotEmpty(scheme, "scheme");
      ArgumentGuard2.RequireNotEmpty(family, "family");
      ArgumentGuard2.RequireNotEmpty(address, "address");
      SetScheme(scheme);
      SetFamily(family);
      SetAddress(address);
    }
    #endregion
    #region Operators
    public static explicit operator IPAddress(NetAddress netAddress) {
      ArgumentGuard2.RequireNotNull(netAddress, "netAddress");
      return IPAddress.Parse(netAddress.GetAddress());
    }
    public static explicit operator NetAddress(IPAddress address) {
      ArgumentGuard2.RequireNotNull(address, "address");
      string family = string.Empty;
      if(address.AddressFamily == AddressFamily.InterNetwork) {
        family = "IP4";
      } else if(address.AddressFamily == AddressFamily.InterNetworkV6) {
        family = "IP6";
      } else {
        throw new ArgumentException();
      }
      return new NetAddress("IN", family, address.ToString());
    }
    #endregion
    #region Properties
    public string GetScheme() {
      return this.scheme;
    }
    private void SetScheme(string value) {
      this.scheme = value;
    }
    public string GetFamily() {
      return this.family;
    }
    private void SetFamily(string value) {
      this.family = value;
    }
    public string GetAddress() {
      return this.address;
    }
    private void SetAddress(string value) {
      this.address = value;
    }
    #endregion
    /// <summary>
    /// String representation of the instance.
    /// </summary> 
    public override string ToString() {
      return string.Format("{0} {1} {2}", GetScheme(), GetFamily(), GetAddress());
    }
    #region Fields
    private string scheme;
    private string family;
    private string address;
    #endregion
  }
  #endregion
  #region Class EventRaiser
  internal static class EventRaiser {
    public static void Raise<TArgs>(EventHandler<TArgs> handler, object sender, TArgs e) where TArgs : EventArgs {
      Preconditions.RequireNotNull(sender, "sender");
      Preconditions.RequireNotNull(e, "e");
      if(handler != null) {
        handler(sender, e);
      }
    }
  }
  #endregion
  #region Class Preconditions
  internal static class Preconditions {
    public static void RequireNotNull(object value, string name) {
      if(value == null) {
        throw new ArgumentNullException(name);
      }
    }
    public static void RequireNotEmpty(string value, string name) {
      RequireNotNull(value, name);
      if(value.Length == 0) {
        throw new ArgumentException(string.Format("{0} must not be empty.", name));
      }
    }
    public static void RequireValidPort(int port) {
      if(port > 65535 || port < 0) {
        throw new ArgumentException("Port must be between 0 and 65535.");
      }
    }
    public static void RequireValidatable(SipMessage2 message) {
      RequireNotNull(message, "validatable");
      string error = string.Empty;
      if(!message.Validate(ref error)) {
        throw string.IsNullOrEmpty(error) ? new ArgumentException() : new ArgumentException(error);
      }
    }
    public static void RequireVerifiable(SipMessage message) {
      RequireNotNull(message, "verifiable");
      string error = string.Empty;
      if(!message.Validate(ref error)) {
        throw string.IsNullOrEmpty(error) ? new ArgumentException() : new ArgumentException(error);
      }
    }
  }
  #endregion
  #region Class CharEventArgs
  public sealed class CharEventArgs : EventArgs {
    private readonly char symbol;
    public CharEventArgs(char symbol) {
      this.symbol = symbol;
    }
    public char GetSymbol() {
      return this.symbol;
    }
  }
  #endregion
  #region Class UdpEndpointPair
  /// <summary>
  /// Represents a pair of bound local UDP clients and their endpoints.
  /// </summary>
  public sealed class UdpEndpointPair {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="UdpEndpointPair"/> type
    /// bound to the supplied endpoints.
    /// </summary>
    public UdpEndpointPair(IPEndPoint rtp, IPEndPoint rtcp) {
      Preconditions.RequireNotNull(rtp, "inbound must not be null");
      Preconditions.RequireNotNull(rtcp, "outbound must not be null");

      UdpClient rtpClient = Bind(rtp);
      try {
        SetRtcpClient(Bind(rtcp));
      } catch {
        rtpClient.Close();
        throw;
      }
      SetRtpClient(rtpClient);

      SetRtpEndpoint(rtp);
      SetRtcpEndpoint(rtcp);
    }
    #endregion
    // Mono turns SO_REUSEADDR on, which would let two programs share a port: bind without it.
    private static UdpClient Bind(IPEndPoint endpoint) {
      UdpClient client = new UdpClient(endpoint.AddressFamily);
      client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
      client.Client.Bind(endpoint);
      return client;
    }
    #region Properties
    public UdpClient GetRtpClient() {
      return this.rtpClient;
    }
    private void SetRtpClient(UdpClient value) {
      this.rtpClient = value;
    }
    public UdpClient GetRtcpClient() {
      return this.rtcpClient;
    }
    private void SetRtcpClient(UdpClient value) {
      this.rtcpClient = value;
    }
    public IPEndPoint GetRtpEndpoint() {
      return this.rtpEndpoint;
    }
    private void SetRtpEndpoint(IPEndPoint value) {
      this.rtpEndpoint = value;
    }
    public IPEndPoint GetRtcpEndpoint() {
      return this.rtcpEndpoint;
    }
    private void SetRtcpEndpoint(IPEndPoint value) {
      this.rtcpEndpoint = value;
    }
    #endregion
    #region Fields
    private UdpClient rtpClient;
    private UdpClient rtcpClient;
    private IPEndPoint rtpEndpoint;
    private IPEndPoint rtcpEndpoint;
    #endregion
  }
  #endregion

  #region Helper
  /// <summary>
  /// Support class that helps create UDP network endpoints
  /// for a UDP based communication such as RTP or RTCP
  /// </summary>
  public static class EndpointPairFactory {
    #region Members

    private static IPAddress preferedLocalIpAddress = null;
    //just to avoid creating port number collisions
    private static int localPortBase = 10000;
    #endregion
    #region Properties and Methods

    /// <summary>
    /// Returns a pair of free UDP ports to be used for communication
    /// </summary>
    /// <returns>
    /// The local network end points
    /// </returns>
    public static UdpEndpointPair CreatePair() {
      return CreatePairFor(GetPreferedLocalIpAddress());
    }


    /// <summary>
    /// Returns a pair of free UDP ports to be used for communication on a particular network card (used on machines with multiple network cards)
    /// </summary>
    /// <param name="localIPAddress">
    /// IP address to be used to create the UDP network endpoints
    /// </param>
    /// <returns>
    /// The local network end points
    /// </returns>
    public static UdpEndpointPair CreatePairFor(IPAddress localIPAddress) {
      Preconditions.RequireNotNull(localIPAddress, "localIPAddress must not be null");

      //
      //  get an rtp transport from the range and increase the next value of the port
      //
      if(localPortBase % 2 != 0) {
        localPortBase++;
        //LocalPortBase should always be even
      }
      if(localPortBase >= 65535) {
        localPortBase = 10000;
      }

      int portNumber; IPEndPoint rtpEndpoint, rtcpEndpoint;
      for(portNumber = localPortBase; portNumber < 65535; portNumber += 2) {
        try {
          rtpEndpoint = new IPEndPoint(localIPAddress, portNumber);
          rtcpEndpoint = new IPEndPoint(localIPAddress, portNumber + 1);

          localPortBase = portNumber + 2;

          return new UdpEndpointPair(rtpEndpoint,rtcpEndpoint);

        }
        catch {
          continue;
        }
      }
      throw new SocketException(10048);
    }
    /// <summary>
    /// Gets the first address of the local host as the prefered local IP.
    /// </summary>
    /// <returns>
    /// An <see cref="IPAddress"/> encapsualting the address
    /// </returns>
    /// <remarks>
    /// If the host addresses cannot be resolved the loopback address is used.
    /// </remarks>
    private static IPAddress GetPreferedLocalIpAddress() {
      if(preferedLocalIpAddress != null) {
        return preferedLocalIpAddress;
      }

      try {
        IPAddress[] hostEntries = Dns.GetHostAddresses(Dns.GetHostName());
        if(hostEntries != null && hostEntries.Length > 0) {
          preferedLocalIpAddress = hostEntries[0];
          return preferedLocalIpAddress;
        }
      }
      catch(Exception) {
      }
      preferedLocalIpAddress = IPAddress.Parse("127.0.0.1");
      return preferedLocalIpAddress;
    }
    #endregion
  }
  #endregion
