# Sourced by tools/start.sh and tools/test.sh: installs what the program needs, maps the
# program's host names to this machine, starts MariaDB on 127.0.0.1:3307 with src/schema.sql
# and the download site's stand-in (stubs/downloads.py) on 127.0.0.1:443.
set -e
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
run=/tmp/djrequester
export MONO_IOMAP=all PATH="$root/stubs:$PATH" DJ_DOWNLOADS=$run/site/djrequester
mkdir -p $run $DJ_DOWNLOADS

for tool in mono mcs xvfb-run xauth openbox mariadbd openssl python3 cert-sync; do
    command -v $tool >/dev/null || missing=$tool
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb xauth openbox mariadb-server ca-certificates-mono openssl python3 >/dev/null
fi
grep -q 'db.example downloads.example' /etc/hosts || echo '127.0.0.1 db.example downloads.example' >> /etc/hosts

if ! mariadb-admin -S $run/db.sock ping >/dev/null 2>&1; then
    rm -rf $run/db
    mariadb-install-db --user=root --datadir=$run/db --skip-test-db >/dev/null 2>&1
    setsid nohup mariadbd --user=root --datadir=$run/db --port=3307 --bind-address=127.0.0.1 --socket=$run/db.sock >$run/db.log 2>&1 &
    for i in $(seq 60); do mariadb-admin -S $run/db.sock ping >/dev/null 2>&1 && break; sleep 1; done
    mariadb -S $run/db.sock < "$root/src/schema.sql"
fi

if [ ! -f $run/site.crt ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=DJ Requester test CA" -keyout $run/ca.key -out $run/ca.crt 2>/dev/null
    openssl req -newkey rsa:2048 -nodes -subj "/CN=downloads.example" -keyout $run/site.key -out $run/site.csr 2>/dev/null
    echo 'subjectAltName=DNS:downloads.example' > $run/site.ext
    openssl x509 -req -in $run/site.csr -CA $run/ca.crt -CAkey $run/ca.key -CAcreateserial -days 3650 -extfile $run/site.ext -out $run/site.crt 2>/dev/null
    cp $run/ca.crt /usr/local/share/ca-certificates/djrequester-ca.crt
    update-ca-certificates >/dev/null 2>&1
    cert-sync /etc/ssl/certs/ca-certificates.crt >/dev/null
fi
mcs -out:$DJ_DOWNLOADS/setup.exe "$root/stubs/Installer.cs" >/dev/null
cp $DJ_DOWNLOADS/setup.exe $DJ_DOWNLOADS/sambc-up.exe
sed -n 's:.*<Version>\(.*\)</Version>.*:\1:p' "$root/src/DJ_Required_Setup.csproj" | tr -d '\n' > $DJ_DOWNLOADS/update.php
if ! (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null; then
    setsid nohup python3 "$root/stubs/downloads.py" $run/site $run/site.crt $run/site.key >$run/site.log 2>&1 &
    sleep 1
fi
