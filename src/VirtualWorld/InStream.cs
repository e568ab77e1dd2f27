using System;
using System.IO;
using System.Text;

namespace VirtualWorld
{
	/// <summary>
	/// The writer: data goes into the stream. Little-endian; byte 1, short and ushort 2, int 4,
	/// long 8 bytes; a string is a ushort byte count then its UTF-8 bytes.
	/// </summary>
	public class InStream
	{
		private MemoryStream ms = new MemoryStream();

		public InStream()
		{
		}

		public void WriteByte(byte v)
		{
			ms.WriteByte(v);
		}

		public void WriteShort(short v)
		{
			WriteBytes((ulong)v, 2);
		}

		public void WriteUShort(ushort v)
		{
			WriteBytes(v, 2);
		}

		public void WriteInt(int v)
		{
			WriteBytes((ulong)v, 4);
		}

		public void WriteLong(long v)
		{
			WriteBytes((ulong)v, 8);
		}

		/// <summary>
		/// A null string goes out as an empty one; a count above 65535 bytes does not fit.
		/// </summary>
		public void WriteString(string v)
		{
			byte[] b = Encoding.UTF8.GetBytes(v ?? string.Empty);
			if (b.Length > ushort.MaxValue)
				throw new ArgumentException("string longer than 65535 bytes");
			WriteUShort((ushort)b.Length);
			ms.Write(b, 0, b.Length);
		}

		/// <summary>
		/// The bytes written so far.
		/// </summary>
		public byte[] GetByteStream()
		{
			return ms.ToArray();
		}

		// 低字节在前
		private void WriteBytes(ulong v, int n)
		{
			for (int i = 0; i < n; i++)
				ms.WriteByte((byte)(v >> (8 * i)));
		}
	}
}
