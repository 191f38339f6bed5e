/*
 * Answers a digest authentication challenge in a SIP response by adding a credential header to a
 * request and preparing that request to be resent. Authenticate works on a clone and returns it,
 * or null. TryAuthenticate changes the request it is given. Both use FindCredential to choose a
 * credential by realm and ComputeDigest to build the MD5 response value. Every check that fails
 * returns false or null instead of throwing, except for null request or response.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public static class DigestAuthenticator
{
    /// <summary>
    /// Leaves the caller's request untouched: all changes go to a clone, which is returned only if
    /// authentication succeeded.
    /// </summary>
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

    /// <summary>
    /// On success the request gains one challenge-response header, its CSeq rises by one and its
    /// Via gets a new branch. Some failure paths return false before anything is added.
    /// </summary>
    public static bool TryAuthenticate(ref SipMessage2 request, SipMessage response, VoicePrompt[] credentials)
    {
        ArgumentGuard3.ArgumentNotNull(request);
        ArgumentGuard3.ArgumentNotNull(response);
        if (credentials == null || credentials.Length == 0)
        {
            return false;
        }
        // Refuses a request that already carries either authorization header, so a request
        // answered once is not answered again.
        if ((request.Headers.GetAuthorization() != null) || (request.Headers.GetProxyAuthorization() != null))
        {
            return false;
        }

        // A WWW-Authenticate challenge wins over a Proxy-Authenticate one. The name of the header
        // that is written depends on which kind was found.
        ProxyAuthenticateHeader challenge = response.Headers.GetWwwAuthenticate();
        string headerName = ResourceKeys.Get(2017999759);
        if (challenge == null)
        {
            headerName = ResourceKeys.Get(2017999785);
            challenge = response.Headers.GetProxyAuthenticate();
            if (challenge == null)
            {
                return false;
            }
        }

        string nonce = challenge.Nonce;
        string realm = challenge.Realm;
        // Checked both before and after trimming, so null, empty and whitespace-only nonce or
        // realm all fail.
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
        string algorithm = challenge.Algorithm;
        // A blank algorithm is accepted. Any other value must match the key's value, ignoring
        // case, and the emitted algorithm is then always that value.
        if (!StringUtil.IsNullOrBlank(algorithm) && (!string.Equals(algorithm, ResourceKeys.Get(2017999709), StringComparison.InvariantCultureIgnoreCase)))
        {
            return false;
        }
        algorithm = ResourceKeys.Get(2017999709);

        VoicePrompt credential = FindCredential(credentials, realm);
        if (credential == null)
        {
            return false;
        }

        // Derives the client nonce from a fresh GUID, with a key-defined substring removed and the
        // result lower-cased. A new one is made on every call.
        Guid id = Guid.NewGuid();
        string cnonce = id.ToString().Replace(ResourceKeys.Get(2018008316), string.Empty).ToLower();
        string qop = challenge.Qop;

        // The digest covers the request's current method and request URI, so the request must not
        // be retargeted after this call.
        string digest = ComputeDigest(credential, nonce, request.Method, request.RequestUri, realm, qop, cnonce);
        if (string.IsNullOrEmpty(digest))
        {
            return false;
        }
        ProxyAuthenticateHeader header = new ProxyAuthenticateHeader(headerName);
        header.GetValueList().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.Get(2018008564),
            string.Format(ResourceKeys.Get(2017999687), credential.GetUserName()), true));
        header.GetValueList().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.Get(2017999731),
            realm));
        header.GetValueList().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.Get(2017999743),
            nonce));
        header.GetValueList().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.Get(2018007338),
            string.Format(ResourceKeys.Get(2017999687), request.RequestUri.ToString())));
        header.GetValueList().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.Get(2017999723),
            string.Format(ResourceKeys.Get(2017999687), digest)));
        header.GetValueList().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.Get(2017999640),
            algorithm));
        // Client nonce, qop and the key-defined count value are added only when the challenge
        // offered qop. This matches ComputeDigest, which uses the qop form under the same
        // condition, since the client nonce here is never blank.
        if (!StringUtil.IsNullOrBlank(qop))
        {
            header.GetValueList().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.Get(2017999624),
            string.Format(ResourceKeys.Get(2017999687), cnonce)));
            header.GetValueList().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.Get(2017999671),
            qop.Trim().Replace(ResourceKeys.Get(2017999649), string.Empty)));
            header.GetValueList().Add(new Sip.Messaging.ValueProxyAuthenticate(ResourceKeys.Get(2017999657),
            ResourceKeys.Get(2018000080)));
        }
        // Bumping CSeq and replacing the branch mean the resent request does not reuse the
        // challenged request's number or branch.
        request.Headers.AddAll(new HeaderField[] { header });
        CSeqHeader2 cseq = request.CSeq;
        cseq.SetNumber(cseq.GetNumber() + 1);
        request.Via.SetBranch(StringUtil.GenerateBranch());

        return true;
    }

    /// <summary>
    /// Returns the first non-null credential whose realm equals the key-defined value at once, no
    /// matter where it sits. Otherwise it returns the first exact realm match, or null. For [A
    /// realm "x", B realm key-value] with realm "x", B is returned.
    /// </summary>
    private static VoicePrompt FindCredential(VoicePrompt[] credentials, string realm)
    {
        if (credentials == null || credentials.Length == 0 || string.IsNullOrEmpty(realm))
        {
            return null;
        }

        // The realm is trimmed, and a key-defined substring is removed before comparing.
        string unquotedRealm = realm.Trim().Replace(ResourceKeys.Get(2017999649), string.Empty);
        if (string.IsNullOrEmpty(unquotedRealm))
        {
            return null;
        }

        VoicePrompt match = null;
        foreach (VoicePrompt credential in credentials)
        {
            if (credential != null)
            {
                if (credential.GetRealm() == ResourceKeys.Get(2018011803))
                {
                    return credential;
                }

                if ((match == null) && (credential.GetRealm() == unquotedRealm))
                {
                    match = credential;
                }
            }
        }

        return match;
    }

    /// <summary>
    /// Returns an empty string rather than throwing when a needed input or the username or password
    /// is null, and TryAuthenticate treats that as failure.
    /// </summary>
    private static string ComputeDigest(VoicePrompt credential, string nonce, string method,
        Sip.SipUri uri, string realm, string qop, string cnonce)
    {
        if (credential == null || nonce == null || method == null ||
            uri == null || realm == null)
        {
            return string.Empty;
        }

        string username = credential.GetUserName();
        string password = credential.GetPassword();
        if (username == null || password == null)
        {
            return string.Empty;
        }

        string nonceText = nonce.Trim().Replace(ResourceKeys.Get(2017999649), string.Empty);
        string methodText = method.Trim().Replace(ResourceKeys.Get(2017999649), string.Empty);
        string realmText = realm.Trim().Replace(ResourceKeys.Get(2017999649), string.Empty);
        string uriText = uri.ToString();
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        // HA1 is the MD5 of username, cleaned realm and password joined by one key-defined
        // separator. HA2 is the MD5 of method and URI joined the same way. Each is written as
        // lower-case hex with a key-defined substring removed.
        string a1 = credential.GetUserName() + ResourceKeys.Get(2018005172) + realmText + ResourceKeys.Get(2018005172) + credential.GetPassword();
        byte[] ha1Bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(a1));
        string ha1 = BitConverter.ToString(ha1Bytes).ToLower().Replace(ResourceKeys.Get(2018008316), string.Empty);
        string a2 = methodText + ResourceKeys.Get(2018005172) + uriText;

        byte[] ha2Bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(a2));
        string ha2 = BitConverter.ToString(ha2Bytes).ToLower().Replace(ResourceKeys.Get(2018008316), string.Empty);
        byte[] responseHash = null;
        // A blank qop or client nonce chooses the short form HA1, nonce, HA2. Otherwise the nonce
        // is followed by a different key-defined string, then the client nonce, the cleaned qop
        // and HA2.
        if (StringUtil.IsNullOrBlank(qop) || StringUtil.IsNullOrBlank(cnonce))
        {
            responseHash = md5.ComputeHash(Encoding.UTF8.GetBytes(ha1 + ResourceKeys.Get(2018005172) +
                nonceText + ResourceKeys.Get(2018005172) + ha2));
        }
        else
        {
            string qopText = qop.Trim().Replace(ResourceKeys.Get(2017999649), string.Empty);
            responseHash = md5.ComputeHash(Encoding.UTF8.GetBytes(ha1 + ResourceKeys.Get(2018005172) +
                nonceText + ResourceKeys.Get(2018000065) + cnonce + ResourceKeys.Get(2018005172) +
                qopText + ResourceKeys.Get(2018005172) + ha2));
        }

        if (responseHash != null && responseHash.Length > 0)
        {
            return BitConverter.ToString(responseHash).ToLower().Replace(ResourceKeys.Get(2018008316), string.Empty);
        }

        return string.Empty;
    }
}
