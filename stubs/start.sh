#!/usr/bin/env bash
# Start command: does the game installer's part, setting INSTALLPATH in Mono's registry to the
# stand-in game folder stubs/game, then starts the built tool with mono.
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$root/registry}" MONO_IOMAP=all
csharp -e "Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\\SOFTWARE\\Activision\\Star Trek: Bridge Commander\\V1.1\", \"INSTALLPATH\", \"$root/stubs/game\");"
exec mono "$root/src/bin/Debug/net48/GravityFX_Plugin_Tool.exe" "$@"
