// Stand-in for the native library cyviLin-9_5_0: the TLS rules that Socket, Http, Ftp2, Imap, MailMan
// and Upload read from their settings for the connections they make as a client: SslProtocol (the
// versions allowed), SslAllowedCiphers (the cipher suites allowed, as .NET's CipherSuitesPolicy) and
// TlsPinSet (the server keys pinned). The README's "Choices of the stand-in" names their forms.
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Native.Classes;

internal static class TlsRules
{
    /// <summary>The settings of a class whose client connections follow these rules.</summary>
    internal interface ISettings
    {
        string SslProtocol { get; }
        string SslAllowedCiphers { get; }
        string TlsPinSet { get; }
    }

    /// <summary>A server refused by the rules; the handshake passes it on as its failure.</summary>
    internal sealed class Refused(string why) : AuthenticationException(why);

    static string[] Items(string list) => (list ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

    static readonly (string Name, SslProtocols Version)[] versions =
        [("TLS 1.0", SslProtocols.Tls), ("TLS 1.1", SslProtocols.Tls11), ("TLS 1.2", SslProtocols.Tls12), ("TLS 1.3", SslProtocols.Tls13)];

    /// <summary>SslProtocol: "" or "default" leaves the versions to the system; "TLS 1.0" to "TLS 1.3" allows that version only, followed by " or higher" also the later ones.</summary>
    public static SslProtocols Protocols(ISettings o)
    {
        var s = (o.SslProtocol ?? "").Trim();
        if (s.Length == 0 || s.Equals("default", StringComparison.OrdinalIgnoreCase)) return SslProtocols.None;
        bool higher = s.EndsWith(" or higher", StringComparison.OrdinalIgnoreCase);
        int i = Array.FindIndex(versions, v => v.Name.Equals(higher ? s[..^10].Trim() : s, StringComparison.OrdinalIgnoreCase));
        if (i < 0) throw new Refused("SslProtocol \"" + s + "\" is not default or TLS 1.0 to TLS 1.3 (optionally followed by \" or higher\")");
        var p = versions[i..(higher ? versions.Length : i + 1)].Aggregate(SslProtocols.None, (all, v) => all | v.Version);
        // Listed suites allow only the versions they have suites of (TLS 1.3's have no "_WITH_"): OpenSSL refuses a version asked
        // for by name that has none, with an error that names neither setting.
        var names = Items(o.SslAllowedCiphers);
        bool older = names.Any(n => n.Contains("_WITH_", StringComparison.OrdinalIgnoreCase)), tls13 = names.Any(n => !n.Contains("_WITH_", StringComparison.OrdinalIgnoreCase));
        if (names.Length > 0) p &= (older ? ~SslProtocols.Tls13 : 0) | (tls13 ? SslProtocols.Tls13 : 0);
        return p != SslProtocols.None ? p : throw new Refused("SslAllowedCiphers names no cipher suite of the versions that SslProtocol \"" + s + "\" allows");
    }

    /// <summary>SslAllowedCiphers: comma-separated cipher suite names as .NET's TlsCipherSuite names them; null (the system's suites) when empty.</summary>
    public static CipherSuitesPolicy Ciphers(ISettings o) => Items(o.SslAllowedCiphers) is { Length: > 0 } names
        ? new CipherSuitesPolicy(names.Select(n => Enum.TryParse<TlsCipherSuite>(n, true, out var c) ? c : throw new Refused("SslAllowedCiphers names an unknown cipher suite: " + n)))
        : null;

    /// <summary>The versions and cipher suites allowed, set on a client's TLS options.</summary>
    public static SslClientAuthenticationOptions Apply(ISettings o, SslClientAuthenticationOptions options)
    {
        (options.EnabledSslProtocols, options.CipherSuitesPolicy) = (Protocols(o), Ciphers(o));
        return options;
    }

    /// <summary>
    /// TlsPinSet: comma-separated RFC 7469 pins (Base64 of the SHA-256 of the certificate's
    /// SubjectPublicKeyInfo). True when none is set or the server's key is pinned; else throws Refused.
    /// </summary>
    public static bool Pinned(ISettings o, X509Certificate cert)
    {
        var pins = Items(o.TlsPinSet);
        if (pins.Length == 0) return true;
        using var c = cert == null ? null : X509CertificateLoader.LoadCertificate(cert.GetRawCertData());
        var pin = c == null ? "" : Convert.ToBase64String(SHA256.HashData(c.PublicKey.ExportSubjectPublicKeyInfo()));
        return pins.Contains(pin) ? true : throw new Refused("the server's public key (pin " + (pin.Length > 0 ? pin : "none") + ") is not in TlsPinSet");
    }
}
