// Stand-in for the native library cyviLin-9_5_0: Ssh's calls on the connection as a whole:
// keyboard-interactive login step by step (SSH.NET asks for the answers through an event, which
// waits here until the caller gives them), key re-exchange, ignore messages and the liveness check.
using System.Reflection;
using System.Security.Cryptography;
using System.Xml.Linq;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Messages.Transport;

namespace Native.Classes;

public partial class Ssh
{
    sealed class KbdAuth
    {
        public readonly AutoResetEvent Asked = new(false), Answered = new(false);
        public AuthenticationPromptEventArgs Prompt;
        // The answers given, by prompt: a later connection with the same login (Scp) replays them.
        public readonly Dictionary<string, string> Given = new();
        public System.Threading.Tasks.Task<SshClient> Login;
        public string Why;
        public bool Done;
    }

    KbdAuth kbd;

    /// <summary>
    /// Starts a keyboard-interactive login: the server's first prompts as
    /// &lt;infoRequest numPrompts="n"&gt;&lt;instruction/&gt;&lt;prompt1 echo="0|1"&gt;text&lt;/prompt1&gt;...&lt;/infoRequest&gt;,
    /// or &lt;success&gt; / &lt;error&gt; when the login ended without one.
    /// </summary>
    public string StartKeyboardAuth(string login)
    {
        if (Login.Host.Length == 0) return Fail<string>("not connected: call Connect first");
        var k = kbd = new KbdAuth();
        var method = new KeyboardInteractiveAuthenticationMethod(login);
        method.AuthenticationPrompt += (_, e) =>
        {
            if (!e.Prompts.Any()) return;
            if (k.Done)
            {
                foreach (var p in e.Prompts) p.Response = k.Given.GetValueOrDefault(p.Request, "");
                return;
            }
            k.Prompt = e;
            k.Asked.Set();
            k.Answered.WaitOne(ConnectTimeoutMs);
        };
        k.Login = System.Threading.Tasks.Task.Run(() =>
        {
            var client = Login.Login(login, [method], i => new SshClient(i), out var why);
            (k.Why, k.Done) = (why, client != null);
            return client;
        });
        return KbdNext(k);
    }

    /// <summary>
    /// Answers the prompts: the text for a single prompt, or
    /// &lt;response&gt;&lt;response1&gt;...&lt;/response1&gt;&lt;response2&gt;...&lt;/response2&gt;&lt;/response&gt; for several.
    /// </summary>
    public string ContinueKeyboardAuth(string response)
    {
        var k = kbd;
        if (k?.Prompt == null) return Fail<string>("no keyboard-interactive prompt waits for an answer: call StartKeyboardAuth first");
        var answers = (response ?? "").TrimStart().StartsWith("<response>") ? XElement.Parse(response).Elements().Select(x => x.Value).ToArray() : [response ?? ""];
        int i = 0;
        foreach (var p in k.Prompt.Prompts) k.Given[p.Request] = p.Response = i < answers.Length ? answers[i++] : "";
        k.Prompt = null;
        k.Answered.Set();
        return KbdNext(k);
    }

    // Waits for the next prompts or the end of the login.
    string KbdNext(KbdAuth k)
    {
        int which = WaitHandle.WaitAny([k.Asked, ((IAsyncResult)k.Login).AsyncWaitHandle], ConnectTimeoutMs);
        if (which == WaitHandle.WaitTimeout) return Fail<string>("timed out waiting for the server during keyboard-interactive login");
        if (which == 0)
        {
            var prompts = k.Prompt.Prompts.ToList();
            return new XElement("infoRequest", new XAttribute("numPrompts", prompts.Count), new XElement("instruction", k.Prompt.Instruction ?? ""),
                prompts.Select((p, i) => new XElement("prompt" + (i + 1), new XAttribute("echo", p.IsEchoed ? 1 : 0), p.Request))).ToString(SaveOptions.DisableFormatting);
        }
        Client = k.Login.Result;
        AuthFailReason = Client == null ? 1 : 0;
        return Client != null ? "<success>authenticated</success>" : new XElement("error", k.Why).ToString();
    }

    /// <summary>Starts a new key exchange and waits until the new keys are in use.</summary>
    public bool ReKey()
    {
        var session = SshChannel.SessionOf(C);
        var done = (ManualResetEventSlim)typeof(Session).GetField("_keyExchangeCompletedWaitHandle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(session);
        done.Reset();
        SshChannel.Send(session, session.ClientInitMessage);
        return done.Wait(C.ConnectionInfo.Timeout) || Fail("the key re-exchange did not complete");
    }

    public bool SendIgnore()
    {
        SshChannel.Send(SshChannel.SessionOf(C), new IgnoreMessage(RandomNumberGenerator.GetBytes(16)));
        return true;
    }

    /// <summary>Sends a message to the server and reports whether the connection still stands.</summary>
    public bool CheckConnection()
    {
        if (Client == null) return Fail("not connected");
        try { Client.SendKeepAlive(); }
        catch (Exception e) { return Fail("the connection is lost: " + e.Message); }
        return Client.IsConnected || Fail("the connection is lost");
    }
}
