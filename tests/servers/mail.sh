#!/usr/bin/env bash
# The mail servers for the MailMan and Imap tests, all on 127.0.0.1: aiosmtpd (smtpd.py: SMTP on
# 2525, STARTTLS on 2587, SMTPS on 2465) delivers into the Maildir of the local user "mailtest",
# and dovecot serves that Maildir over POP3 (2110, STLS) and IMAP (2143, STARTTLS), POP3S (2995)
# and IMAPS (2993) to the passwd-file user "mailtest" / "mailtest-pw" (plaintext, APOP, CRAM-MD5
# logins; a 100 MB storage quota). TLS uses a self-signed certificate for 127.0.0.1 made at each
# start in run/mail-cert.pem. `start` empties the Maildir first, so every run begins with no mail.
# It also makes sure of the openssl tool, which the S/MIME test checks its results with.
set -euo pipefail
cd "$(dirname "$0")"
run="$PWD/run"
user=mailtest
stop() {
    local pid
    if [ -e "$run/smtpd.pid" ]; then
        pid=$(cat "$run/smtpd.pid")
        kill "$pid" 2>/dev/null || true
        for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
        rm -f "$run/smtpd.pid"
    fi
    if [ -e "$run/dv/master.pid" ]; then
        pid=$(cat "$run/dv/master.pid")
        /usr/sbin/dovecot -c "$run/dovecot.conf" stop 2>/dev/null || true
        for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
    fi
}
case "${1:-}" in
start)
    stop
    if [ ! -x /usr/sbin/dovecot ] || [ ! -d /usr/lib/dovecot/modules ] || ! /usr/bin/python3 -c 'import aiosmtpd' 2>/dev/null \
        || [ ! -x /usr/lib/dovecot/pop3 ] || [ ! -x /usr/lib/dovecot/imap ] || ! command -v openssl >/dev/null; then
        [ -e /tmp/.apt-updated ] || { apt-get update -qq && touch /tmp/.apt-updated; }
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq -o DPkg::Lock::Timeout=600 \
            python3-aiosmtpd dovecot-pop3d dovecot-imapd openssl >/dev/null
        # Where the package's own install started the system dovecot (no policy-rc.d), end it again.
        /usr/sbin/dovecot stop 2>/dev/null || true
    fi
    id "$user" >/dev/null 2>&1 || useradd -m -s /usr/sbin/nologin "$user"
    home=$(getent passwd "$user" | cut -d: -f6)
    uid=$(id -u "$user") gid=$(id -g "$user")
    rm -rf "$home/Maildir"
    mkdir -p "$home/Maildir"/{cur,new,tmp} "$run"
    chown -R "$user:$user" "$home/Maildir"
    echo "$user:{PLAIN}mailtest-pw:$uid:$gid::$home::" > "$run/passwd"
    openssl req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 \
        -keyout "$run/mail-key.pem" -out "$run/mail-cert.pem" 2>/dev/null
    chmod 644 "$run/mail-key.pem"
    cat > "$run/dovecot.conf" <<CONF
base_dir = $run/dv
state_dir = $run/dv-state
log_path = $run/dovecot.log
protocols = imap pop3
listen = 127.0.0.1
ssl = yes
ssl_cert = <$run/mail-cert.pem
ssl_key = <$run/mail-key.pem
ssl_dh = </usr/share/dovecot/dh.pem
disable_plaintext_auth = no
auth_mechanisms = plain login apop cram-md5
auth_failure_delay = 0
mail_location = maildir:~/Maildir
first_valid_uid = 1
pop3_uidl_format = %08Xu%08Xv
mailbox_idle_check_interval = 1 secs
mail_plugins = quota
protocol imap {
  mail_plugins = quota imap_quota
}
plugin {
  quota = maildir:User quota
  quota_rule = *:storage=100M
}
passdb {
  driver = passwd-file
  args = scheme=PLAIN username_format=%u $run/passwd
}
userdb {
  driver = passwd-file
  args = username_format=%u $run/passwd
}
namespace inbox {
  inbox = yes
  separator = /
}
service anvil {
  unix_listener anvil-auth-penalty {
    mode = 0
  }
}
service imap-login {
  inet_listener imap {
    port = 2143
  }
  inet_listener imaps {
    address = 127.0.0.1
    port = 2993
  }
}
service pop3-login {
  inet_listener pop3 {
    port = 2110
  }
  inet_listener pop3s {
    address = 127.0.0.1
    port = 2995
  }
}
CONF
    /usr/sbin/dovecot -c "$run/dovecot.conf"
    setpriv --reuid="$uid" --regid="$gid" --init-groups /usr/bin/python3 "$PWD/smtpd.py" "$home/Maildir" \
        "$run/mail-cert.pem" "$run/mail-key.pem" >"$run/smtpd.log" 2>&1 &
    echo $! > "$run/smtpd.pid"
    for port in 2525 2587 2465 2110 2143 2995 2993; do
        for _ in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && continue 2; sleep 0.2; done
        echo "mail server on port $port did not start" >&2; exit 1
    done
    ;;
stop)
    stop
    ;;
esac
