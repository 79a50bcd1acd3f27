#!/usr/bin/python3
# Decoder stand-in: a plain stand-in for the sound decoder on its USB serial port, so that the
# program's own serial code (the drive-search timer, CommunicateWithRP2040, LoadDecoderSoundData,
# the CV programming dialog) has something to talk to where no decoder is attached.
#
# It opens a pseudo-terminal, links the terminal's end at the path given by --link, prints the
# environment settings that the WMI stand-in (stubs/wmi) reads to list that port as the decoder's
# USB serial port, and then answers each line the program sends ("\r\n" ended); every reply is
# written at once (with --burst MS, the reply to who() in two parts MS ms apart) and ends with
# the line FIN:
#     who()          PID,<--pid>  FVER,<--fver>
#     getsndinf()    DATATITLE,<--title>  DATAVER,<--ver>  DATADESCRIPTION,<--description>
#     getcv(N)       CV<N>,<value of CV N>        (N 1..256, a table of 256 CVs, 0 at start)
#     setcv(N,V)     CV<N>,V after storing V      (V 0..255)
#     anything else  ERR,<the line>
# Mono's SerialPort opens the link only with the preloaded library built from ptyioctl.c.
import argparse
import os
import pty
import re
import shlex
import signal
import sys
import termios
import time
import tty

parser = argparse.ArgumentParser(description="Decoder stand-in on a pseudo-terminal.")
parser.add_argument("--link", default="/tmp/oblario-decoder", help="path of the link to the terminal")
parser.add_argument("--pnp", default="USB\\VID_2E8A&PID_1005\\0", help="PNP device ID the WMI stand-in lists")
parser.add_argument("--pid", default="101", help="decoder id for who(): 101, 201, 211 or 901")
parser.add_argument("--fver", default="1.0.0", help="firmware version for who()")
parser.add_argument("--title", default="", help="DATATITLE for getsndinf()")
parser.add_argument("--ver", default="", help="DATAVER for getsndinf()")
parser.add_argument("--description", default="", help="DATADESCRIPTION for getsndinf()")
parser.add_argument("--burst", type=int, default=0, metavar="MS", help="write the rest of the reply to who() MS ms after its first line")
parser.add_argument("--cv", action="append", default=[], metavar="N=V", help="CV N holds V at start")
args = parser.parse_args()

cvs = [0] * 257
for item in args.cv:
    number, value = item.split("=")
    cvs[int(number)] = int(value)


def answer(line):
    if line == "who()":
        return ["PID," + args.pid, "FVER," + args.fver]
    if line == "getsndinf()":
        return ["DATATITLE," + args.title, "DATAVER," + args.ver, "DATADESCRIPTION," + args.description]
    m = re.fullmatch(r"getcv\((\d+)\)", line)
    if m and 1 <= int(m.group(1)) <= 256:
        return ["CV" + m.group(1) + "," + str(cvs[int(m.group(1))])]
    m = re.fullmatch(r"setcv\((\d+),(\d+)\)", line)
    if m and 1 <= int(m.group(1)) <= 256 and int(m.group(2)) <= 255:
        cvs[int(m.group(1))] = int(m.group(2))
        return ["CV" + m.group(1) + "," + m.group(2)]
    return ["ERR," + line]


master, slave = pty.openpty()
tty.setraw(slave)
if os.path.islink(args.link):
    os.remove(args.link)
os.symlink(os.ttyname(slave), args.link)
signal.signal(signal.SIGTERM, lambda signum, frame: sys.exit(0))

print("export OBLARIO_DECODER_PORT=" + shlex.quote(args.link))
print("export OBLARIO_DECODER_PNP=" + shlex.quote(args.pnp), flush=True)

try:
    pending = b""
    while True:
        pending += os.read(master, 4096)
        while b"\n" in pending:
            raw, pending = pending.split(b"\n", 1)
            line = raw.decode("utf-8", "replace").strip()
            if line == "":
                continue
            reply = answer(line) + ["FIN"]
            print(line + " -> " + " | ".join(reply), file=sys.stderr, flush=True)
            # A reply the program never read (it closed the port first) is dropped, so that it
            # cannot be taken for the answer to this line.
            termios.tcflush(slave, termios.TCIFLUSH)
            if args.burst and line == "who()":
                os.write(master, (reply.pop(0) + "\r\n").encode("utf-8"))
                time.sleep(args.burst / 1000)
            os.write(master, ("\r\n".join(reply) + "\r\n").encode("utf-8"))
except KeyboardInterrupt:
    pass
finally:
    os.remove(args.link)
