using System;
using System.Security.Cryptography;
using System.Text;

public static class DigestAuthenticator
{
    public static SipMessage2 Authenticate(SipMessage2 request, SipMessage response, VoicePrompt[] credentials)
    {
        ArgumentGuard3.ArgumentNotNull(request);
        ArgumentGuard3.ArgumentNotNull(response);

        SipMessage2 result = (SipMessage2)request.Clone();
        if (!TryAuthenticate(ref result, response, credentials))
        {
            return null;
        }

        return result;
    }

    public static bool TryAuthenticate(ref SipMessage2 request, SipMessage response, VoicePrompt[] credentials)
    {
        ArgumentGuard3.ArgumentNotNull(request);
        ArgumentGuard3.ArgumentNotNull(response);
        if (credentials == null || credentials.Length == 0)
        {
            return false;
        }
        if ((request.Headers.GetSubject() != null) || (request.Headers.GetUserAgent() != null))
        {
            return false;
        }

        ProxyAuthenticateHeader challenge = response.Headers.GetContentType();
        string headerName = ResourceKeys.GetString(2017999759);
        if (challenge == null)
        {
            headerName = ResourceKeys.GetString(2017999785);
            challenge = response.Headers.GetContentLength();
            if (challenge == null)
            {
                return false;
            }
        }

        string nonce = challenge.ParameterThree;
        string realm = challenge.ParameterTwo;
        if (string.IsNullOrEmpty(nonce) || string.IsNullOrEmpty(realm))
        {
            return false;
        }

        nonce = nonce.Trim();
        realm = realm.Trim();
        if (string.IsNullOrEmpty(nonce) || string.IsNullOrEmpty(realm))
        {
            return false;
        }
        string algorithm = challenge.ParameterOne;
        if (!StringUtil.IsNullOrBlank(algorithm) && (!string.Equals(algorithm, ResourceKeys.GetString(2017999709), StringComparison.InvariantCultureIgnoreCase)))
        {
            return false;
        }
        algorithm = ResourceKeys.GetString(2017999709);

        VoicePrompt credential = FindCredential(credentials, realm);
        if (credential == null)
        {
            return false;
        }

        Guid id = Guid.NewGuid();
        string cnonce = id.ToString().Replace(ResourceKeys.GetString(2018008316), string.Empty).ToLower();
        string qop = challenge.ParameterFive;

        string digest = ComputeDigest(credential, nonce, request.Method, request.RequestUri, realm, qop, cnonce);
        if (string.IsNullOrEmpty(digest))
        {
            return false;
        }
        ProxyAuthenticateHeader header = new ProxyAuthenticateHeader(headerName);
        header.GetHolder().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.GetString(2018008564),
            string.Format(ResourceKeys.GetString(2017999687), credential.GetKey()), true));
        header.GetHolder().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.GetString(2017999731),
            realm));
        header.GetHolder().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.GetString(2017999743),
            nonce));
        header.GetHolder().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.GetString(2018007338),
            string.Format(ResourceKeys.GetString(2017999687), request.RequestUri.ToString())));
        header.GetHolder().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.GetString(2017999723),
            string.Format(ResourceKeys.GetString(2017999687), digest)));
        header.GetHolder().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.GetString(2017999640),
            algorithm));
        if (!StringUtil.IsNullOrBlank(qop))
        {
            header.GetHolder().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.GetString(2017999624),
            string.Format(ResourceKeys.GetString(2017999687), cnonce)));
            header.GetHolder().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.GetString(2017999671),
            qop.Trim().Replace(ResourceKeys.GetString(2017999649), string.Empty)));
            header.GetHolder().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.GetString(2017999657),
            ResourceKeys.GetString(2018000080)));
        }
        request.Headers.AddAll(new HeaderField[] { header });
        CSeqHeader2 cseq = request.CSeq;
        cseq.SetNumber(cseq.GetNumber() + 1);
        request.Via.SetBranch(StringUtil.GenerateBranch());

        return true;
    }

    private static VoicePrompt FindCredential(VoicePrompt[] credentials, string realm)
    {
        if (credentials == null || credentials.Length == 0 || string.IsNullOrEmpty(realm))
        {
            return null;
        }

        string code = realm.Trim().Replace(ResourceKeys.GetString(2017999649), string.Empty);
        if (string.IsNullOrEmpty(code))
        {
            return null;
        }

        VoicePrompt match = null;
        foreach (VoicePrompt credential in credentials)
        {
            if (credential != null)
            {
                if (credential.GetFallback() == ResourceKeys.GetString(2018011803))
                {
                    return credential;
                }

                if ((match == null) && (credential.GetFallback() == code))
                {
                    match = credential;
                }
            }
        }

        return match;
    }

    private static string ComputeDigest(VoicePrompt credential, string nonce, string method,
        Sip.SipUri uri, string realm, string qop, string cnonce)
    {
        if (credential == null || nonce == null || method == null ||
            uri == null || realm == null)
        {
            return string.Empty;
        }

        string username = credential.GetKey();
        string pwd = credential.GetValue();
        if (username == null || pwd == null)
        {
            return string.Empty;
        }

        string nonceText = nonce.Trim().Replace(ResourceKeys.GetString(2017999649), string.Empty);
        string methodText = method.Trim().Replace(ResourceKeys.GetString(2017999649), string.Empty);
        string realmText = realm.Trim().Replace(ResourceKeys.GetString(2017999649), string.Empty);
        string addr = uri.ToString();
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        string tmps0 = credential.GetKey() + ResourceKeys.GetString(2018005172) + realmText + ResourceKeys.GetString(2018005172) + credential.GetValue();
        byte[] bs0 = md5.ComputeHash(Encoding.UTF8.GetBytes(tmps0));
        string str1 = BitConverter.ToString(bs0).ToLower().Replace(ResourceKeys.GetString(2018008316), string.Empty);
        string tmps1 = methodText + ResourceKeys.GetString(2018005172) + addr;

        byte[] bs1 = md5.ComputeHash(Encoding.UTF8.GetBytes(tmps1));
        string str2 = BitConverter.ToString(bs1).ToLower().Replace(ResourceKeys.GetString(2018008316), string.Empty);
        byte[] data = null;
        if (StringUtil.IsNullOrBlank(qop) || StringUtil.IsNullOrBlank(cnonce))
        {
            data = md5.ComputeHash(Encoding.UTF8.GetBytes(str1 + ResourceKeys.GetString(2018005172) +
                nonceText + ResourceKeys.GetString(2018005172) + str2));
        }
        else
        {
            string qopText = qop.Trim().Replace(ResourceKeys.GetString(2017999649), string.Empty);
            data = md5.ComputeHash(Encoding.UTF8.GetBytes(str1 + ResourceKeys.GetString(2018005172) +
                nonceText + ResourceKeys.GetString(2018000065) + cnonce + ResourceKeys.GetString(2018005172) +
                qopText + ResourceKeys.GetString(2018005172) + str2));
        }

        if (data != null && data.Length > 0)
        {
            return BitConverter.ToString(data).ToLower().Replace(ResourceKeys.GetString(2018008316), string.Empty);
        }

        return string.Empty;
    }
}
