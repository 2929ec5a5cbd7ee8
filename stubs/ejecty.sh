#!/bin/bash
# Start script standing in for starting Ejecty.exe on Windows: runs it under Mono with the
# stand-ins of stubs/ (libkernel32.so, libwinmm.so, libuser32.so, System.Management.dll,
# bin/explorer). Builds nothing: build the libraries first with `make -C stubs/win32` and
# `dotnet build stubs/System.Management`, and Ejecty.exe with the .NET SDK.
#
#   stubs/ejecty.sh [ejecty arguments]   runs Ejecty (exec mono --debug "$EJECTY_EXE" ...)
#   source stubs/ejecty.sh --env         only sets and exports the variables below (and seeds
#                                        the drives and the registry key), then returns;
#                                        sourcing never runs Ejecty
#
# Variables:
#   EJECTY_ROOT      repo root, found from this script's own path (set here)
#   EJECTY_DRIVES    folder of simulated drives (default $HOME/.ejecty/drives): one folder per
#                    drive letter ("D"); in it `label` = a disc with that volume label, `tray` =
#                    "open" or "closed". Seeded when missing: D with disc "EJECTY_DISC", E empty,
#                    both closed
#   EJECTY_EXE       program to run (default src/Ejecty/bin/Debug/net48/Ejecty.exe)
#   MONO_CONFIG      set to stubs/win32/build/mono.config, written at each start: a copy of
#                    /etc/mono/config that maps kernel32.dll to libkernel32.so
#   LD_LIBRARY_PATH  stubs/win32/build first, where Mono finds the stand-in libraries
#   MONO_PATH        stubs/System.Management/bin/Debug/net48 first, where Mono finds the WMI
#                    stand-in System.Management.dll before its own
#   PATH             stubs/bin first (explorer)
# Also creates HKCU\Software\Microsoft\Windows\CurrentVersion\Run in Mono's registry when
# missing (folders under $HOME/.mono/registry/CurrentUser, which Mono keeps in lower case).

EJECTY_ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
export EJECTY_ROOT
export EJECTY_DRIVES="${EJECTY_DRIVES:-$HOME/.ejecty/drives}"
export EJECTY_EXE="${EJECTY_EXE:-$EJECTY_ROOT/src/Ejecty/bin/Debug/net48/Ejecty.exe}"

if [ ! -d "$EJECTY_DRIVES" ]; then
	mkdir -p "$EJECTY_DRIVES/D" "$EJECTY_DRIVES/E"
	printf 'EJECTY_DISC\n' > "$EJECTY_DRIVES/D/label"
	printf 'closed' > "$EJECTY_DRIVES/D/tray"
	printf 'closed' > "$EJECTY_DRIVES/E/tray"
fi

EJECTY_BUILD="$EJECTY_ROOT/stubs/win32/build"
if [ ! -f "$EJECTY_BUILD/libkernel32.so" ]; then
	echo "ejecty.sh: stand-in libraries missing; run: make -C '$EJECTY_ROOT/stubs/win32'" >&2
fi
mkdir -p "$EJECTY_BUILD"
EJECTY_MAP='	<dllmap dll="i:kernel32.dll" target="libkernel32.so"/>'
if [ -f /etc/mono/config ]; then
	sed "s|</configuration>|$EJECTY_MAP\n</configuration>|" /etc/mono/config > "$EJECTY_BUILD/mono.config.$$"
else
	printf '<configuration>\n%s\n</configuration>\n' "$EJECTY_MAP" > "$EJECTY_BUILD/mono.config.$$"
fi
mv -f "$EJECTY_BUILD/mono.config.$$" "$EJECTY_BUILD/mono.config"
export MONO_CONFIG="$EJECTY_BUILD/mono.config"

case ":${LD_LIBRARY_PATH:-}:" in
	*":$EJECTY_BUILD:"*) ;;
	*) export LD_LIBRARY_PATH="$EJECTY_BUILD${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" ;;
esac
EJECTY_WMI="$EJECTY_ROOT/stubs/System.Management/bin/Debug/net48"
if [ ! -f "$EJECTY_WMI/System.Management.dll" ]; then
	echo "ejecty.sh: WMI stand-in missing; run: dotnet build '$EJECTY_ROOT/stubs/System.Management'" >&2
fi
case ":${MONO_PATH:-}:" in
	*":$EJECTY_WMI:"*) ;;
	*) export MONO_PATH="$EJECTY_WMI${MONO_PATH:+:$MONO_PATH}" ;;
esac
case ":$PATH:" in
	*":$EJECTY_ROOT/stubs/bin:"*) ;;
	*) export PATH="$EJECTY_ROOT/stubs/bin:$PATH" ;;
esac

mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
unset EJECTY_BUILD EJECTY_MAP EJECTY_WMI

if [ "${BASH_SOURCE[0]}" != "$0" ]; then
	return 0
fi
exec mono --debug "$EJECTY_EXE" "$@"
