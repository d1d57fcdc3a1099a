#!/usr/bin/env python3
# Stand-in for the relay antenna tuner (a serial device, not here). It opens a pseudo terminal,
# links it at the path given on the command line, and prints every 'K' frame it receives with
# the relays that frame sets: bits 0-7 capacitors C1..C8, bits 8-15 coils L1..L8, bit 16 the
# capacitors on the TRX side (V1), bit 17 on the antenna side (H1). Runs until stopped.
import os, sys, tty

path = sys.argv[1] if len(sys.argv) > 1 else "tuner.pty"
master, slave = os.openpty()
tty.setraw(slave)
if os.path.lexists(path):
    os.remove(path)
os.symlink(os.ttyname(slave), path)
print("tuner stand-in on " + path, flush=True)

buf = b""
while True:
    buf += os.read(master, 64)
    while len(buf) >= 4:
        if buf[0] != ord("K"):
            buf = buf[1:]
            continue
        v = buf[1] | buf[2] << 8 | buf[3] << 16
        buf = buf[4:]
        caps = " ".join("C%d" % (i + 1) for i in range(8) if v >> i & 1)
        coils = " ".join("L%d" % (i + 1) for i in range(8) if v >> (i + 8) & 1)
        side = "ANT" if v & 0x20000 else "TRX" if v & 0x10000 else "none"
        print("K%04X  C: %s  L: %s  side: %s" % (v, caps or "-", coils or "-", side), flush=True)
