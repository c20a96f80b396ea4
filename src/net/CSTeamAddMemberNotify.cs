namespace net
{
	/// <summary>
	/// A team id followed by a counted list of up to 100 member records, with the count on the wire
	/// ahead of the entries.
	/// </summary>
	public class CSTeamAddMemberNotify : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ulong ullTeamID;
		public int iAddMemberCnt;
		public TeamMemberInfo[] astAddTeamMembers;

		public CSTeamAddMemberNotify()
		{
			// All 100 slots are created up front so pack can reach any index up to the maximum
			// count.
			astAddTeamMembers = new TeamMemberInfo[100];
			for(int i = 0; i < 100; ++i)
				astAddTeamMembers[i] = new TeamMemberInfo();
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
			ret = destBuf.writeUInt64(ullTeamID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count is written before its range check, so a rejected count still leaves 12
			// bytes (8 for the id, 4 for the count) in destBuf.
			ret = destBuf.writeInt32(iAddMemberCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// iAddMemberCnt must lie in 0..100 and must not exceed the array length. A count of 0
			// packs just the id and the count.
			if(0 > iAddMemberCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iAddMemberCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			if(astAddTeamMembers.Length < iAddMemberCnt)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < iAddMemberCnt; ++i)
			{
				ret = astAddTeamMembers[i].pack(ref destBuf, cutVer);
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
			ret = srcBuf.readUInt64(ref ullTeamID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iAddMemberCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iAddMemberCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iAddMemberCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array is replaced only when it is too short for the count. Otherwise, slots past
			// the count keep their earlier contents.
			if(astAddTeamMembers.Length < iAddMemberCnt)
			{
				astAddTeamMembers = new TeamMemberInfo[iAddMemberCnt];
				for(int i = 0; i < iAddMemberCnt; ++i)
					astAddTeamMembers[i] = new TeamMemberInfo();
			}
			for(int i = 0; i < iAddMemberCnt; ++i)
			{
				ret = astAddTeamMembers[i].unpack(ref srcBuf, cutVer);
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
			ret = srcBuf.readUInt64(ref ullTeamID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iAddMemberCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load reads all 100 member slots whatever iAddMemberCnt holds, and it does not
			// range-check the count.
			if(astAddTeamMembers.Length < 100)
			{
				astAddTeamMembers = new TeamMemberInfo[100];
				for(int i = 0; i < 100; ++i)
					astAddTeamMembers[i] = new TeamMemberInfo();
			}
			for(int i = 0; i < 100; ++i)
			{
				ret = astAddTeamMembers[i].load(ref srcBuf, cutVer);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTeamID]", "{0:d}", ullTeamID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddMemberCnt]", "{0:d}", iAddMemberCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The count has already been printed by the time these checks reject it.
			if(0 > iAddMemberCnt)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(100 < iAddMemberCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < iAddMemberCnt; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAddTeamMembers]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// A negative indent stays as it is. Otherwise members print one level deeper.
				ret = astAddTeamMembers[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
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
