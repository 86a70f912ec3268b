// Stand-in for SQL Server (none can be had here): packet framing and little-endian readers/writers for
// just the TDS 7.4 that Mono's SqlClient sends for this program.
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    sealed class TdsMessage { public byte Type, Status; public byte[] Data; }

    sealed class TdsReader
    {
        readonly byte[] b; public int Pos;
        public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
        public bool End => Pos >= b.Length;
        public byte Byte() => b[Pos++];
        public byte Peek() => b[Pos];
        public ushort UShort() { Pos += 2; return BitConverter.ToUInt16(b, Pos - 2); }
        public int Int() { Pos += 4; return BitConverter.ToInt32(b, Pos - 4); }
        public uint UInt() { Pos += 4; return BitConverter.ToUInt32(b, Pos - 4); }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string UStr(int chars) { Pos += chars * 2; return Encoding.Unicode.GetString(b, Pos - chars * 2, chars * 2); }
        public string BVarChar() => UStr(Byte());
        public string UStrAt(int offset, int chars) => Encoding.Unicode.GetString(b, offset, chars * 2);
        /// <summary>
        /// Skips the ALL_HEADERS block without reading it, unlike SQL Server, which takes the
        /// transaction descriptor from it; a length under 4 or past the end leaves the position
        /// where it was.
        /// </summary>
        public void SkipAllHeaders() { if (b.Length - Pos >= 4) { int n = BitConverter.ToInt32(b, Pos); if (n >= 4 && n <= b.Length - Pos) Pos += n; } }
    }

    sealed class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        public int Length => (int)ms.Length;
        public void Byte(int v) => ms.WriteByte((byte)v);
        public void UShort(int v) { Byte(v); Byte(v >> 8); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void Bytes(byte[] v) => ms.Write(v, 0, v.Length);
        public void UStr(string s) => Bytes(Encoding.Unicode.GetBytes(s ?? ""));
        public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); Byte(s.Length); UStr(s); }
        public void USVarChar(string s) { s ??= ""; UShort(s.Length); UStr(s); }
        public void PatchUShort(int at, int v) { var buf = ms.GetBuffer(); buf[at] = (byte)v; buf[at + 1] = (byte)(v >> 8); }
        public ushort UShortAt(int at) { var buf = ms.GetBuffer(); return (ushort)(buf[at] | buf[at + 1] << 8); }
        public byte[] ToArray() => ms.ToArray();

        // Splits the message into packets of the negotiated size (8-byte header, big-endian length and SPID).
        public void Send(Stream s, byte type, int packetSize, ushort spid)
        {
            byte[] data = ms.ToArray();
            int chunk = packetSize - 8, off = 0; byte id = 1;
            var pkt = new byte[packetSize];
            do
            {
                int n = Math.Min(chunk, data.Length - off);
                bool last = off + n >= data.Length;
                pkt[0] = type; pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
                pkt[4] = (byte)(spid >> 8); pkt[5] = (byte)spid; pkt[6] = id++; pkt[7] = 0;
                Buffer.BlockCopy(data, off, pkt, 8, n);
                s.Write(pkt, 0, n + 8);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }

        // Reads packets up to the one marked end of message; null when the client has gone.
        public static TdsMessage Read(Stream s)
        {
            var hdr = new byte[8]; var body = new MemoryStream(); TdsMessage m = null;
            while (true)
            {
                if (!Fill(s, hdr, 8)) return null;
                int len = hdr[2] << 8 | hdr[3];
                var part = new byte[Math.Max(0, len - 8)];
                if (!Fill(s, part, part.Length)) return null;
                m ??= new TdsMessage { Type = hdr[0], Status = hdr[1] };
                body.Write(part, 0, part.Length);
                if ((hdr[1] & 1) != 0) { m.Data = body.ToArray(); return m; }
            }
        }

        static bool Fill(Stream s, byte[] buf, int n)
        {
            for (int got = 0; got < n;)
            {
                int r = s.Read(buf, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }
    }
}
