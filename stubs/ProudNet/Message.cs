// Working replacement for the networking library's client/server: the message buffer and the
// marshaler for primitive types (little-endian; strings as int32 UTF-8 length, -1 for null).
using System;
using System.Buffers.Binary;
using System.Text;

namespace Nettention.Proud
{
	public class Message
	{
		byte[] data;
		int length;
		int readOffset;

		// Set when a Read ran out of bytes; PostCheckReadMessage reports it.
		internal bool readFailed;

		public Message()
		{
			data = new byte[64];
		}

		internal Message(byte[] source, int offset, int count)
		{
			data = new byte[Math.Max(count, 16)];
			Buffer.BlockCopy(source, offset, data, 0, count);
			length = count;
		}

		public int Length => length;

		public int ReadOffset
		{
			get => readOffset;
			set => readOffset = Math.Clamp(value, 0, length);
		}

		public void Write(RmiID id)
		{
			Marshaler.Write(this, (int)id);
		}

		public bool Read(out RmiID id)
		{
			bool ok = Marshaler.Read(this, out int value);
			id = (RmiID)value;
			return ok;
		}

		internal Span<byte> Reserve(int count)
		{
			if (length + count > data.Length)
				Array.Resize(ref data, Math.Max(data.Length * 2, length + count));
			Span<byte> span = data.AsSpan(length, count);
			length += count;
			return span;
		}

		internal void WriteRaw(ReadOnlySpan<byte> bytes)
		{
			bytes.CopyTo(Reserve(bytes.Length));
		}

		// Hands out the next count bytes, or fails and leaves the offset alone.
		internal bool Take(int count, out ReadOnlySpan<byte> bytes)
		{
			if (count < 0 || length - readOffset < count)
			{
				bytes = default;
				readFailed = true;
				return false;
			}
			bytes = data.AsSpan(readOffset, count);
			readOffset += count;
			return true;
		}

		internal ReadOnlySpan<byte> Bytes => data.AsSpan(0, length);

		internal Message Rest()
		{
			return new Message(data, readOffset, length - readOffset);
		}
	}

	public static class Marshaler
	{
		public static void Write(Message msg, int value) { BinaryPrimitives.WriteInt32LittleEndian(msg.Reserve(4), value); }
		public static void Write(Message msg, short value) { BinaryPrimitives.WriteInt16LittleEndian(msg.Reserve(2), value); }
		public static void Write(Message msg, long value) { BinaryPrimitives.WriteInt64LittleEndian(msg.Reserve(8), value); }
		public static void Write(Message msg, byte value) { msg.Reserve(1)[0] = value; }
		public static void Write(Message msg, bool value) { msg.Reserve(1)[0] = value ? (byte)1 : (byte)0; }
		public static void Write(Message msg, float value) { BinaryPrimitives.WriteSingleLittleEndian(msg.Reserve(4), value); }
		public static void Write(Message msg, Guid value) { value.TryWriteBytes(msg.Reserve(16)); }

		public static void Write(Message msg, string value)
		{
			if (value == null)
			{
				Write(msg, -1);
				return;
			}
			int count = Encoding.UTF8.GetByteCount(value);
			Write(msg, count);
			Encoding.UTF8.GetBytes(value, msg.Reserve(count));
		}

		public static bool Read(Message msg, out int value)
		{
			bool ok = msg.Take(4, out ReadOnlySpan<byte> b);
			value = ok ? BinaryPrimitives.ReadInt32LittleEndian(b) : 0;
			return ok;
		}

		public static bool Read(Message msg, out short value)
		{
			bool ok = msg.Take(2, out ReadOnlySpan<byte> b);
			value = ok ? BinaryPrimitives.ReadInt16LittleEndian(b) : (short)0;
			return ok;
		}

		public static bool Read(Message msg, out long value)
		{
			bool ok = msg.Take(8, out ReadOnlySpan<byte> b);
			value = ok ? BinaryPrimitives.ReadInt64LittleEndian(b) : 0;
			return ok;
		}

		public static bool Read(Message msg, out byte value)
		{
			bool ok = msg.Take(1, out ReadOnlySpan<byte> b);
			value = ok ? b[0] : (byte)0;
			return ok;
		}

		public static bool Read(Message msg, out bool value)
		{
			bool ok = msg.Take(1, out ReadOnlySpan<byte> b);
			value = ok && b[0] != 0;
			return ok;
		}

		public static bool Read(Message msg, out float value)
		{
			bool ok = msg.Take(4, out ReadOnlySpan<byte> b);
			value = ok ? BinaryPrimitives.ReadSingleLittleEndian(b) : 0f;
			return ok;
		}

		public static bool Read(Message msg, out Guid value)
		{
			bool ok = msg.Take(16, out ReadOnlySpan<byte> b);
			value = ok ? new Guid(b) : Guid.Empty;
			return ok;
		}

		public static bool Read(Message msg, out string value)
		{
			value = null;
			int start = msg.ReadOffset;
			if (!Read(msg, out int count))
				return false;
			if (count == -1)
				return true;
			if (count < -1 || !msg.Take(count, out ReadOnlySpan<byte> b))
			{
				msg.ReadOffset = start;
				msg.readFailed = true;
				return false;
			}
			value = Encoding.UTF8.GetString(b);
			return true;
		}
	}
}
