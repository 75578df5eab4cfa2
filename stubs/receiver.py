#!/usr/bin/env python3
"""Stand-in for the receiver on the serial line: not part of the program.

Opens a pseudo-terminal in raw mode and links the path it is given (default COM1 in the working
directory, the form's PortName) to it. It reads the frames the form sends (FE FE, to, from,
command, data, FD; bytes outside a frame are skipped) and acts as the receiver at address 0x6C:
command 0x05 or 0x00 sets its frequency from five BCD bytes, lowest pair first, and answers with
a frequency report (command 0x00); command 0x06 sets its mode and answers with a mode report
(command 0x01). It prints one line per frame. Reports are written without blocking, and one that
does not fit is dropped, as a serial line loses what nobody reads.
"""
import os
import select
import sys
import tty

ADDRESS = 0x6C


def bcd_to_freq(data):
    return sum(((b >> 4) * 10 + (b & 0x0F)) * 100 ** i for i, b in enumerate(data))


def freq_to_bcd(freq):
    return bytes(((freq // 100 ** i % 100 // 10) << 4) | (freq // 100 ** i % 10) for i in range(5))


def answer(master, to, command, data):
    try:
        os.write(master, bytes([0xFE, 0xFE, to, ADDRESS, command]) + data + b"\xfd")
    except BlockingIOError:
        pass


def main():
    link = os.path.abspath(sys.argv[1] if len(sys.argv) > 1 else "COM1")
    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print("receiver at", link, flush=True)

    buffer = b""
    while True:
        select.select([master], [], [])
        buffer += os.read(master, 4096)
        while True:
            start = buffer.find(b"\xfe\xfe")
            end = buffer.find(b"\xfd", start)
            if start < 0 or end < 0:
                buffer = buffer[start:] if start >= 0 else buffer[-1:]
                break
            frame, buffer = buffer[start:end + 1], buffer[end + 1:]
            command, data = (frame[4], frame[5:-1]) if len(frame) > 5 else (None, b"")
            if command in (0x00, 0x05) and len(data) == 5:
                freq = bcd_to_freq(data)
                print(freq, "Hz", flush=True)
                answer(master, frame[3], 0x00, freq_to_bcd(freq))
            elif command == 0x06 and len(data) == 1:
                mode = data[0]
                print("mode", mode, flush=True)
                answer(master, frame[3], 0x01, bytes([mode]))
            else:
                print("frame", frame.hex(" "), flush=True)


if __name__ == "__main__":
    main()
