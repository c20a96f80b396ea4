/*
 * Carries a count, iCount, and an array of OwnerStarEquipInfo entries to and from a byte buffer,
 * handing each entry to that type's own pack, unpack, load and visualize. pack and unpack use a
 * variable form: the count as an int32, followed by exactly iCount entries, with the count held to
 * 0 through 50. load uses a fixed form that reads the count and then always 50 entries, whatever
 * the count says. The byte-array overloads check and wrap the buffer before calling the
 * TdrWriteBuf and TdrReadBuf overloads.
 */
namespace net
{

public class CSResSearchFamilyStarEquip : IPackable, IUnpackable, tsf4g_csharp_interface
{
		/// <summary>
		/// Number of valid entries at the front of astMemberEquipList; pack, unpack and visualize
		/// accept only 0 to 50.
		/// </summary>
		public int iCount;
		public OwnerStarEquipInfo[] astMemberEquipList;

		/// <summary>
		/// Fills all 50 slots with fresh entries, so the fixed-size load and any count up to 50 can
		/// use them without allocating.
		/// </summary>
		public CSResSearchFamilyStarEquip()
		{
				astMemberEquipList = new OwnerStarEquipInfo[50];
				for (int i = 0; i < 50; ++i)
				{
				     astMemberEquipList[i] = new OwnerStarEquipInfo();
				}
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public  TdrError.ErrorType construct()
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			 TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CSResSearchFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSResSearchFamilyStarEquip.CURRVERSION;
			}
			if (CSResSearchFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(this.iCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// A count outside 0 to 50 is rejected, and the array must hold at least iCount
			// entries; for example iCount 3 packs entries 0, 1 and 2 only, and the rest of the
			// array is not sent.
			if (0 > this.iCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (50 < this.iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (this.astMemberEquipList.Length < iCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i = 0; i < this.iCount; ++i)
			{
				// Each entry writes itself into the same buffer with the same cutVer, and the
				// first failing entry stops the loop.
				iRet = this.astMemberEquipList[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CSResSearchFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSResSearchFamilyStarEquip.CURRVERSION;
			}
			if (CSResSearchFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (0 > this.iCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (50 < this.iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is replaced only when it is shorter than the count, and then sized to
			// exactly iCount; otherwise existing entries are reused, and those past iCount keep
			// what they held.
			if (this.astMemberEquipList.Length < this.iCount)
			{
				this.astMemberEquipList = new OwnerStarEquipInfo[this.iCount];
				for (int i = 0; i < this.iCount; ++i)
				{
				     this.astMemberEquipList[i] = new OwnerStarEquipInfo();
				}
			}
			// Entries are read in order into slots 0 to iCount-1, matching what pack wrote.
			for (int i = 0; i < this.iCount; ++i)
			{
				iRet = this.astMemberEquipList[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called before reading; the count read below is not range-checked in
			// this fixed form.
			srcBuf.disableEndian();
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CSResSearchFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSResSearchFamilyStarEquip.CURRVERSION;
			}
			if (CSResSearchFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Makes sure 50 slots exist, because the fixed form always reads 50 entries regardless
			// of iCount.
			if (this.astMemberEquipList.Length < 50)
			{
				this.astMemberEquipList = new OwnerStarEquipInfo[50];
				for (int i = 0; i < 50; ++i)
				{
				     this.astMemberEquipList[i] = new OwnerStarEquipInfo();
				}
			}
			// Every slot is loaded, so the buffer must hold 50 entries even when iCount is
			// smaller.
			for (int i = 0; i < 50; ++i)
			{
				iRet = this.astMemberEquipList[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", new object[] {this.iCount});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Uses the same 0 to 50 range as pack; for a count outside it, printing stops with an
			// error after the count itself has been printed.
			if (0 > this.iCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (50 < this.iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < this.iCount; ++i)
			{
				// Null entries are skipped without a header.
				if (this.astMemberEquipList[i] == null)
				{
					continue;
				}
				// Prints the array label with index i before the entry's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMemberEquipList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed on unchanged; otherwise each entry is nested one
				// level deeper, so indent 2 becomes 3.
				if(0 > indent)
				{
					iRet = this.astMemberEquipList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astMemberEquipList[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			 TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns the not-set error; sizeInfo is left as it was.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return iRet;
		}
}
}
