#!/bin/bash
# Installs what the project needs on a fresh Debian machine (run as root): Mono and WinForms to
# run it, the dotnet SDK's net48 build needs only NuGet, Xvfb and Mesa for the windows and the
# OpenGL panel, OpenCV and libqrencode for the stub library and QR codes, zbar to read codes back.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y \
    mono-runtime mono-devel libmono-system-windows-forms4.0-cil libmono-system-xml-linq4.0-cil libgdiplus \
    xvfb xauth x11-utils imagemagick libgl1-mesa-dri libglx-mesa0 libglu1-mesa libx11-6 \
    g++ pkg-config libopencv-dev libqrencode4 zbar-tools
