#!/usr/bin/env bash
# Starts the cloud tool with what it needs: the MQTT broker (mosquitto, if not running), the IoT
# platform stand-in on 127.0.0.1:8080 with a known access key, then the tool itself under Mono.
set -e
cd "$(dirname "$0")"
dotnet build 001_JaldeDor/src/JaldeDor.csproj -v q -nologo
dotnet build stubs/IotPlatform/IotPlatform.csproj -v q -nologo
(exec 3<>/dev/tcp/127.0.0.1/1883) 2>/dev/null || mosquitto -d -p 1883
export MONO_IOMAP=all TZ=Asia/Shanghai MONO_WINFORMS_XIM_STYLE=disabled
mono stubs/IotPlatform/bin/Debug/net48/IotPlatform.exe 127.0.0.1:8080 "${KEY_ID:-demo-key-id}" "${KEY_SECRET:-demo-key-secret}" 127.0.0.1:1883 &
platform=$!
trap 'kill $platform' EXIT
cd 001_JaldeDor/src/bin/Debug/net48
mono JaldeDor.exe
