using net;

namespace CyteTia
{
	/// <summary>
	/// Decodes one received package in steps: the head first, then (after SkipForward past the
	/// head) the body for a command id. GetUsedSize counts every byte taken since Set.
	/// </summary>
	public class BytesDecoder
	{
		public static BytesDecoder Instance = new BytesDecoder();

		private byte[] m_Buffer;
		private int m_Size;
		private int m_UsedSize;

		public void Set(ref byte[] buffer, int size)
		{
			m_Buffer = buffer;
			m_Size = size;
			m_UsedSize = 0;
		}

		public void SkipForward(int size)
		{
			m_UsedSize += size;
		}

		public int GetUsedSize()
		{
			return m_UsedSize;
		}

		public bool DecodeCSPKGHead(ref CSMsgHead stHead)
		{
			TdrReadBuf srcBuf = RestBuf();
			if (stHead.unpack(ref srcBuf, 0) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return false;
			}
			m_UsedSize += srcBuf.getUsedSize();
			return true;
		}

		public bool DecodeCSPKGBody(uint uiCmdID, ref CSPKG pkg)
		{
			TdrReadBuf srcBuf = RestBuf();
			if (pkg.stBody.unpack((long)uiCmdID, ref srcBuf, pkg.stHead.wVersion) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return false;
			}
			m_UsedSize += srcBuf.getUsedSize();
			return true;
		}

		/// <summary>
		/// A reader over the bytes not yet taken.
		/// </summary>
		private TdrReadBuf RestBuf()
		{
			int left = (null == m_Buffer) ? 0 : System.Math.Max(0, System.Math.Min(m_Size, m_Buffer.Length) - m_UsedSize);
			byte[] rest = new byte[left];
			if (left > 0)
			{
				System.Array.Copy(m_Buffer, m_UsedSize, rest, 0, left);
			}
			return new TdrReadBuf(ref rest, left);
		}
	}
}
