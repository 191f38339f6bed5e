using System;
using System.Collections.Generic;
using System.Text;

public abstract class SipMessage3
{
    #region Private fields

    private HeaderCollection headers;
    private string body;

    #endregion

    #region Abstract methods

    public abstract SipMessage3 Clone();

    protected abstract void SetStartLine(string startLine);
    protected abstract string StartLine { get; }

    #endregion

    #region Protected constructors

    protected SipMessage3()
    {
        SetHeaders(new HeaderCollection());
    }

    #endregion

    #region Public constructors

    public SipMessage3(string serializedMessage)
    {
        // Argument validations
        ArgumentGuard3.ArgumentValidNotNull(serializedMessage, ResourceKeys.Get(2018005131));

        // Get the start line.
        string[] lines = serializedMessage.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        List<string> queueLines = new List<string>(lines);

        while (queueLines.Count > 0 && string.IsNullOrEmpty(queueLines[0]))
        {
            queueLines.RemoveAt(0);
        }

        if (queueLines.Count == 0)
        {
            throw new ArgumentException(ErrorMessages.InvalidSerializedMessage);
        }

        SetStartLine(queueLines[0]);

        // Get the headers.
        queueLines.RemoveAt(0);
        SetHeaders(new HeaderCollection(ref queueLines));

        InitializeBody(queueLines);
    }

    #endregion

    #region Public properties

    public HeaderCollection Headers
    {
        get { return this.headers; }
    }

    private void SetHeaders(HeaderCollection headerCollection)
    {
        headers = headerCollection;
    }

    public ViaHeader Via
    {
        get { return GetHeader<ViaHeader>(ResourceKeys.Get(2018000364)); }
    }

    public FromToHeader To
    {
        get { return GetHeader<FromToHeader>(ResourceKeys.Get(2018000061)); }
    }

    public FromToHeader From
    {
        get { return GetHeader<FromToHeader>(ResourceKeys.Get(2018000048)); }
    }

    public HeaderField CallId
    {
        get { return GetHeader<HeaderField>(ResourceKeys.Get(2018000036)); }
    }

    public CSeqHeader2 CSeq
    {
        get { return GetHeader<CSeqHeader2>(ResourceKeys.Get(2018000355)); }
    }

    public NumericHeader ContentLength
    {
        get { return GetHeader<NumericHeader>(ResourceKeys.Get(2018000278)); }
    }

    public NumericHeader MaxForwards
    {
        get { return GetHeader<NumericHeader>(ResourceKeys.Get(2018000269)); }
    }

    public HeaderField ContentType
    {
        get { return GetHeader<HeaderField>(ResourceKeys.Get(2018000298)); }
    }

    public ContactHeader Contact
    {
        get { return GetHeader<ContactHeader>(ResourceKeys.Get(2017999954)); }
    }

    public string Body
    {
        get { return body; }
    }

    public bool IsValid
    {
        get
        {
            string error = string.Empty;
            return Validate(ref error);
        }
    }

    #endregion

    #region Public methods

    public void SetBody(string bodyText, string contentType)
    {
        ArgumentGuard3.ArgumentValidNotNull(bodyText, ResourceKeys.Get(2018000658));
        ArgumentGuard3.ArgumentValidNotNull(contentType, ResourceKeys.Get(2018000671));

        StoreBody(bodyText);

        TextHeader contentTypeHeader = Headers.GetContentType();

        if (contentTypeHeader == null)
        {
            Headers.AddAll(new HeaderField[] { new TextHeader(ResourceKeys.Get(2018000298), contentType) });
        }
        else
        {
            contentTypeHeader.Text = contentType;
        }

        int length = Encoding.UTF8.GetByteCount(bodyText);
        NumericHeader contentLengthHeader = Headers.GetContentLength();

        if (contentLengthHeader == null)
        {
            Headers.AddAll(new HeaderField[] { new NumericHeader(ResourceKeys.Get(2018000278), length) });
            return;
        }

        contentLengthHeader.Value = length;
    }

    public override string ToString()
    {
        StringBuilder resultSb = new StringBuilder();
        resultSb.Append(StartLine);
        resultSb.Append("\r\n");

        foreach (HeaderField header in Headers)
        {
            resultSb.Append(header.ToString());
            resultSb.Append("\r\n");
        }

        resultSb.Append("\r\n");
        resultSb.Append(Body ?? string.Empty);

        return resultSb.ToString();
    }

