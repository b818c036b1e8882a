#!/usr/bin/env bash
# The set-up step (what the product's installer would do), run after the build: registers the
# eSettings plug-in and the program folder in the registry Mono keeps (HKLM lives in
# /etc/mono/registry, or in MONO_REGISTRY_PATH). It never writes the vendor flag Alririo. BaseFolder ends in
# "/": the programs add "\name" to it, and Mono takes a program's folder from the last "/".
# Usage: bash setup.sh [output folder, default out]
set -eu
cd "$(dirname "$0")"
base=$(cd "${1:-out}" && pwd)
csharp -e "
var lm = Microsoft.Win32.Registry.LocalMachine;
var plugin = lm.CreateSubKey(@\"Software\Alririo\Empowering Technology 2.5\Framework\Plugins\eSettings\");
plugin.SetValue(\"AssemblyName\", \"Alririo.Empowering.eSettings.Plugin.dll\");
plugin.SetValue(\"Class\", \"Alririo.Empowering.eSettings.Plugin.eSettingsPlugin\");
plugin.SetValue(\"ID\", 8000);
plugin.Close();
var framework = lm.CreateSubKey(@\"Software\Alririo\Empowering Technology 2.0\Framework\");
framework.SetValue(\"BaseFolder\", \"$base/\");
framework.Close();
"
echo "Registered the eSettings plug-in and BaseFolder $base"
