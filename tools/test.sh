#!/bin/bash
# Builds the program and its tests and runs them under Xvfb against MariaDB and the stand-ins.
source "$(dirname "$0")/setup.sh"
mariadb -S $run/db.sock -e "CREATE USER IF NOT EXISTS 'tests'@'%' IDENTIFIED BY 'tests'; GRANT ALL ON samrequest.* TO 'tests'@'%';"
dotnet build "$root/tests/DJ_Required_Setup.Tests.csproj" -c Release -nologo -v q
cd "$root/tests/bin/Release/net48"
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" sh -c 'openbox & mono DJ_Required_Setup.Tests.exe -noColor -parallel none "$@"' tests "$@" | tee $run/tests.log
status=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: [0-9]*, Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3/p' $run/tests.log |
    while read total failed skipped; do echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"; done
exit $status
