/*
 * Keeps the state of one SIP dialog, set up from a request and the response that establishes it,
 * and uses that state to build later requests in the dialog. The constructor copies Call-ID, tags,
 * URIs, CSeq, transport and a reversed route set from the request/response pair. BuildRequest
 * reads that state to pick the request URI and route headers, and it advances LocalCSeq.
 * MatchesDialog tests whether a response belongs to this dialog. UpdateFromResponse refreshes the
 * remote contact and transport from a later response.
 */
using System;
using System.Collections.Generic;
using Sip;

public sealed class DialogState
{
    private string callId;
    private string fromTag;
    private string toTag;
    private int localCSeq;
    private int remoteCSeq;
    private SipUri remoteUri;
    private SipUri localUri;
    private SipUri contactUri;
    private TransportKind transport;
    private bool isSecure;

    /// <summary>
    /// Holds the route URIs in the reverse of the order in which they appear in the establishing
    /// response; BuildRequest treats entry 0 as the first hop.
    /// </summary>
    private List<SipUri> routeSet = new List<SipUri>();

    /// <summary>
    /// Both arguments must be non-null, and the response must be an establishing one (see below),
    /// otherwise an exception is thrown before any field is set.
    /// </summary>
    public DialogState(SipMessage2 request, SipMessage response)
    {
        ArgumentGuard3.ArgumentNotNull(request);
        ArgumentGuard3.ArgumentNotNull(response);

        // Rejects any status at or below SipUtil.Trying and any response that SipUtil.IsFailure
        // flags, so only later provisional or success responses can create a dialog.
        if (response.StatusCode <= SipUtil.Trying || SipUtil.IsFailure(response))
        {
            throw new ArgumentException(ResourceKeys.Get(2017999723));
        }

        this.IsSecure = request.RequestUri.Secure;

        UriHeader[] recordRoutes = response.Headers.FindByName<UriHeader>(ResourceKeys.Get(2018000125));
        if (recordRoutes != null && recordRoutes.Length > 0)
        {
            // Walks the headers from last to first, and the values inside each header from last to
            // first. For headers [h1: a,b] [h2: c] the route set becomes c, b, a.
            for (int i = recordRoutes.Length - 1; i >= 0; i--)
            {
                for (int j = recordRoutes[i].GetValueList().Count - 1; j >= 0; j--)
                {
                    SipUri uri = recordRoutes[i].GetValueList()[j].Uri.Clone();
                    this.routeSet.Add(uri);
                }
            }
        }

        // ContactUri stays unset when the response has no header under that key. BuildRequest
        // clones ContactUri, so it needs a value.
        this.UpdateContact(response);
        // The next non-ACK, non-CANCEL request from BuildRequest gets this number plus one. An
        // establishing request with CSeq 1 is followed by 2.
        this.LocalCSeq = request.CSeq.GetNumber();
        // -1 marks that no remote CSeq has been recorded.
        this.RemoteCSeq = -1;
        this.CallId = request.CallId.GetValue();
        this.FromTag = request.From.GetTag();
        this.ToTag = response.To.GetTag();
        // Copies are stored, so later edits to the request's To/From URIs do not change the
        // dialog.
        this.RemoteUri = request.Headers.GetTo().GetUri().Clone();
        this.LocalUri = request.Headers.GetFrom().GetUri().Clone();
        this.Transport = SipUtil.IsTcp(response) ? TransportKind.Tcp : TransportKind.Udp;
    }

    public string CallId
    {
        get
        {
            return this.callId;
        }
        private set
        {
            this.callId = value;
        }
    }

    public string FromTag
    {
        get
        {
            return this.fromTag;
        }
        private set
        {
            this.fromTag = value;
        }
    }

    public string ToTag
    {
        get
        {
            return this.toTag;
        }
        private set
        {
            this.toTag = value;
        }
    }

    public int LocalCSeq
    {
        get
        {
            return this.localCSeq;
        }
        private set
        {
            this.localCSeq = value;
        }
    }

    public int RemoteCSeq
    {
        get
        {
            return this.remoteCSeq;
        }
        private set
        {
            this.remoteCSeq = value;
        }
    }

    public SipUri RemoteUri
    {
        get
        {
            return this.remoteUri;
        }
        private set
        {
            this.remoteUri = value;
        }
    }

    public SipUri LocalUri
    {
        get
        {
            return this.localUri;
        }
        private set
        {
            this.localUri = value;
        }
    }

    public SipUri ContactUri
    {
        get
        {
            return this.contactUri;
        }
        private set
        {
            this.contactUri = value;
        }
    }

    public TransportKind Transport
    {
        get
        {
            return this.transport;
        }
        private set
        {
            this.transport = value;
        }
    }

