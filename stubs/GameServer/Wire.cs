// Stands in for the game's login and game servers: the message format on the wire.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace GameServer
{
    // A message is int32 total length (header included), int16 type, then the body; little-endian.
    // A string is an int16 byte count then UTF-8 bytes.
    internal static class Wire
    {
        public const int HeaderSize = 6;
        public const int MaxMessage = 1 << 20;

        public static byte[] Empty(int type)
        {
            return new PacketWriter().ToMessage(type);
        }

        // The total length in a header, or -1 when fewer than 4 bytes are there.
        public static int LengthAt(byte[] data, int start, int count)
        {
            return count - start < 4 ? -1 : BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(start, 4));
        }
    }

    internal sealed class PacketWriter
    {
        private readonly MemoryStream body = new MemoryStream();
        private readonly BinaryWriter w;

        public PacketWriter()
        {
            w = new BinaryWriter(body, Encoding.UTF8, true); // BinaryWriter is always little-endian
        }

        public PacketWriter Byte(int v) { w.Write((byte)v); return this; }
        public PacketWriter Short(int v) { w.Write((short)v); return this; }
        public PacketWriter Int(int v) { w.Write(v); return this; }
        public PacketWriter Long(long v) { w.Write(v); return this; }
        public PacketWriter Float(float v) { w.Write(v); return this; }

        public PacketWriter Str(string s)
        {
            byte[] b = Encoding.UTF8.GetBytes(s ?? "");
            w.Write((short)b.Length);
            w.Write(b);
            return this;
        }

        public byte[] ToMessage(int type)
        {
            w.Flush();
            byte[] b = body.ToArray();
            byte[] m = new byte[Wire.HeaderSize + b.Length];
            BinaryPrimitives.WriteInt32LittleEndian(m.AsSpan(0, 4), m.Length);
            BinaryPrimitives.WriteInt16LittleEndian(m.AsSpan(4, 2), (short)type);
            b.CopyTo(m, Wire.HeaderSize);
            return m;
        }
    }

    // Reads one whole message; throws FormatException when the body is shorter than the reads.
    internal sealed class PacketReader
    {
        private readonly byte[] data;
        private int pos;

        public readonly short Type;

        public PacketReader(byte[] message)
        {
            data = message;
            Type = BinaryPrimitives.ReadInt16LittleEndian(message.AsSpan(4, 2));
            pos = Wire.HeaderSize;
        }

        private ReadOnlySpan<byte> Take(int n)
        {
            if (n < 0 || pos + n > data.Length) throw new FormatException("message body too short");
            ReadOnlySpan<byte> s = data.AsSpan(pos, n);
            pos += n;
            return s;
        }

        public int BodyLength { get { return data.Length - Wire.HeaderSize; } }

        public byte Byte() { return Take(1)[0]; }
        public short Short() { return BinaryPrimitives.ReadInt16LittleEndian(Take(2)); }
        public int Int() { return BinaryPrimitives.ReadInt32LittleEndian(Take(4)); }
        public long Long() { return BinaryPrimitives.ReadInt64LittleEndian(Take(8)); }
        public float Float() { return BinaryPrimitives.ReadSingleLittleEndian(Take(4)); }
        public string Str() { return Encoding.UTF8.GetString(Take(Short())); }
    }
}
