#!/usr/bin/env bash
# OpenSSH's sshd on 127.0.0.1:2222 for the SSH, SFTP, SCP and tunnel tests: its own host key and
# config, password, keyboard-interactive (through PAM, the sshd stack) and public-key login for
# "sectest" (the key pair is written to run/id_rsa for the tests), the sftp subsystem, TCP and X11
# forwarding (xauth), SECTEST_* environment variables, a banner (run/banner.txt) and, for user
# "nobody" only, one login attempt (the server then disconnects with a reason).
set -euo pipefail
cd "$(dirname "$0")"
run="$PWD/run"
case "${1:-}" in
start)
    if [ ! -x /usr/sbin/sshd ] || [ ! -x /usr/bin/xauth ]; then
        [ -e /tmp/.apt-updated ] || { apt-get update -qq && touch /tmp/.apt-updated; }
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq openssh-server xauth >/dev/null
    fi
    bash ./testuser
    mkdir -p "$run" /run/sshd
    [ -e "$run/host_ed25519" ] || ssh-keygen -q -t ed25519 -N '' -f "$run/host_ed25519"
    [ -e "$run/id_rsa" ] || ssh-keygen -q -t rsa -b 2048 -m PEM -N '' -C sectest-key -f "$run/id_rsa"
    cp "$run/id_rsa.pub" "$run/authorized_keys"
    chmod 644 "$run/authorized_keys"
    echo "sectest server banner" > "$run/banner.txt"
    cat > "$run/sshd_config" <<CONF
Port 2222
ListenAddress 127.0.0.1
HostKey $run/host_ed25519
PidFile $run/sshd.pid
AuthorizedKeysFile $run/authorized_keys
StrictModes no
PasswordAuthentication yes
KbdInteractiveAuthentication yes
PubkeyAuthentication yes
UsePAM yes
PrintMotd no
AllowTcpForwarding yes
PermitOpen any
X11Forwarding yes
AcceptEnv SECTEST_*
Banner $run/banner.txt
Subsystem sftp internal-sftp
Match User nobody
    MaxAuthTries 1
CONF
    /usr/sbin/sshd -f "$run/sshd_config"
    for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/2222) 2>/dev/null && exit 0; sleep 0.2; done
    echo "sshd did not start" >&2; exit 1
    ;;
stop)
    [ -e "$run/sshd.pid" ] && kill "$(cat "$run/sshd.pid")" 2>/dev/null || true
    ;;
esac
