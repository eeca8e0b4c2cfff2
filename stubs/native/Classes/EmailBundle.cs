// Stand-in for the native library cyviLin-9_5_0: EmailBundle, an ordered set of Email objects that
// can be searched, sorted and saved to XML (each email's MIME text in an <email> element).
using System.Xml.Linq;

namespace Native.Classes;

public partial class EmailBundle : NObj
{
    public readonly List<Email> Emails = new();

    public int MessageCount => Emails.Count;

    public Email GetEmail(int index) => index >= 0 && index < Emails.Count ? Emails[index] : Fail<Email>("no email " + index + " (MessageCount is " + Emails.Count + ")");

    public Email FindByHeader(string name, string value) =>
        Emails.FirstOrDefault(e => e.Msg.Headers[name]?.Trim() == value) ?? Fail<Email>("no email has " + name + ": " + value);

    public bool AddEmail(Email email) { Emails.Add(email.Clone()); return true; }

    public bool RemoveEmail(Email email)
    {
        int i = Emails.FindIndex(e => e == email || (e.Msg.MessageId != null && e.Msg.MessageId == email.Msg.MessageId));
        return i >= 0 ? RemoveEmailByIndex(i) : Fail("the email is not in the bundle");
    }

    public bool RemoveEmailByIndex(int index)
    {
        if (index < 0 || index >= Emails.Count) return Fail("no email " + index);
        Emails.RemoveAt(index);
        return true;
    }

    void Sort<T>(Func<Email, T> key, bool ascending)
    {
        var sorted = (ascending ? Emails.OrderBy(key) : Emails.OrderByDescending(key)).ToList();
        Emails.Clear();
        Emails.AddRange(sorted);
    }

    public void SortByDate(bool ascending) => Sort(e => e.Msg.Date, ascending);
    public void SortBySender(bool ascending) => Sort(e => e.FromAddress.ToLowerInvariant(), ascending);
    public void SortBySubject(bool ascending) => Sort(e => e.Subject.ToLowerInvariant(), ascending);
    public void SortByRecipient(bool ascending) => Sort(e => (e.GetToAddr(0) ?? "").ToLowerInvariant(), ascending);

    public StringArray GetUidls()
    {
        var a = new StringArray { ClassName = "StringArray" };
        a.Items.AddRange(Emails.Select(e => e.Uidl).Where(u => u.Length > 0));
        return a;
    }

    public string GetXml() => new XElement("email_bundle", Emails.Select(e => XElement.Parse(e.GetXml()))).ToString();

    public bool SaveXml(string path)
    {
        File.WriteAllText(path, GetXml());
        return true;
    }

    public bool LoadXmlString(string xmlStr)
    {
        XElement root;
        try { root = XElement.Parse(xmlStr ?? ""); }
        catch (System.Xml.XmlException e) { return Fail("not XML: " + e.Message); }
        if (root.Name != "email_bundle") return Fail("not an email bundle: the root is <" + root.Name + ">");
        var list = new List<Email>();
        foreach (var x in root.Elements("email"))
        {
            var e = new Email { ClassName = "Email" };
            if (!e.SetFromXmlText(x.ToString())) return Fail(e.LastErrorText);
            list.Add(e);
        }
        Emails.Clear();
        Emails.AddRange(list);
        return true;
    }

    public bool LoadXml(string path) => File.Exists(path) ? LoadXmlString(File.ReadAllText(path)) : Fail("file not found: " + path);
}
