#!/usr/bin/env bash
# vsftpd on 127.0.0.1:2121 (passive ports 30000-30050) for the FTP tests, with the local test user
# "sectest" (password "sectest-pw").
set -euo pipefail
cd "$(dirname "$0")"
run="$PWD/run"
case "${1:-}" in
start)
    if ! command -v vsftpd >/dev/null && [ ! -x /usr/sbin/vsftpd ]; then
        [ -e /tmp/.apt-updated ] || { apt-get update -qq && touch /tmp/.apt-updated; }
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq vsftpd >/dev/null
    fi
    bash ./testuser
    mkdir -p "$run" /var/run/vsftpd/empty
    cat > "$run/vsftpd.conf" <<CONF
listen=YES
listen_ipv6=NO
listen_address=127.0.0.1
listen_port=2121
background=YES
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
pasv_enable=YES
pasv_min_port=30000
pasv_max_port=30050
pasv_address=127.0.0.1
seccomp_sandbox=NO
secure_chroot_dir=/var/run/vsftpd/empty
pam_service_name=vsftpd
xferlog_enable=NO
CONF
    /usr/sbin/vsftpd "$run/vsftpd.conf"
    for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null && exit 0; sleep 0.2; done
    echo "vsftpd did not start" >&2; exit 1
    ;;
stop)
    pkill -f "vsftpd $run/vsftpd.conf" || true
    ;;
esac
