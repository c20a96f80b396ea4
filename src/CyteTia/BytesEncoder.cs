namespace CyteTia
{
	/// <summary>
	/// The bytes a script encoded for a message body, and how many of them are used.
	/// </summary>
	public class BytesEncoder
	{
		private byte[] m_Buffer;
		private int m_UsedSize;

		public byte[] GetBuffer()
		{
			return m_Buffer;
		}

		public int GetUsedSize()
		{
			return m_UsedSize;
		}
	}
}
