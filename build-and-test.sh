#!/usr/bin/env bash
# Builds everything, runs the set-up step into a throw-away registry and runs all tests under Mono and Xvfb.
set -eu
cd "$(dirname "$0")"
dotnet build Alririo.sln -nologo -v q
scratch=$(mktemp -d)
trap 'rm -rf "$scratch"' EXIT
mkdir -p "$scratch/home" "$scratch/registry"
HOME="$scratch/home" MONO_REGISTRY_PATH="$scratch/registry" bash setup.sh
xvfb-run -a dotnet test Alririo.sln --no-build -nologo \
  -e MONO_IOMAP=all -e HOME="$scratch/home" -e MONO_REGISTRY_PATH="$scratch/registry" "$@"
