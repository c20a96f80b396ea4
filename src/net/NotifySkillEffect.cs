namespace net
{
	/// <summary>
	/// Up to 100 per-target effects, with bTargetNum saying how many are in use. unpack reads
	/// bTargetNum entries; load always reads all 100 slots.
	/// </summary>
	public class NotifySkillEffect : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint unCasterID;
		public uint unSpellID;
		public byte bTargetNum;
		public EffectToOneTarget[] stEffect;

		/// <summary>
		/// All 100 slots are created here so pack and load can index any of them without
		/// allocating.
		/// </summary>
		public NotifySkillEffect()
		{
			stEffect = new EffectToOneTarget[100];
			for(int i = 0; i < 100; ++i)
				stEffect[i] = new EffectToOneTarget();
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
			ret = destBuf.writeUInt32(unCasterID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32(unSpellID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count goes on the wire before the entries, because the reader needs it to know
			// how many follow.
			ret = destBuf.writeUInt8(bTargetNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// bTargetNum is a byte (0..255), but only 100 entries are allowed. The count byte has
			// already been written when this check rejects.
			if(100 < bTargetNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// Guards against an array replaced from outside with fewer entries than the count.
			if(stEffect.Length < (int)bTargetNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < (int)bTargetNum; ++i)
			{
				ret = stEffect[i].pack(ref destBuf, cutVer);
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
			ret = srcBuf.readUInt32(ref unCasterID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref unSpellID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bTargetNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(100 < bTargetNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array only grows, and then to exactly bTargetNum entries. A longer array is
			// reused as is, so slots past the count keep their earlier contents.
			if(stEffect.Length < (int)bTargetNum)
			{
				stEffect = new EffectToOneTarget[(int)bTargetNum];
				for(int i = 0; i < (int)bTargetNum; ++i)
					stEffect[i] = new EffectToOneTarget();
			}
			for(int i = 0; i < (int)bTargetNum; ++i)
			{
				ret = stEffect[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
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
			ret = srcBuf.readUInt32(ref unCasterID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref unSpellID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bTargetNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// In the fixed layout all 100 entries are read whatever bTargetNum says: a count of 3
			// still consumes 100 records. An array that unpack grew to fewer than 100 is replaced
			// here.
			if(stEffect.Length < 100)
			{
				stEffect = new EffectToOneTarget[100];
				for(int i = 0; i < 100; ++i)
					stEffect[i] = new EffectToOneTarget();
			}
			for(int i = 0; i < 100; ++i)
			{
				ret = stEffect[i].load(ref srcBuf, cutVer);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[unCasterID]", "{0:d}", unCasterID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[unSpellID]", "{0:d}", unSpellID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTargetNum]", "0x{0:x2}", bTargetNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The same 100 cap as pack applies, and only the first bTargetNum entries are printed.
			if(100 < bTargetNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)bTargetNum; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEffect]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = stEffect[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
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
