#!/bin/sh
# Stand-in for the reader device: builds the stand-in reader driver (reader.c), writes a reader
# file for it and starts Debian's pcscd with it in the background, then waits until PC/SC lists
# the reader. When pcscd already runs, it does nothing.
set -e
if pgrep -x pcscd > /dev/null; then
	exit 0
fi
here=$(cd "$(dirname "$0")" && pwd)
out=${TMPDIR:-/tmp}/stand-in-reader
mkdir -p "$out/reader.conf.d"
gcc -shared -fPIC -Wall -I/usr/include/PCSC -o "$out/libstandinreader.so" "$here/reader.c"
cat > "$out/reader.conf.d/stand-in-reader" << CONF
FRIENDLYNAME "Stand-in Reader"
DEVICENAME /dev/null
LIBPATH $out/libstandinreader.so
CHANNELID 1
CONF
pcscd -f -c "$out/reader.conf.d" > "$out/pcscd.log" 2>&1 &
python3 - << 'WAIT'
import ctypes, sys, time
pcsc = ctypes.CDLL("libpcsclite.so.1")
for attempt in range(100):
    context, size = ctypes.c_long(), ctypes.c_ulong()
    if pcsc.SCardEstablishContext(2, None, None, ctypes.byref(context)) == 0:
        listed = pcsc.SCardListReaders(context, None, None, ctypes.byref(size)) == 0
        pcsc.SCardReleaseContext(context)
        if listed:
            sys.exit(0)
    time.sleep(0.1)
sys.exit("PC/SC does not list the stand-in reader")
WAIT
