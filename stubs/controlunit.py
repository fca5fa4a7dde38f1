#!/usr/bin/env python3
"""Stand-in for the vibration control unit on a serial line.

Opens a pseudo-terminal, links it as a serial port (default /dev/ttyUSB0) and speaks the unit's
side of what SerialConnector and Sequence send, printing each thing it decodes on a line:
  'A'                 -> answers "DalbeTor"                      ("ident")
  97..111, 112        -> speed 1..15, speed 0                    ("speed 5")
  170/171/172 h s.. 0 -> write into slot 1/2/3: header h, segments, 0
                         ("slot 2: duration 3, segments 5/2 15/1")
  anything else .. \n -> a line written by Connector.Write        ("line: test 1")
Usage: controlunit.py [link]
"""
import os, signal, sys, tty

link = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB0"
signal.signal(signal.SIGTERM, lambda *args: sys.exit(0))
master, slave = os.openpty()
tty.setraw(slave)
if os.path.lexists(link):
    os.unlink(link)
os.symlink(os.ttyname(slave), link)
print("listening on " + link, flush=True)

state, slot, header, data = "idle", 0, None, []
try:
    while True:
        for b in os.read(master, 256):
            if state == "idle":
                if b == ord("A"):
                    os.write(master, b"DalbeTor")
                    print("ident", flush=True)
                    continue
                if 97 <= b <= 112:
                    print("speed %d" % (b - 96 if b < 112 else 0), flush=True)
                    continue
                if 170 <= b <= 172:
                    state, slot, header, data = "slot", b - 169, None, []
                    continue
                state, data = "line", []
            if state == "line":
                if b == 10:
                    print("line: " + bytes(data).decode("latin-1"), flush=True)
                    state = "idle"
                else:
                    data.append(b)
            elif header is None:
                header = b
            elif b != 0:
                data.append(b)
            else:
                print("slot %d: duration %d, segments %s" % (slot, header >> 4,
                      " ".join("%d/%d" % (s >> 4, s & 15) for s in data)), flush=True)
                state = "idle"
finally:
    if os.path.islink(link):
        os.unlink(link)
