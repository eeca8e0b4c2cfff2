#!/usr/bin/env bash
# vsftpd for the FTP tests, with the local test user "sectest" (password "sectest-pw"):
# - 127.0.0.1:2121 (passive ports 30000-30050): plain FTP, or explicit TLS (AUTH TLS/SSL) with the
#   certificate run/ftp-server.crt (CN localhost); ASCII transfers convert line ends on the server.
# - 127.0.0.1:2122 (passive ports 30051-30060): TLS only, and only for a client that presents the
#   certificate run/ftp-client.crt (its key and a PKCS#12 copy, password "client-pw", beside it).
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p run
run="$(cd run && pwd -P)"
case "${1:-}" in
start)
    if [ ! -x /usr/sbin/vsftpd ] || ! command -v openssl >/dev/null; then
        [ -e /tmp/.apt-updated ] || { apt-get update -qq && touch /tmp/.apt-updated; }
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq vsftpd openssl >/dev/null
    fi
    bash ./testuser
    mkdir -p /var/run/vsftpd/empty
    if [ ! -e "$run/ftp-client.pfx" ]; then
        openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost \
            -addext subjectAltName=DNS:localhost,IP:127.0.0.1 \
            -keyout "$run/ftp-server.key" -out "$run/ftp-server.crt" 2>/dev/null
        openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=ftp-test-client \
            -keyout "$run/ftp-client.key" -out "$run/ftp-client.crt" 2>/dev/null
        openssl pkcs12 -export -passout pass:client-pw -inkey "$run/ftp-client.key" \
            -in "$run/ftp-client.crt" -out "$run/ftp-client.pfx"
    fi
    common="listen=YES
listen_ipv6=NO
listen_address=127.0.0.1
background=YES
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
pasv_enable=YES
pasv_address=127.0.0.1
seccomp_sandbox=NO
secure_chroot_dir=/var/run/vsftpd/empty
pam_service_name=vsftpd
xferlog_enable=NO
ssl_enable=YES
ssl_ciphers=HIGH
require_ssl_reuse=NO
allow_anon_ssl=NO
rsa_cert_file=$run/ftp-server.crt
rsa_private_key_file=$run/ftp-server.key"
    cat > "$run/vsftpd.conf" <<CONF
$common
listen_port=2121
pasv_min_port=30000
pasv_max_port=30050
force_local_logins_ssl=NO
force_local_data_ssl=NO
ssl_request_cert=NO
ascii_upload_enable=YES
ascii_download_enable=YES
CONF
    cat > "$run/vsftpd-cert.conf" <<CONF
$common
listen_port=2122
pasv_min_port=30051
pasv_max_port=30060
force_local_logins_ssl=YES
force_local_data_ssl=YES
ssl_request_cert=YES
require_cert=YES
validate_cert=YES
ca_certs_file=$run/ftp-client.crt
CONF
    /usr/sbin/vsftpd "$run/vsftpd.conf"
    /usr/sbin/vsftpd "$run/vsftpd-cert.conf"
    for port in 2121 2122; do
        for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && continue 2; sleep 0.2; done
        echo "vsftpd did not start on $port" >&2; exit 1
    done
    ;;
stop)
    pkill -f "vsftpd $run/vsftpd" || true
    ;;
esac
