/*
 * Converts a list of up to 50 OfficialRoleName entries, counted by iOfficialNum, to and from
 * bytes. The constructor fills all 50 slots, so every overload can index entries directly. pack
 * writes the count and then that many entries. unpack reads them back and may replace the array,
 * while load reads the count and then all 50 slots whatever the count is. Each entry's own pack,
 * unpack, load or visualize gets the same cutVer, so the version clamp runs at both levels.
 * visualize prints the count and then each entry nested one level deeper.
 */
namespace net
{
	public class CSReqOfficialOnlineInfo : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public CSReqOfficialOnlineInfo ()
		{
			// Allocated at the maximum of 50, so pack and load find every slot they index already
			// populated.
			astOfficialRoleName = new OfficialRoleName[50];
			for (int i = 0; i < astOfficialRoleName.Length; i++) {
				astOfficialRoleName[i] = new OfficialRoleName();
			}
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Number of leading entries of astOfficialRoleName that are in use; pack, unpack and
		/// visualize accept only 0 to 50.
		/// </summary>
		public int iOfficialNum; 
		public OfficialRoleName[] astOfficialRoleName; 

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

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count goes into destBuf before its range is checked, so a failing check below
			// returns after those bytes are already in destBuf. The array-based pack still leaves
			// the caller's buffer and usedSize unchanged in that case.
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
			// Catches an array the caller has replaced with a shorter one. For example, 10 slots
			// with iOfficialNum 12 returns TDR_ERR_VAR_ARRAY_CONFLICT rather than indexing past
			// the end.
			if (astOfficialRoleName.Length < iOfficialNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first iOfficialNum entries are written; with a count of 0, nothing follows
			// the count.
			for (int i=0;i<iOfficialNum;i++)
			{
			
				iRet = astOfficialRoleName[i].pack(ref destBuf, cutVer);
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

			// The decoded count must fall in the same 0 to 50 window that pack enforces before any
			// entry is read.
			if (0 > iOfficialNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (50 < iOfficialNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is replaced only when it is too short, and the new one is sized exactly to
			// the count. Otherwise the existing array is reused, and slots past iOfficialNum keep
			// whatever they held before.
			if (astOfficialRoleName.Length < iOfficialNum)
			{

				astOfficialRoleName = new OfficialRoleName[iOfficialNum];
				for (int i = 0; i < astOfficialRoleName.Length; i++) {
					astOfficialRoleName[i] = new OfficialRoleName();
				}
			}
			for (int i=0;i<iOfficialNum;i++)
			{
			
				iRet = astOfficialRoleName[i].unpack(ref srcBuf, cutVer);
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

			// Unlike unpack, load does not use iOfficialNum to limit reading: it always reads 50
			// entries, so the source must hold the full fixed-size array. A shorter array is first
			// replaced by 50 new entries.
			if (astOfficialRoleName.Length < 50)
			{

				astOfficialRoleName = new OfficialRoleName[50];
				for (int i = 0; i < astOfficialRoleName.Length; i++) {
					astOfficialRoleName[i] = new OfficialRoleName();
				}
			}
			for (int i=0;i<50;i++)
			{
			
				iRet = astOfficialRoleName[i].load(ref srcBuf, cutVer);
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
			
			// The range is checked only after the count has been printed, so an out-of-range count
			// still appears in the output before the error is returned.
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
				// A null slot is skipped, and nothing is printed for its index.
				if (null == astOfficialRoleName[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astOfficialRoleName]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				
				// A negative indent is passed on unchanged; otherwise each entry is printed one
				// level deeper than the count line.
				if (0 > indent)
				{
					iRet = astOfficialRoleName[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astOfficialRoleName[i].visualize(ref destBuf, indent + 1, separator);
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
			// There is no size field, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without
			// touching srcBuf.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
