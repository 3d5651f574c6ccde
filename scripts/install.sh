#!/usr/bin/env bash
# Installe ce qu'une machine neuve n'a pas : Mono, Xvfb et sqlite3, depuis les paquets Debian.
set -euo pipefail
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v sqlite3 >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb sqlite3
fi
