// Stand-in for the native library cyviLin-9_5_0: Bounce, which tells whether a received email is a
// bounce: a delivery-status report (RFC 3464) by its Action/Status fields, or a mailer-daemon
// message by the wording of its text. BounceType: 0 none, 1 hard (permanent), 2 soft (temporary).
using System.Text.RegularExpressions;
using MimeKit;

namespace Native.Classes;

public partial class Bounce : NObj
{
    public int BounceType { get; private set; }
    public string BounceAddress { get; private set; } = "";
    public string BounceData { get; private set; } = "";

    static readonly Regex Hard = new(@"user unknown|unknown user|no such (user|mailbox|recipient)|does not exist|mailbox unavailable|address rejected|invalid recipient|\b5\.\d\.\d+\b|\b55[0-4]\b", RegexOptions.IgnoreCase);
    static readonly Regex Soft = new(@"mailbox (is )?full|over quota|quota exceeded|temporar|try again|delayed|\b4\.\d\.\d+\b|\b4[2-5]\d\b", RegexOptions.IgnoreCase);
    static readonly Regex Daemon = new(@"mailer-daemon|postmaster|mail delivery (sub)?system", RegexOptions.IgnoreCase);
    static readonly Regex Subject = new(@"undeliver|delivery (status notification|failure|has failed)|returned mail|failure notice|could not be delivered|delivery delayed", RegexOptions.IgnoreCase);
    static readonly Regex Addr = new(@"<?([A-Za-z0-9._%+\-]+@[A-Za-z0-9.\-]+\.[A-Za-z]{2,})>?");

    public bool ExamineMime(string mimeText)
    {
        var m = Email.Parse(System.Text.Encoding.UTF8.GetBytes(mimeText ?? ""), out var why);
        return m == null ? Fail(why) : Examine(m);
    }

    public bool ExamineEml(string emlFilename)
    {
        if (!File.Exists(emlFilename)) return Fail("file not found: " + emlFilename);
        var m = Email.Parse(File.ReadAllBytes(emlFilename), out var why);
        return m == null ? Fail(why) : Examine(m);
    }

    public bool ExamineEmail(Email email) => Examine(email.Build());

    bool Examine(MimeMessage m)
    {
        BounceType = 0;
        BounceAddress = BounceData = "";
        var text = m.TextBody ?? m.BodyParts.OfType<TextPart>().FirstOrDefault()?.Text ?? "";
        var dsn = m.BodyParts.OfType<MessageDeliveryStatus>().FirstOrDefault();
        if (dsn != null)
        {
            foreach (var g in dsn.StatusGroups.Skip(1))
            {
                var action = g["Action"]?.Trim().ToLowerInvariant() ?? "";
                var status = g["Status"]?.Trim() ?? "";
                if (action is not ("failed" or "delayed")) continue;
                BounceType = action == "failed" && status.StartsWith('5') ? 1 : 2;
                var rcpt = g["Final-Recipient"] ?? g["Original-Recipient"] ?? "";
                BounceAddress = rcpt.Contains(';') ? rcpt[(rcpt.IndexOf(';') + 1)..].Trim() : rcpt.Trim();
                BounceData = (text + "\r\n" + g["Diagnostic-Code"]).Trim();
                return true;
            }
            return true;
        }
        var from = m.From.ToString();
        if (!Daemon.IsMatch(from) && !Subject.IsMatch(m.Subject ?? "")) return true;
        BounceType = Hard.IsMatch(text) ? 1 : Soft.IsMatch(text) ? 2 : 0;
        if (BounceType == 0) return true;
        var self = m.From.Mailboxes.FirstOrDefault()?.Address;
        BounceAddress = Addr.Matches(text).Select(x => x.Groups[1].Value).FirstOrDefault(a => !a.Equals(self, StringComparison.OrdinalIgnoreCase)) ?? "";
        BounceData = text.Trim();
        return true;
    }
}
