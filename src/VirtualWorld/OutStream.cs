using System.Text;

namespace VirtualWorld
{
	/// <summary>
	/// The reader over a byte[], in the format InStream writes. Reading past the end throws
	/// (the array index is out of range).
	/// </summary>
	public class OutStream
	{
		private byte[] buf;
		private int pos;

		public OutStream(byte[] stream)
		{
			buf = stream;
			pos = 0;
		}

		public byte ReadByte()
		{
			return (byte)ReadBytes(1);
		}

		public short ReadShort()
		{
			return (short)ReadBytes(2);
		}

		public ushort ReadUShort()
		{
			return (ushort)ReadBytes(2);
		}

		public int ReadInt()
		{
			return (int)ReadBytes(4);
		}

		public long ReadLong()
		{
			return (long)ReadBytes(8);
		}

		public string ReadString()
		{
			int len = ReadUShort();
			string s = Encoding.UTF8.GetString(buf, pos, len);
			pos += len;
			return s;
		}

		// 低字节在前
		private ulong ReadBytes(int n)
		{
			ulong v = 0;
			for (int i = 0; i < n; i++)
				v |= (ulong)buf[pos + i] << (8 * i);
			pos += n;
			return v;
		}
	}
}
