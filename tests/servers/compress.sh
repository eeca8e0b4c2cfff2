#!/usr/bin/env bash
# Not a server: the Debian tools the compression and crypto tests use as independent readers and writers
# (gzip, bzip2, tar, unzip with zipinfo, openssl, 7zip). start installs any that are missing; stop has nothing to end.
set -euo pipefail
case "${1:-}" in
  start)
    missing=()
    for t in gzip bzip2 tar unzip openssl; do command -v "$t" >/dev/null || missing+=("$t"); done
    command -v 7zz >/dev/null || command -v 7z >/dev/null || missing+=(7zip)
    if [ ${#missing[@]} -gt 0 ]; then
      apt-get update -qq
      DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
    fi
    ;;
  stop) ;;
  *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
