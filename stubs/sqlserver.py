# SQL Server stand-in: TDS in front of SQLite.
import socket, sqlite3, struct
db = sqlite3.connect(':memory:')
u = lambda s: str(s).encode('utf-16le')
H = struct.Struct('<H').pack
done = lambda status, n=0: struct.pack('<BHHQ', 0xFD, status, 0, n)
LOGIN = {0x12: b'\xff', 0x10: bytes.fromhex('AD0A0001740000040000000000') + done(0)}
def lote(p):
    try:
        c = db.execute(p[int.from_bytes(p[:4], 'little'):].decode('utf-16le'))
    except sqlite3.Error as e:
        t = struct.pack('<iBBH', 1, 1, 16, len(str(e))) + u(e) + bytes(6)
        return b'\xaa' + H(len(t)) + t + done(2)
    r, linhas = b'', c.fetchall()
    if c.description:
        r = b'\x81' + H(len(c.description)) + b''.join(bytes.fromhex('000000000100E7401F0904D00034') + bytes([len(d)]) + u(d) for d, *_ in c.description)
    for linha in linhas:
        r += b'\xd1' + b''.join(b'\xff\xff' if v is None else H(len(u(v))) + u(v) for v in linha)
    return r + done(16, max(c.rowcount, len(linhas)))
s = socket.create_server(('127.0.0.1', 1433))
while True:
    with s.accept()[0] as k, k.makefile('rb') as f:
        while h := f.read(8):
            p = f.read(int.from_bytes(h[2:4]) - 8)
            k.sendall(struct.pack('>BBHI', 4, 1, len(r := LOGIN.get(h[0]) or lote(p)) + 8, 0) + r)
