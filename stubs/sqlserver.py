# Stands in for Microsoft SQL Server: answers SqlClient in TDS on 127.0.0.1:1433 from a SQLite file.
import io, os, socketserver, sqlite3, struct, sys

COLLATION = b'\x09\x04\xd0\x00\x34'
name = lambda text: bytes([len(text)]) + text.encode('utf-16-le')
token = lambda kind, body: struct.pack('<BH', kind, len(body)) + body
done = lambda status, count: struct.pack('<BHHQ', 0xFD, status, 0, count)


def parameters(stream):
    number = lambda size: int.from_bytes(stream.read(size), 'little')
    values = []
    while size := stream.read(1):
        key, status, kind = stream.read(2 * size[0]).decode('utf-16-le'), stream.read(1), number(1)
        if kind == 0x26:  # INTN: max size, size, value
            value = int.from_bytes(stream.read(number(2) >> 8), 'little', signed=True)
        elif kind == 0xE7:  # NVARCHAR: max size, collation, value; nvarchar(max) in chunks
            if number(7) & 0xFFFF == 0xFFFF:
                value = None if number(8) == 2 ** 64 - 1 else b''.join(iter(lambda: stream.read(number(4)), b''))
            else:
                value = number(2)
                value = None if value == 0xFFFF else stream.read(value)
            value = value if value is None else value.decode('utf-16-le')
        values.append((key[1:], value))
    return values


def results(cursor):  # every column as a nullable NVARCHAR
    rows = cursor.fetchall()
    out = struct.pack('<BH', 0x81, len(cursor.description))
    out += b''.join(b'\0\0\0\0\1\0\xe7\x40\x1f' + COLLATION + name(column[0]) for column in cursor.description)
    for row in rows:
        out += b'\xd1'
        for value in row:
            text = str(value).encode('utf-16-le')
            out += b'\xff\xff' if value is None else struct.pack('<H', len(text)) + text
    return out + done(0x10, len(rows))


class Tds(socketserver.StreamRequestHandler):
    def handle(self):
        db, data = sqlite3.connect(sys.argv[1], isolation_level=None), b''
        while head := self.rfile.read(8):
            data += self.rfile.read(int.from_bytes(head[2:4], 'big') - 8)
            if head[1] & 1:  # end of message
                out, data = self.answer(db, head[0], data), b''
                for i in range(0, len(out), 4088):
                    part = out[i:i + 4088]
                    self.wfile.write(struct.pack('>BBH4x', 4, i + 4088 >= len(out), len(part) + 8) + part)

    def answer(self, db, kind, data):
        if kind == 0x12:  # PRELOGIN
            return b'\0\0\x0b\0\x06\x01\0\x11\0\x01\xff' + bytes(6) + b'\x02'
        if kind == 0x10:  # LOGIN7
            return token(0xAD, b'\x01\x74\0\0\x04' + name('sqlserver.py') + bytes(4)) + \
                token(0xE3, b'\x07\x05' + COLLATION + b'\0') + done(0, 0)
        data = data[int.from_bytes(data[:4], 'little'):]  # past ALL_HEADERS
        try:
            if kind == 0x03:  # RPC sp_executesql: proc id, options, parameters
                values = parameters(io.BytesIO(data[6:]))
                cursor = db.execute(values[0][1], dict(values[2:]))
            else:
                cursor = db.execute(data.decode('utf-16-le'))
            return results(cursor) if cursor.description else done(0x10, cursor.rowcount)
        except Exception as error:
            message = str(error)
            return token(0xAA, struct.pack('<iBBH', 50000, 1, 16, len(message)) + message.encode('utf-16-le') +
                         b'\0\0\1\0\0\0') + done(2, 0)  # server, procedure, line


if __name__ == '__main__':
    if not os.path.exists(sys.argv[1]):
        sqlite3.connect(sys.argv[1]).executescript(open(sys.argv[2]).read())
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer(('127.0.0.1', 1433), Tds).serve_forever()
