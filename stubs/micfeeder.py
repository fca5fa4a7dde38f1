#!/usr/bin/env python3
"""Stand-in for a microphone: feeds a sine tone into the FIFO that asound.conf's capture PCM reads.

Writes raw 16-bit stereo at 44100 Hz, 1024 frames every 23.2 ms, and reopens the FIFO whenever
the reader goes away (PortAudio opens and closes the device to list it before it records).
Usage: micfeeder.py fifo [frequency Hz, default 1000] [amplitude 0..1, default 0.5]
"""
import math, os, struct, sys, time

fifo = sys.argv[1]
freq = float(sys.argv[2]) if len(sys.argv) > 2 else 1000.0
ampl = float(sys.argv[3]) if len(sys.argv) > 3 else 0.5
RATE, FRAMES = 44100, 1024
if not os.path.exists(fifo):
    os.mkfifo(fifo)

n = 0
while True:
    with open(fifo, "wb", buffering=0) as out:
        start = time.monotonic()
        sent = 0
        try:
            while True:
                block = bytearray()
                for _ in range(FRAMES):
                    v = int(32767 * ampl * math.sin(2 * math.pi * freq * n / RATE))
                    block += struct.pack("<hh", v, v)
                    n += 1
                out.write(block)
                sent += FRAMES
                delay = start + sent / RATE - time.monotonic()
                if delay > 0:
                    time.sleep(delay)
        except (BrokenPipeError, OSError):
            pass
