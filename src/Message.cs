/*
 * Builds outgoing packets by appending fields and parses incoming ones by reading forward from
 * readPos. A typed message reserves a six-byte header whose length is patched in GetBytes, so
 * fields can be added freely until sending; the read cursor starts after the header.
 */
using System;
using System.IO;
using System.Text;

/// <summary>
/// One message of the wire format: int32 total length (header included), int16 type, then the
/// body; little-endian. A string is an int16 byte count and its UTF-8 bytes. A bare message has
/// no header, only a body.
/// </summary>
public class Message
{
	private const int HEADER_LENGTH = 6;

	private MemoryStream data = new MemoryStream();
	private int readPos = 0;
	private short type = 0;
	private bool hasHeader = false;
	private bool isUDP = false;

	public Message()
	{
	}

	public Message(short type) : this(type, false)
	{
	}

	public Message(short type, bool udp)
	{
		this.type = type;
		this.isUDP = udp;
		hasHeader = true;
		// Placeholder length, overwritten by GetBytes.
		PutInt(0);
		PutShort(type);
		readPos = HEADER_LENGTH;
	}

	//收到的完整数据包 包头在内
	public Message(byte[] received)
	{
		data.Write(received, 0, received.Length);
		hasHeader = true;
		// Bytes 4 and 5 hold the type; a packet shorter than six bytes throws here.
		type = BitConverter.ToInt16(received, 4);
		readPos = HEADER_LENGTH;
	}

	public short GetTypes()
	{
		return type;
	}

	//从头读取的副本
	public Message Clone()
	{
		Message msg = new Message();
		// GetBuffer can be longer than the data, so only Length bytes are copied.
		msg.data.Write(data.GetBuffer(), 0, (int)data.Length);
		msg.type = type;
		msg.hasHeader = hasHeader;
		msg.isUDP = isUDP;
		msg.readPos = hasHeader ? HEADER_LENGTH : 0;
		return msg;
	}

	public byte[] GetBytes()
	{
		byte[] bytes = data.ToArray();
		if (hasHeader)
		{
			// For a header plus the string "ab", 6 + 2 + 2 = 10 is written into bytes 0 to 3.
			BitConverter.GetBytes(bytes.Length).CopyTo(bytes, 0);
		}
		return bytes;
	}

	//发送到游戏服务器
	public void Send()
	{
		if (isUDP)
		{
			SendUDP();
			return;
		}
		MessageQueue.PutToSendQueue(GetBytes());
	}

	//发送到登录服务器
	public void SendUDP()
	{
		NetManager.socketManager.SendUDP(GetBytes());
	}

	private void Put(byte[] bytes)
	{
		// Seeks to the end so writes always append, whatever the stream position.
		data.Seek(0, SeekOrigin.End);
		data.Write(bytes, 0, bytes.Length);
	}

	private byte[] Get(int count)
	{
		// Checks against Length, not the larger internal buffer, so reading past the body throws
		// instead of returning stale bytes.
		if (readPos + count > data.Length)
		{
			throw new EndOfStreamException("message " + type + " is shorter than its reader");
		}
		byte[] bytes = new byte[count];
		Array.Copy(data.GetBuffer(), readPos, bytes, 0, count);
		readPos += count;
		return bytes;
	}

	public void PutByte(byte value) { Put(new byte[] { value }); }
	public void PutShort(short value) { Put(BitConverter.GetBytes(value)); }
	public void PutInt(int value) { Put(BitConverter.GetBytes(value)); }
	public void PutLong(long value) { Put(BitConverter.GetBytes(value)); }
	public void PutFloat(float value) { Put(BitConverter.GetBytes(value)); }

	public void PutString(string value)
	{
		// Null is written as an empty string, so it reads back as ""; the count is in UTF-8 bytes,
		// three for a character like 中.
		byte[] bytes = Encoding.UTF8.GetBytes(value == null ? string.Empty : value);
		PutShort((short)bytes.Length);
		Put(bytes);
	}

	public byte GetByte() { return Get(1)[0]; }
	public short GetShort() { return BitConverter.ToInt16(Get(2), 0); }
	public int GetInt() { return BitConverter.ToInt32(Get(4), 0); }
	public long GetLong() { return BitConverter.ToInt64(Get(8), 0); }
	public float GetFloat() { return BitConverter.ToSingle(Get(4), 0); }

	public string GetString()
	{
		int length = GetShort();
		return Encoding.UTF8.GetString(Get(length));
	}
}
