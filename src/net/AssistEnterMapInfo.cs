namespace net
{
	/// <summary>
	/// Wire order is m_stMovePath, iGameID, bBuffInfoExist, dwAssitNO, stAttrInfo, stBuffList.
	/// pack, unpack, load and visualize all follow this order and must change together.
	/// </summary>
	public class AssistEnterMapInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ActorMovePath m_stMovePath;
		public int iGameID;
		public byte bBuffInfoExist;
		public uint dwAssitNO;
		public CuttingRoleBaseInfo stAttrInfo;
		public BuffList stBuffList;

		/// <summary>
		/// The nested members are created here, so pack, unpack, load and visualize can call into
		/// them without null checks.
		/// </summary>
		public AssistEnterMapInfo()
		{
			m_stMovePath = new ActorMovePath();
			stAttrInfo = new CuttingRoleBaseInfo();
			stBuffList = new BuffList();
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// Nested members receive the already clamped cutVer, so a caller's 0 reaches them as
			// 1.
			ret = m_stMovePath.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iGameID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The flag is written as a plain byte. stBuffList below is packed whatever its value.
			ret = destBuf.writeUInt8(bBuffInfoExist);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32(dwAssitNO);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stAttrInfo.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stBuffList.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = m_stMovePath.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iGameID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bBuffInfoExist);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref dwAssitNO);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A failure partway through leaves earlier fields and nested members updated and later
			// ones with their previous contents.
			ret = stAttrInfo.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stBuffList.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Disables endian handling on the shared reader before any read. The nested members
			// are then read through their own load, not unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = m_stMovePath.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iGameID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bBuffInfoExist);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref dwAssitNO);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stAttrInfo.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stBuffList.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_stMovePath]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Nested contents print one level deeper, e.g. indent 2 gives 3. A negative indent is
			// passed on unchanged.
			ret = m_stMovePath.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGameID]", "{0:d}", iGameID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Prints as hex, e.g. 1 as "0x01".
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuffInfoExist]", "0x{0:x2}", bBuffInfoExist);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAssitNO]", "{0:d}", dwAssitNO);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttrInfo]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stAttrInfo.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBuffList]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stBuffList.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return getSizeInfo(srcBuf, ref sizeInfo);
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always fails because this type defines no size info.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
