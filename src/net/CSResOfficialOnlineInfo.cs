/*
 * Converts a list of up to 50 OfficialRoleOnlineInfo records, counted by iOfficialNum, to and from
 * bytes using the same layout as the request list of role names. The constructor fills all 50
 * slots. pack writes the count followed by that many records, and unpack reads the count, checks
 * it, and then fills records in place. load ignores the count when reading and always reads 50
 * records. Every record is handled through its own overload with the same cutVer, and visualize
 * prints the count and then each record indented one step further.
 */
namespace net
{
	public class CSResOfficialOnlineInfo : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public CSResOfficialOnlineInfo ()
		{
			// All 50 slots are created up front, so pack and load can index them without
			// allocating.
			astOfficialRoleOnlineInfo = new OfficialRoleOnlineInfo[50];
			for (int i = 0; i < astOfficialRoleOnlineInfo.Length; i++) {
				astOfficialRoleOnlineInfo[i] = new OfficialRoleOnlineInfo();
			}
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Count of leading records in astOfficialRoleOnlineInfo that pack, unpack and visualize
		/// treat as in use; each of them requires it to be between 0 and 50.
		/// </summary>
		public int iOfficialNum; 
		public OfficialRoleOnlineInfo[] astOfficialRoleOnlineInfo; 

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = pack(ref destBuf, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0, or anything above CURRVERSION, becomes CURRVERSION. With both constants at
			// 1, the too-small branch below is never taken for any input.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count is written first and validated afterwards, so for a count of 51 or -1 the
			// count bytes are already in destBuf when the error comes back.
			iRet = destBuf.writeInt32(iOfficialNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			if (0 > iOfficialNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (50 < iOfficialNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Checks that the array still has room for the count. For example, an array replaced
			// with 5 records while iOfficialNum is 8 yields TDR_ERR_VAR_ARRAY_CONFLICT.
			if (astOfficialRoleOnlineInfo.Length < iOfficialNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Writes only records 0 to iOfficialNum - 1, so records beyond the count are never
			// sent.
			for (int i=0;i<iOfficialNum;i++)
			{
			
				iRet = astOfficialRoleOnlineInfo[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when the inner unpack fails, showing how many bytes were
			// consumed up to that point.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iOfficialNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Negative and over-50 counts are rejected before the array is touched, so a bad count
			// leaves astOfficialRoleOnlineInfo as it was.
			if (0 > iOfficialNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (50 < iOfficialNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is reallocated only if it is shorter than the count, and then to exactly
			// that size. Otherwise the existing records are overwritten in place, and any past the
			// count remain from earlier use.
			if (astOfficialRoleOnlineInfo.Length < iOfficialNum)
			{

				astOfficialRoleOnlineInfo = new OfficialRoleOnlineInfo[iOfficialNum];
				for (int i = 0; i < astOfficialRoleOnlineInfo.Length; i++) {
					astOfficialRoleOnlineInfo[i] = new OfficialRoleOnlineInfo();
				}
			}
			for (int i=0;i<iOfficialNum;i++)
			{
			
				iRet = astOfficialRoleOnlineInfo[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iOfficialNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// load reads the fixed layout of 50 records regardless of the iOfficialNum just read,
			// and it does not range-check that count. The array is grown to 50 first if needed.
			if (astOfficialRoleOnlineInfo.Length < 50)
			{

				astOfficialRoleOnlineInfo = new OfficialRoleOnlineInfo[50];
				for (int i = 0; i < astOfficialRoleOnlineInfo.Length; i++) {
					astOfficialRoleOnlineInfo[i] = new OfficialRoleOnlineInfo();
				}
			}
			for (int i=0;i<50;i++)
			{
			
				iRet = astOfficialRoleOnlineInfo[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOfficialNum]", "{0:d}", iOfficialNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// The count has already been printed by this point, so the output shows it even when
			// it then fails the range check.
			if (0 > iOfficialNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (50 < iOfficialNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0;i<iOfficialNum;i++)
			{
				// Null slots are passed over without output.
				if (null == astOfficialRoleOnlineInfo[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astOfficialRoleOnlineInfo]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				
				// A negative indent keeps records at the same indent, while a non-negative one
				// nests each record one level under its index line.
				if (0 > indent)
				{
					iRet = astOfficialRoleOnlineInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astOfficialRoleOnlineInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// There is no size field for this type, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
