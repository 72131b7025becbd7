#!/usr/bin/env bash
# Stand-in for the product's installer on this machine (see README.md). It lays out what the
# installer and the DSM's setup leave on a Windows server: an install folder named by the
# registry's InstallFolder value, the DSM's default round robin count, and, for the WMI
# stand-in of stubs/System.Management, a working copy of the sample repository of stubs/wmi.
# Usage: stubs/install.sh [FOLDER]   (default /tmp/perfectpath)
set -eu
dir=$(mkdir -p "${1:-/tmp/perfectpath}" && cd "${1:-/tmp/perfectpath}" && pwd)
mkdir -p "$dir/install" "$dir/wmi" "$dir/eventlog"
cp "$(dirname "$0")/wmi/"*.xml "$dir/wmi/"
csharp -e "
    Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\\SOFTWARE\\PerfectPath Software\\PerfectPath\", \"InstallFolder\", \"$dir/install\");
    Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\PerfectPathDSM\\DsmRoundRobin\", \"DsmRoundRobinCount\", 100, Microsoft.Win32.RegistryValueKind.DWord);"
echo "installed in $dir: export WMI_REPOSITORY=$dir/wmi"
