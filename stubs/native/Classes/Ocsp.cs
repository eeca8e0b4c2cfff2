// Stand-in for the native library cyviLin-9_5_0: the OCSP check behind Cert.CheckRevoked, an OCSP
// request built and read with BouncyCastle and posted to the certificate's responder over HTTP.
using Org.BouncyCastle.Ocsp;

namespace Native.Classes;

internal static class Ocsp
{
    /// <summary>1 revoked, 0 good, -1 when no answer can be had (no responder, no issuer, unknown).</summary>
    public static int Check(Cert cert)
    {
        string url = cert.OcspUrl;
        var chain = cert.Chain();
        if (url == "" || chain.Count < 2) { cert.Revoked = false; return -1; }
        var id = new CertificateID(CertificateID.DigestSha1, Pki.Bc(chain[1]), Pki.Bc(cert.X509).SerialNumber);
        var gen = new OcspReqGenerator();
        gen.AddRequest(id);
        using var http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        var content = new ByteArrayContent(gen.Generate().GetEncoded());
        content.Headers.ContentType = new("application/ocsp-request");
        var resp = new OcspResp(http.PostAsync(url, content).Result.Content.ReadAsByteArrayAsync().Result);
        if (resp.Status != OcspRespStatus.Successful || resp.GetResponseObject() is not BasicOcspResp basic) return -1;
        var single = basic.Responses.FirstOrDefault(r => r.GetCertID().SerialNumber.Equals(id.SerialNumber));
        if (single == null) return -1;
        var status = single.GetCertStatus();
        bool revoked = status is RevokedStatus;
        cert.Revoked = revoked;
        return revoked ? 1 : status == null ? 0 : -1;
    }
}
