/*
 * Battle3v3AwardNode converts an award summary to and from TDR buffers and a text dump: four Int32
 * counters and amounts, an item count, and up to ten Battle3v3ItemInfo entries. Each byte[] entry
 * point validates the array, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the buffer
 * overload. That overload handles the fields in a fixed order and returns the first non-success
 * code. pack and unpack carry only the first iItemCnt items, while load always reads all ten
 * slots. The item array is shared state: it is preallocated here, and unpack or load replace it
 * only when it is too short.
 */
namespace net
{
	public class Battle3v3AwardNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all ten slots with fresh items, so pack, unpack and load can call into any slot
		/// below ten without meeting a null element.
		/// </summary>
		public Battle3v3AwardNode()
		{
			this.astItemInfo = new Battle3v3ItemInfo[10];

            for (int i=0; i<10;i++)
            {
                this.astItemInfo[i] = new Battle3v3ItemInfo();
            }
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so the cutVer normalisation in pack, unpack and
		/// load maps any request to 1, and the too-small check cannot fire with these values.
		/// </summary>
		public readonly static uint BASEVERSION = 1;

		public readonly static uint CURRVERSION = 1;

		public int iTodayAwardCnt;

		public int iMaxAwardCnt;

		public int iSilver;

		public int iBindSilver;

		/// <summary>
		/// Number of meaningful entries in astItemInfo; pack, unpack and visualize reject values
		/// below 0 or above 10.
		/// </summary>
		public int iItemCnt;

		public Battle3v3ItemInfo[] astItemInfo;

		/// <summary>
		/// Performs no initialisation and always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			const TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// On success the caller's buffer reference and usedSize are replaced from the write
		/// buffer; on any error both are left as passed in.
		/// </summary>
		public TdrError.ErrorType pack(
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(
			ref TdrWriteBuf destBuf, 
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and anything newer is clamped down, so
			// cutVer 5 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iTodayAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iMaxAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iBindSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Accepted counts are 0 through 10 and must also fit the current array. With iItemCnt
			// 3, only astItemInfo[0], [1] and [2] are packed after the five header fields.
			if (0 > iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (astItemInfo.Length < iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i = 0; i < iItemCnt; i++) 
			{
				iRet = astItemInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is assigned from the read buffer whether or not unpacking succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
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

		public TdrError.ErrorType unpack(
			ref TdrReadBuf srcBuf, 
			uint cutVer)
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
			
			iRet = srcBuf.readInt32(ref this.iTodayAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iMaxAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iBindSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Grows the array only when it is shorter than the count, which happens only if a
			// caller replaced it with a shorter one. A count of 3 read into the default ten-slot
			// array reuses the existing objects, and slots 3 to 9 keep whatever they held before.
			if (astItemInfo.Length < iItemCnt)
			{
				this.astItemInfo = new Battle3v3ItemInfo[iItemCnt];
				for (int c = 0; c < iItemCnt; c++)
				{
					this.astItemInfo[c] = new Battle3v3ItemInfo();
				}
			}

			for (int i = 0; i < iItemCnt; i++) 
			{
				iRet = astItemInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType load(
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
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

		public TdrError.ErrorType load(
			ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			// load calls disableEndian on the read buffer before reading, which unpack does not
			// do; each item's load below calls it again on the same buffer.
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
			
			iRet = srcBuf.readInt32(ref this.iTodayAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iMaxAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iBindSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// In load the count is read but not range-checked, and exactly ten item records follow
			// it whatever its value.
			iRet = srcBuf.readInt32(ref this.iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Ten slots must exist because the loop below loads all ten.
			if (astItemInfo.Length < 10)
			{
				this.astItemInfo = new Battle3v3ItemInfo[10];
				for (int c = 0; c < 10; c++)
				{
					this.astItemInfo[c] = new Battle3v3ItemInfo();
				}
			}

			for (int i = 0; i < 10; i++) 
			{
				iRet = astItemInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref string buffer, 
			int indent, 
			char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int indent,
			char separator)

		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayAwardCnt]", "{0:d}", this.iTodayAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxAwardCnt]", "{0:d}", this.iMaxAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilver]", "{0:d}", this.iSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBindSilver]", "{0:d}", this.iBindSilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}", this.iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iItemCnt; i++) 
			{
				// Null slots are skipped silently, producing neither the index line nor any
				// fields.
				if (astItemInfo[i] == null)
				{
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed unchanged to nested items; otherwise each item is
				// printed one level deeper than its index line.
				if (0 > indent)
				{
					iRet = astItemInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astItemInfo[i].visualize(ref destBuf, indent+1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size beyond its length.
		/// Otherwise the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload, and
		/// sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(
			byte[] buffer,
			int size,
			ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Never reads srcBuf or touches sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf,
			ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
