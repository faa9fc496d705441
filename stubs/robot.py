#!/usr/bin/env python3
"""Stand-in robot: no robot is at hand, so this plays one on a pseudo-terminal.

It opens a pseudo-terminal, links its serial end to PORT_LINK (the server's Robot_serial_port) and
speaks the server's line protocol there: a request line "<command code>,<sub-parameter id>[,<id>]"
is answered with the same fields and ",<value>", the value taken from the values file. An EEPROM
parameter (request "3,1,<id>") that the file has no value for reads 0, as a blank EEPROM does; any
other request that the file has no value for gets no answer. Once a second it sends the file's
telemetry line, "T," and the readings.

Usage: python3 stubs/robot.py VALUES_FILE PORT_LINK
The values file holds one "<request>=<value>" a line, "T=<readings>" for the telemetry; # starts a
comment.
"""
import os
import pty
import sys
import threading
import time
import tty

values = {}
with open(sys.argv[1]) as values_file:
    for line in values_file:
        key, _, value = line.split("#")[0].partition("=")
        if value:
            values[key.strip()] = value.strip()

master, slave = pty.openpty()
tty.setraw(slave)
write_lock = threading.Lock()


def send(line):
    with write_lock:
        os.write(master, (line + "\n").encode())


def send_telemetry():
    while "T" in values:
        send("T," + values["T"])
        time.sleep(1)


threading.Thread(target=send_telemetry, daemon=True).start()
if os.path.lexists(sys.argv[2]):
    os.remove(sys.argv[2])
os.symlink(os.ttyname(slave), sys.argv[2])
received = b""
while True:
    received += os.read(master, 1024)
    while b"\n" in received:
        request, received = received.split(b"\n", 1)
        request = request.decode().strip()
        value = values.get(request, "0" if request.startswith("3,1,") else None)
        if value is not None:
            send(request + "," + value)
