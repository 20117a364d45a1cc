#!/usr/bin/env python3
"""Stand-in for the digital refractometer and its serial line.

It opens a pseudo-terminal, links FOLDER/COMn to it (Mono's SerialPort opens PortName "COMn" as
that path) and answers the program's protocol frames as the device would: 0xAA, command,
payload length (ushort, little-endian), payload, checksum (low byte of the sum from the command
to the end of the payload). Its serial number, automatic measurement count and ten scale slots
are kept in a JSON data file, so a written scale reads back, also after a restart. A measurement
is computed from the sample's refractive index and temperature, given at the start and changed
while it runs by writing "INDEX TEMPERATURE" into FOLDER/COMn.sample.
"""
import argparse
import json
import os
import pty
import struct
import tty

MEASURE, CALIBRATE, READ_INFO, READ_SCALE, WRITE_SCALE, SET_PARAMETER = 1, 2, 3, 4, 5, 6
SCALE_SIZE = 425
RI_RANGE = (1.30000, 1.70000)
TEMP_RANGE = (0.0, 100.0)
WATER = [(0, 1.33395), (10, 1.33369), (15, 1.33339), (20, 1.33299), (25, 1.33250),
         (30, 1.33194), (35, 1.33131), (40, 1.33061)]


def water_at(t):
    i = 0
    while i < len(WATER) - 2 and t > WATER[i + 1][0]:
        i += 1
    (t0, n0), (t1, n1) = WATER[i], WATER[i + 1]
    return n0 + (t - t0) * (n1 - n0) / (t1 - t0)


def frame(cmd, payload):
    body = bytes([cmd]) + struct.pack('<H', len(payload)) + payload
    return b'\xaa' + body + bytes([sum(body) & 0xFF])


class Device:
    def __init__(self, args):
        self.args = args
        self.sample_file = os.path.join(args.folder, args.port + '.sample')
        self.state = {'serial': args.serial, 'count': 3, 'slots': [None] * 10}
        if os.path.exists(args.data):
            with open(args.data) as f:
                self.state = json.load(f)

    def save(self):
        with open(self.args.data, 'w') as f:
            json.dump(self.state, f, indent=1)

    def sample(self):
        ri, temp = self.args.ri, self.args.temp
        if os.path.exists(self.sample_file):
            with open(self.sample_file) as f:
                ri, temp = (float(v) for v in f.read().split()[:2])
        return ri, temp

    def measure(self):
        ri, temp = self.sample()
        t_alarm = 1 if temp > TEMP_RANGE[1] else 2 if temp < TEMP_RANGE[0] else 0
        ri_alarm = 1 if ri > RI_RANGE[1] else 2 if ri < RI_RANGE[0] else 0
        if t_alarm and not ri_alarm:
            ri_alarm = 3  # the index cannot be trusted at that temperature
        return struct.pack('<iBhBBBB', round(ri * 100000), 5, round(temp * 10), 0, ri_alarm, t_alarm, 0)

    def info(self):
        names = []
        for hexdata in self.state['slots']:
            names.append(bytes.fromhex(hexdata)[1:17] if hexdata else bytes(16))
        valid = sum(1 for s in self.state['slots'] if s)
        return struct.pack('<16shB', self.state['serial'].encode('ascii'), self.state['count'], valid) + b''.join(names)

    def answer(self, cmd, payload):
        if cmd == MEASURE:
            return self.measure()
        if cmd == CALIBRATE:
            ri, temp = self.sample()
            return b'000' if abs(ri - water_at(temp)) <= 0.0002 else b'002'
        if cmd == READ_INFO:
            return self.info()
        if cmd == READ_SCALE and len(payload) == 1 and payload[0] < 10:
            hexdata = self.state['slots'][payload[0]]
            return bytes.fromhex(hexdata) if hexdata else bytes(SCALE_SIZE)
        if cmd == WRITE_SCALE and len(payload) == SCALE_SIZE + 1 and payload[0] < 10:
            self.state['slots'][payload[0]] = payload[1:].hex() if payload[2] else None
            self.save()
            return b'000'
        if cmd == SET_PARAMETER and len(payload) == 2:
            self.state['count'] = struct.unpack('<h', payload)[0]
            self.save()
            return b'000'
        return None


def main():
    p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    p.add_argument('--folder', default='.', help='where the COMn link is made')
    p.add_argument('--port', default='COM7')
    p.add_argument('--data', default='refractometer.json', help='serial number, count and slots')
    p.add_argument('--serial', default='SN20261214')
    p.add_argument('--ri', type=float, default=1.33299, help='sample refractive index')
    p.add_argument('--temp', type=float, default=20.0, help='sample temperature, deg C')
    args = p.parse_args()
    dev = Device(args)

    master, slave = pty.openpty()
    tty.setraw(slave)
    link = os.path.join(args.folder, args.port)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print('device on', link, flush=True)
    buf = b''
    try:
        while True:
            buf += os.read(master, 4096)
            while True:
                start = buf.find(b'\xaa')
                if start < 0:
                    buf = b''
                    break
                buf = buf[start:]
                if len(buf) < 5:
                    break
                length = struct.unpack('<H', buf[2:4])[0]
                if len(buf) < length + 5:
                    break
                body, check = buf[1:length + 4], buf[length + 4]
                buf = buf[length + 5:]
                if sum(body) & 0xFF != check:
                    continue
                reply = dev.answer(body[0], body[3:])
                if reply is not None:
                    os.write(master, frame(body[0], reply))
    finally:
        os.remove(link)


if __name__ == '__main__':
    main()
