#!/usr/bin/env sh
# Stand-in for the processor's registry key on Windows, which the About box reads (FormAbout.cs):
# HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0 with ProcessorNameString,
# Identifier and ~MHz, written from /proc/cpuinfo (and cpufreq) into Mono's registry.
# Mono keeps LocalMachine under $MONO_REGISTRY_PATH (default /etc/mono/registry): a folder per key,
# named in lowercase, with the key's values in values.xml.
#
#   cpu-registry.sh <folder>    writes <folder>/LocalMachine/.../centralprocessor/0/values.xml;
#                               the program then runs with MONO_REGISTRY_PATH=<folder>
set -eu
[ $# -eq 1 ] || { echo "usage: $0 <registry folder>" >&2; exit 2; }
key="$1/LocalMachine/hardware/description/system/centralprocessor/0"
field() { sed -n "s/^$1[[:space:]]*: *//p" /proc/cpuinfo | head -1; }
arch=$(uname -m)

name=$(field 'model name')
[ -n "$name" ] || name=$(field 'Hardware')
[ -n "$name" ] || name=$arch
if [ -n "$(field 'cpu family')" ]; then
  id="$arch Family $(field 'cpu family') Model $(field 'model') Stepping $(field 'stepping')"
elif [ -n "$(field 'CPU part')" ]; then
  id="ARMv8 (64-bit) Family 8 Model $(field 'CPU part' | sed 's/^0x//') Revision $(field 'CPU revision')"
else
  id=$arch
fi
mhz=$(field 'cpu MHz' | cut -d. -f1)
if [ -z "$mhz" ] && [ -r /sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq ]; then
  mhz=$(( $(cat /sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq) / 1000 ))
fi

xml() { printf '%s' "$1" | sed 's/&/\&amp;/g; s/</\&lt;/g; s/>/\&gt;/g'; }
mkdir -p "$key"
cat >"$key/values.xml" <<EOF
<values>
<value name="ProcessorNameString" type="string">$(xml "$name")</value>
<value name="Identifier" type="string">$(xml "$id")</value>
<value name="~MHz" type="int">${mhz:-0}</value>
</values>
EOF