    public bool IsSecure
    {
        get
        {
            return this.isSecure;
        }
        private set
        {
            this.isSecure = value;
        }
    }

    /// <summary>
    /// Returns a new array on each call, so callers cannot change the internal list.
    /// </summary>
    public SipUri[] GetRouteSet()
    {
        return this.routeSet.ToArray();
    }

    /// <summary>
    /// Builds a new in-dialog request with its request URI, route headers, From/To with the dialog
    /// tags, Call-ID and CSeq. It also changes LocalCSeq, so calling it twice for the same method
    /// gives two different CSeq numbers.
    /// </summary>
    public SipMessage2 BuildRequest(string method)
    {
        ArgumentGuard3.ArgumentNotNull(method);

        SipMessage2 request = null;
        if (this.GetRouteSet() == null || this.GetRouteSet().Length == 0)
        {
            // With no route set, the request goes straight to the remote contact and no route
            // headers are added.
            request = new SipMessage2(method, this.ContactUri.Clone());
        }
        else if (this.GetRouteSet()[0].Parameters.Contains(ResourceKeys.Get(2018000110)))
        {
            // When the first route entry carries the parameter named by that key, the contact
            // stays the request URI and every route entry is added in order as a header.
            request = new SipMessage2(method, this.ContactUri.Clone());
            foreach (SipUri sipUri in this.GetRouteSet())
            {
                request.Headers.AddAll(new HeaderField[] { new UriHeader(ResourceKeys.Get(2018000025), sipUri.Clone()) });
            }
        }
        else
        {
            // Otherwise the first route becomes the request URI, with one parameter removed and
            // its URI headers cleared. The remaining routes follow as headers, and the contact
            // goes last.
            request = new SipMessage2(method, this.GetRouteSet()[0].Clone());
            request.RequestUri.Parameters.Remove(ResourceKeys.Get(2018000005));
            request.RequestUri.Headers = string.Empty;

            for (int i = 1; i < this.GetRouteSet().Length; i++)
            {
                request.Headers.AddAll(new HeaderField[] { new UriHeader(ResourceKeys.Get(2018000025), this.GetRouteSet()[i].Clone()) });
            }

            request.Headers.AddAll(new HeaderField[] { new UriHeader(ResourceKeys.Get(2018000025), this.ContactUri.Clone()) });
        }

        // Local URI with FromTag and remote URI with ToTag keep the dialog identifiers on every
        // request built here.
        request.Headers.AddAll(new HeaderField[] { new FromToHeader(ResourceKeys.Get(2018000048), this.LocalUri.Clone(), this.FromTag) });
        request.Headers.AddAll(new HeaderField[] { new FromToHeader(ResourceKeys.Get(2018000061), this.RemoteUri.Clone(), this.ToTag) });
        request.Headers.AddAll(new HeaderField[] { new TextHeader(ResourceKeys.Get(2018000036), this.CallId) });

        // A zero CSeq is replaced with a random starting number before use.
        if (this.LocalCSeq == 0)
        {
            this.LocalCSeq = StringUtil.RandomSequenceNumber();
        }
        // ACK and CANCEL reuse the current number; every other method bumps it first. With
        // LocalCSeq 5, an ACK carries 5 and a following BYE carries 6.
        if (!SipMethodUtil.IsCancel(method) && !SipMethodUtil.IsAck(method))
        {
            this.LocalCSeq = this.LocalCSeq + 1;
        }
        request.Headers.AddAll(new HeaderField[] { new CSeqHeader2(this.LocalCSeq, method) });

        return request;
    }

    /// <summary>
    /// Compares only Call-ID and From tag, using ordinal string equality; the To tag is not
    /// checked.
    /// </summary>
    public bool MatchesDialog(SipMessage response)
    {
        ArgumentGuard3.ArgumentNotNull(response);

        if (response.CallId.GetValue() != this.CallId)
        {
            return false;
        }

        if (response.From.GetTag() != this.FromTag)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Refreshes the contact (only when the response has one) and re-derives the transport from the
    /// response.
    /// </summary>
    public void UpdateFromResponse(SipMessage response)
    {
        ArgumentGuard3.ArgumentNotNull(response);

        this.UpdateContact(response);
        this.Transport = SipUtil.IsTcp(response) ? TransportKind.Tcp : TransportKind.Udp;
    }

    /// <summary>
    /// A null response leaves the state unchanged. When several contact headers exist, only the
    /// first one's URI is used.
    /// </summary>
    private void UpdateContact(SipMessage response)
    {
        if (response == null)
        {
            return;
        }

        ContactHeader[] contacts = response.Headers.FindByName<ContactHeader>(ResourceKeys.Get(2017999954));
        if (contacts != null && contacts.Length > 0)
        {
            this.ContactUri = contacts[0].GetUri().Clone();
        }
    }
}
