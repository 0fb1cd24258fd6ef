#!/usr/bin/env python3
"""Stand-in for one force meter, a device that cannot be had here.

It plays one meter of a family (HADI, DSC or M4215) on a pseudo-terminal linked to a serial device
name such as /dev/ttyUSB0, and answers only its own family's commands, and only at its own baud
rate. Each line on standard input sets a new raw reading in mV/V; a tare zeroes the reading.
The port must be opened with stubs/ptyshim.so preloaded (see ptyshim.c).

    python3 stubs/meter.py HADI /dev/ttyUSB0 --serial 104857 --reading 0.5
"""
import argparse
import os
import select
import signal
import sys
import termios
import time
import tty

SPEEDS = {9600: termios.B9600, 19200: termios.B19200, 38400: termios.B38400,
          57600: termios.B57600, 115200: termios.B115200}
DSC_BAUD_CODES = {"3": 9600, "4": 19200, "5": 38400, "6": 57600, "7": 115200}


def fixed(text, width):
    """A reply of exactly width characters, the carriage return included."""
    return text.rjust(width - 1)[:width - 1] + "\r"


class Meter:
    def __init__(self, family, serial, baud, reading):
        self.family = family
        self.serial = serial
        self.baud = baud
        self.next_baud = baud
        self.raw = reading
        self.zero = 0.0
        code = [c for c, b in DSC_BAUD_CODES.items() if b == baud][0]
        self.settings = {"CE": "104", "DP": "2", "DPB": "0", "BAUD": code, "RATE": "10"}

    def answer(self, command):
        """The reply to one command (without its terminator), or None for no reply."""
        if self.family == "HADI":
            return self.hadi(command)
        if self.family == "DSC":
            return self.dsc(command[5:]) if command.startswith("!001:") else None
        return self.m4215(command[4:]) if command.startswith("@001") else None

    def hadi(self, command):
        word = command.split(" ")[0]
        if command == "RS":
            return "A>" + self.serial + "\r"
        if command == "GN":
            return " %.5f\r" % (self.raw - self.zero)
        if command == "CE":
            return "CE" + self.settings["CE"] + "\r"
        if command == "SZ":
            self.zero = self.raw
        elif command.startswith("CE"):
            self.settings["CE"] = command[2:]
        elif word == "BR":
            self.next_baud = int(command.split(" ")[1])
        elif command == "SR":
            self.baud = self.next_baud
            return None
        elif word not in ("FP", "DP", "CI", "ZR", "CS", "WP"):
            return "ERR\r"
        return "OK\r"

    def dsc(self, command):
        # The program reads a DSC reply as a fixed number of characters: 9 for a reading or an
        # acknowledgement, 12 for the serial words and the settings.
        if command == "SERH?":
            return fixed(str(int(self.serial) // 65536), 12)
        if command == "SERL?":
            return fixed(str(int(self.serial) % 65536), 12)
        if command == "SYS?":
            return fixed("%+.5f" % (self.raw - self.zero), 9)
        if command == "SRAW?":
            return fixed("%+.5f" % self.raw, 9)
        if command == "SZ?":
            return fixed("%+.5f" % self.zero, 12)
        if command.endswith("?") and command[:-1] in self.settings:
            return fixed(self.settings[command[:-1]], 12)
        if command == "RST":
            self.baud = self.next_baud
            return None
        name, _, value = command.partition("=")
        if name == "SZ":
            self.zero = float(value)
        elif name == "BAUD" and value in DSC_BAUD_CODES:
            self.next_baud = DSC_BAUD_CODES[value]
            self.settings[name] = value
        elif name in self.settings:
            self.settings[name] = value
        else:
            return None
        return fixed("OK", 9)

    def m4215(self, command):
        if command == "H":
            return "#S" + self.serial + " Load A V1.00 #\n"
        if command.startswith("V"):
            return "@001%+9.6fmV/V\n" % (self.raw - self.zero)
        if command.startswith("R"):
            self.zero = self.raw
            return "@001R OK\n"
        return None


def main():
    parser = argparse.ArgumentParser(description="Stand-in for one force meter on a pseudo-terminal.")
    parser.add_argument("family", choices=["HADI", "DSC", "M4215"])
    parser.add_argument("device", help="serial device name to link, e.g. /dev/ttyUSB0")
    parser.add_argument("--serial", default="104857")
    parser.add_argument("--baud", type=int, default=9600, choices=sorted(SPEEDS))
    parser.add_argument("--reading", type=float, default=0.0, help="raw reading in mV/V")
    args = parser.parse_args()
    meter = Meter(args.family, args.serial, args.baud, args.reading)

    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.device):
        os.remove(args.device)
    name = os.ttyname(slave)
    os.symlink(name, args.device)
    # Only the program under test holds the port open, so what it leaves unread is lost on close.
    os.close(slave)
    print("ready", args.family, args.device, flush=True)

    signal.signal(signal.SIGTERM, lambda number, frame: sys.exit(0))
    inputs = [master, sys.stdin]
    pending = b""
    closed = True
    try:
        while True:
            for source in select.select(inputs, [], [], 1.0)[0]:
                if source is sys.stdin:
                    line = sys.stdin.readline()
                    if not line:
                        inputs.remove(sys.stdin)
                    elif line.strip():
                        meter.raw = float(line)
                    continue
                try:
                    pending += os.read(master, 1024)
                    closed = False
                except OSError:
                    # No one has the port open: as on a real line, what it left unread is lost.
                    if not closed:
                        line = os.open(name, os.O_RDWR | os.O_NOCTTY)
                        termios.tcflush(line, termios.TCIFLUSH)
                        os.close(line)
                        closed = True
                    time.sleep(0.02)
                    continue
                while b"\r" in pending:
                    command, pending = pending.split(b"\r", 1)
                    command = command.decode("ascii", "replace").strip()
                    speed = termios.tcgetattr(master)[5]
                    reply = meter.answer(command) if command and speed == SPEEDS[meter.baud] else None
                    if reply:
                        os.write(master, reply.encode("ascii"))
    except KeyboardInterrupt:
        pass
    finally:
        if os.path.islink(args.device):
            os.remove(args.device)


if __name__ == "__main__":
    main()
