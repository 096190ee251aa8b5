#!/bin/bash
# Starts DJ Requester on $DISPLAY, or under Xvfb where there is none.
source "$(dirname "$0")/setup.sh"
dotnet build "$root/src/DJ_Required_Setup.csproj" -c Release -nologo -v q
cd "$root/src/bin/Release/net48"
if [ -n "$DISPLAY" ]; then
    exec mono DJ_Required_Setup.exe
fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" sh -c 'openbox & exec mono DJ_Required_Setup.exe'
