# The SMTP server of mail.sh: aiosmtpd delivering into a Maildir, on 127.0.0.1 only.
#   usage: python3 smtpd.py MAILDIR CERT KEY
# Port 2525 is plain, 2587 requires STARTTLS, 2465 is TLS from the start (SMTPS). Each offers
# AUTH PLAIN/LOGIN (mailtest / mailtest-pw) and XOAUTH2 (token "mailtest-token") without needing
# TLS, announces DSN and takes its RET/ENVID/NOTIFY/ORCPT parameters (aiosmtpd alone refuses
# them), and refuses recipients named nobody@... Each delivered message gets X-Dsn (those
# parameters) and X-Helo (the client's EHLO name) besides aiosmtpd's X-MailFrom and X-RcptTo.
import asyncio, base64, re, ssl, sys
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import SMTP, AuthResult

DSN = re.compile(r'\s+(RET|ENVID|NOTIFY|ORCPT)=(\S+)', re.I)


class Handler(Mailbox):
    async def handle_EHLO(self, server, session, envelope, hostname, responses):
        session.host_name = hostname
        return responses[:-1] + ['250-DSN', responses[-1]]

    async def handle_RCPT(self, server, session, envelope, address, options):
        if address.lower().startswith('nobody@'):
            return '550 5.1.1 <%s>: no such user here' % address
        envelope.rcpt_tos.append(address)
        return '250 OK'

    def prepare_message(self, session, envelope):
        m = super().prepare_message(session, envelope)
        m['X-Dsn'] = ' '.join(getattr(envelope, 'dsn', []))
        m['X-Helo'] = session.host_name or ''
        return m

    async def auth_XOAUTH2(self, server, args):
        data = base64.b64decode(args[1]) if len(args) > 1 else b''
        return AuthResult(success=data == b'user=mailtest\x01auth=Bearer mailtest-token\x01\x01', handled=False)


class Server(SMTP):
    def _dsn(self, arg):
        found = ['%s=%s' % (k.upper(), v) for k, v in DSN.findall(arg or '')]
        return DSN.sub('', arg or ''), found

    async def smtp_MAIL(self, arg):
        arg, found = self._dsn(arg)
        await super().smtp_MAIL(arg)
        self.envelope.dsn = found

    async def smtp_RCPT(self, arg):
        arg, found = self._dsn(arg)
        await super().smtp_RCPT(arg)
        self.envelope.dsn = getattr(self.envelope, 'dsn', []) + found


def login(server, session, envelope, mechanism, data):
    return AuthResult(success=(data.login, data.password) == (b'mailtest', b'mailtest-pw'), handled=False)


async def main(maildir, cert, key):
    ctx = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    ctx.load_cert_chain(cert, key)
    handler, loop = Handler(maildir), asyncio.get_running_loop()

    def factory(**kw):
        return lambda: Server(handler, hostname='mail.test', authenticator=login, auth_require_tls=False, **kw)
    await loop.create_server(factory(), '127.0.0.1', 2525)
    await loop.create_server(factory(tls_context=ctx, require_starttls=True), '127.0.0.1', 2587)
    await loop.create_server(factory(), '127.0.0.1', 2465, ssl=ctx)
    await asyncio.Event().wait()


asyncio.run(main(*sys.argv[1:4]))
