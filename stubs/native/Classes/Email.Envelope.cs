// Stand-in for the native library cyviLin-9_5_0: Email's envelope sender. MailMan gives BounceAddress
// to the SMTP server as the MAIL FROM address (where bounces go) in place of the From address.
namespace Native.Classes;

public partial class Email
{
    public string BounceAddress { get; set; } = "";
}