    public virtual bool Validate(ref string error)
    {
        // Validates nested header object.
        if (Headers == null)
        {
            return false;
        }

        // Via header.
        ViaHeader via = Headers.GetVia();

        if (via == null)
        {
            error = string.Format(ErrorMessages.HeaderMandatory, ResourceKeys.Get(2018000364));
            return false;
        }

        if (!via.GetValue().StartsWith(ResourceKeys.Get(2018000652)) || string.IsNullOrEmpty(via.Branch) || !via.Branch.StartsWith(ResourceKeys.Get(2017999929)))
        {
            error = string.Format(ErrorMessages.HeaderValueNotValid, ResourceKeys.Get(2018000364));
            return false;
        }

        // From header.
        FromToHeader from = Headers.GetFrom();

        if (from == null)
        {
            error = string.Format(ErrorMessages.HeaderMandatory, ResourceKeys.Get(2018000048));
            return false;
        }

        if (from.GetUri() == null)
        {
            error = string.Format(ErrorMessages.HeaderValueNotValid, ResourceKeys.Get(2018000048));
            return false;
        }

        // To header.
        FromToHeader to = Headers.GetTo();

        if (to == null)
        {
            error = string.Format(ErrorMessages.HeaderMandatory, ResourceKeys.Get(2018000061));
            return false;
        }

        if (to.GetUri() == null)
        {
            error = string.Format(ErrorMessages.HeaderValueNotValid, ResourceKeys.Get(2018000061));
            return false;
        }

        // CallId.
        TextHeader callId = Headers.GetCallId();

        if (callId == null)
        {
            error = string.Format(ErrorMessages.HeaderMandatory, ResourceKeys.Get(2018000036));
            return false;
        }

        if (string.IsNullOrEmpty(callId.Text))
        {
            error = string.Format(ErrorMessages.HeaderValueNotValid, ResourceKeys.Get(2018000036));
            return false;
        }

        // CSeq.
        CSeqHeader2 cSeq = Headers.GetCSeq();

        if (cSeq == null)
        {
            error = string.Format(ErrorMessages.HeaderMandatory, ResourceKeys.Get(2018000355));
            return false;
        }

        if (string.IsNullOrEmpty(cSeq.GetMethod()) || cSeq.GetNumber() < 0)
        {
            error = string.Format(ErrorMessages.HeaderValueNotValid, ResourceKeys.Get(2018000355));
            return false;
        }

        return true;
    }

    #endregion

    #region Private methods

    private void StoreBody(string bodyText)
    {
        body = bodyText;
    }

    private TField GetHeader<TField>(string headerName) where TField : HeaderField
    {
        // Argument validations.
        ArgumentGuard3.ArgumentValidNotNull(headerName, ResourceKeys.Get(2018000371));

        TField[] headerFields = Headers.FindByName<TField>(headerName);

        if (headerFields == null || headerFields.Length == 0)
        {
            throw new SipMessageException(string.Format(ErrorMessages.HeaderMandatory, headerName));
        }

        return headerFields[0];
    }

    private void InitializeBody(List<string> serializedLines)
    {
        ArgumentGuard3.ArgumentNotNull((object)serializedLines, ResourceKeys.Get(2018000698));

        int contentLength = Headers.GetContentLength() == null ? 0 : Headers.GetContentLength().Value;

        if (contentLength <= 0)
        {
            return;
        }

        string contentType = Headers.GetContentType() == null ? null : Headers.GetContentType().Text;

        if (string.IsNullOrEmpty(contentType))
        {
            return;
        }

        if (serializedLines.Count == 0 || !string.IsNullOrEmpty(serializedLines[0]))
        {
            throw new ArgumentException(ErrorMessages.InvalidSerializedMessage);
        }

        // Remove the empty separator line.
        serializedLines.RemoveAt(0);

        // Get the body text.
        string bodyText = string.Join("\r\n", serializedLines.ToArray());

        if (Encoding.UTF8.GetByteCount(bodyText) != contentLength)
        {
            throw new ArgumentException(ErrorMessages.InvalidSerializedMessage);
        }

        // Set the computed body.
        SetBody(bodyText, contentType);
    }

    #endregion
}
