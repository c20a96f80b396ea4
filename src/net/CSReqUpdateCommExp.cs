namespace net
{
	/// <summary>
	/// Wire form: a count byte bNum, then bNum index bytes, then bNum strings. Each string has a
	/// 4-byte length prefix covering its text plus the terminating zero.
	/// </summary>
	public class CSReqUpdateCommExp : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Each slot holds at most 260 text bytes plus one terminating zero.
		/// </summary>
		public static readonly uint LENGTH_aszCommExp = 261;
		public byte bNum;
		public byte[] abIndex;
		public byte[][] aszCommExp;

		public CSReqUpdateCommExp()
		{
			// The arrays are sized to the maximum of 8 entries so unpack and load can fill them in
			// place.
			abIndex = new byte[8];
			aszCommExp = new byte[8][];
			for(int i = 0; i < 8; ++i)
				aszCommExp[i] = new byte[261];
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
			ret = destBuf.writeUInt8(bNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// bNum is written before this range check, so on failure that byte is already in
			// destBuf.
			if(8 < bNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// This catches arrays that were replaced with shorter ones after construction.
			if(abIndex.Length < (int)bNum || aszCommExp.Length < (int)bNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < (int)bNum; ++i)
			{
				ret = destBuf.writeUInt8(abIndex[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			for(int i = 0; i < (int)bNum; ++i)
			{
				// Reserve a 4-byte slot, write the text and a zero byte, then back-fill the slot
				// with the byte count written after it. For example, "abc" gives 3 + 1 = 4.
				int aszCommExpPos = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				int aszCommExpBegin = destBuf.getUsedSize();
				int aszCommExpLen = TdrTypeUtil.cstrlen(aszCommExp[i]);
				// cstrlen counts bytes up to the first zero. A length of 261 leaves no room for
				// the terminator, so the longest accepted text is 260 bytes.
				if(aszCommExpLen >= LENGTH_aszCommExp)
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				ret = destBuf.writeCString(aszCommExp[i], aszCommExpLen);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = destBuf.writeUInt8((byte)0);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - aszCommExpBegin), aszCommExpPos);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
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
			ret = srcBuf.readUInt8(ref bNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(8 < bNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)bNum; ++i)
			{
				ret = srcBuf.readUInt8(ref abIndex[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			for(int i = 0; i < (int)bNum; ++i)
			{
				uint aszCommExpSize = 0;
				ret = srcBuf.readUInt32(ref aszCommExpSize);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// The prefix is checked against the remaining input, the 261-byte slot, and a
				// minimum of 1 for the terminator, all before any string bytes are read.
				if((int)aszCommExpSize > srcBuf.getLeftSize())
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				if(aszCommExpSize > LENGTH_aszCommExp)
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				if(1 > aszCommExpSize)
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				ret = srcBuf.readCString(ref aszCommExp[i], (int)aszCommExpSize);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// The last byte read must be the first zero. For example, a size of 4 requires
				// three non-zero bytes followed by 0.
				if(aszCommExp[i][(int)aszCommExpSize - 1] != 0 || aszCommExpSize != TdrTypeUtil.cstrlen(aszCommExp[i]) + 1)
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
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
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// The fixed layout reads all 8 index bytes and all 8 slots of 261 bytes regardless of
			// bNum, with no length prefixes. That consumes 1 + 8 + 8 * 261 = 2097 bytes.
			ret = srcBuf.readUInt8(ref bNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			for(int i = 0; i < 8; ++i)
			{
				ret = srcBuf.readUInt8(ref abIndex[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			for(int i = 0; i < 8; ++i)
			{
				ret = srcBuf.readCString(ref aszCommExp[i], (int)LENGTH_aszCommExp);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNum]", "0x{0:x2}", bNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// bNum has already been printed by this point, so an out-of-range count still appears
			// in the output before the error.
			if(8 < bNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[abIndex]", (int)bNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			for(int i = 0; i < (int)bNum; ++i)
			{
				ret = destBuf.sprintf("0x{0:x2} ", abIndex[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			// The separator closes the run of index values printed above.
			ret = destBuf.sprintf("{0}", separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			for(int i = 0; i < (int)bNum; ++i)
			{
				ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszCommExp]", aszCommExp[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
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
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
