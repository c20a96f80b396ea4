/*
 * Five message classes turn their public fields into bytes and back through the Tdr buffer types,
 * and one more class only holds two result constants. In each message class the byte-array
 * overloads check the array and size, wrap them in a TdrWriteBuf or TdrReadBuf and hand off to the
 * buffer overload. That overload does the field-by-field work, and the wrapper then reports how
 * many bytes were used. Each buffer overload first maps the requested cut version into the range
 * BASEVERSION to CURRVERSION, then writes or reads fields in declaration order and stops at the
 * first error code. The two list classes put a UInt16 count ahead of that many records, but their
 * load reads the count and then a fixed full table of records; visualize renders the same fields
 * as text.
 */
using System;

namespace net
{
	/// <summary>
	/// Carries a counted list of WorldIDNameInfo records: nCnt says how many leading entries of
	/// astWorldIDNameInfoList are live, and pack, unpack and visualize enforce a ceiling of 1000.
	/// </summary>
	public class CSResGetWorldIDName : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all 1000 slots with fresh objects so pack and unpack can index any entry below the
		/// limit without a null check; callers set nCnt and fill the leading entries.
		/// </summary>
		public CSResGetWorldIDName()
		{
			this.astWorldIDNameInfoList = new WorldIDNameInfo[1000];
			for (int i = 0; i < 1000; i++)
			{
				this.astWorldIDNameInfoList[i] = new WorldIDNameInfo();
			}
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cut version that every serialization method
		/// accepts; both are 1, so only one layout exists.
		/// </summary>
		public readonly static uint BASEVERSION = 1;

		public readonly static uint CURRVERSION = 1;

		/// <summary>
		/// Does nothing beyond reporting success; the fields keep whatever the constructor gave
		/// them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
					
			return iRet;
		}

		/// <summary>
		/// The array must be non-null, non-empty and at least size long. On success buffer is
		/// replaced with the write buffer's start pointer and usedSize gets the byte count, while
		/// on failure neither is touched; with nCnt 2, usedSize is 2 bytes for the count plus
		/// whatever the two records write.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cut version of 0, or one above CURRVERSION, means the newest layout: 0 becomes 1
			// and 7 becomes 1.
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			// After the clamp, cutVer is at least 1, so with BASEVERSION at 1 this branch cannot
			// fire; it matters only if BASEVERSION is raised.
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			// The do/while(false) block lets each failed step break out to the single return at
			// the end.
			do
			{
				// The count goes out before the limit check, so a count above 1000 has already put
				// its two bytes in the buffer when the error is returned.
				iRet = destBuf.writeUInt16(this.nCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				if (1000 < this.nCnt)
				{
					 iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					 break;
				}
				// This only triggers when a caller has replaced the array with one shorter than
				// nCnt, since the constructor allocates all 1000 slots.
				if (this.astWorldIDNameInfoList.Length < this.nCnt)
				{
					 return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
				}
				// Only the first nCnt records are written, in index order; the remaining slots are
				// not sent.
				for (Int32 i = 0; i < this.nCnt; i++)
				{
					iRet = this.astWorldIDNameInfoList[i].pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		/// <summary>
		/// usedSize is set even when decoding fails, so it shows how far the reader got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
            do
			{
                // The count lands in nCnt before validation, so after a REFER_SURPASS_COUNT error
                // nCnt holds the out-of-range value.
                iRet = srcBuf.readUInt16( ref this.nCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				if (1000 < this.nCnt)
				{
					 iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					 break;
				}
				// A shorter array is replaced by one exactly nCnt long with fresh records. A
				// longer one is reused, and slots beyond nCnt keep their old contents.
				if (this.astWorldIDNameInfoList.Length < this.nCnt) 
				{
					this.astWorldIDNameInfoList = new WorldIDNameInfo[this.nCnt];
					for (int i = 0; i < this.nCnt; i++)
					{
						this.astWorldIDNameInfoList[i] = new WorldIDNameInfo();
					}
				}
				// Each record decodes from where the previous one stopped, so the records must sit
				// back to back in the stream.
				for (Int32 i = 0; i < this.nCnt; i++)
				{
					iRet = this.astWorldIDNameInfoList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			// Endian handling on the reader is switched off before any field is read; apart from
			// the record count, this is what sets load apart from unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
            do
			{
                // Unlike unpack, nCnt is neither checked against 1000 here nor used to decide how
                // many records are loaded.
                iRet = srcBuf.readUInt16( ref this.nCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				// load expects a fixed table, so a shorter array is grown to the full 1000
				// entries.
				if (this.astWorldIDNameInfoList.Length < 1000) 
				{
					this.astWorldIDNameInfoList = new WorldIDNameInfo[1000];
					for (int i = 0; i < 1000; i++)
					{
						this.astWorldIDNameInfoList[i] = new WorldIDNameInfo();
					}
				}
				// All 1000 records are loaded regardless of nCnt: with nCnt 3, entries 3 to 999
				// are still read from the buffer.
				for (Int32 i = 0; i < 1000; i++)
				{
					iRet = this.astWorldIDNameInfoList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		/// <summary>
		/// Builds a fresh text buffer, renders into it and hands back the string even if rendering
		/// stopped early.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
                       
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCnt]", "{0:d}", this.nCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count is printed before it is checked, so an out-of-range count still appears in
			// the text ahead of the error.
			if (1000 < this.nCnt)
			{
			    iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			    return iRet;
			}
			for (Int32 i = 0; i < this.nCnt; i++)
			{
				// Null slots are skipped silently, so the printed indices can have gaps.
				if (null == astWorldIDNameInfoList[i])
				{
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astWorldIDNameInfoList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				// A negative indent is passed unchanged to nested records. Otherwise each nested
				// record is indented one level deeper, so 2 becomes 3.
				if (0 > indent)
				{
					iRet = astWorldIDNameInfoList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
				    iRet = astWorldIDNameInfoList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}

			return iRet;
		}

        /// <summary>
        /// Validates the array and wraps it, but the buffer overload below ignores the reader.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
        {
        	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
        }

        /// <summary>
        /// Always reports that no size information is set, whatever the buffer holds, so callers
        /// cannot learn a message length this way.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Number of live entries at the front of astWorldIDNameInfoList, sent as two bytes; pack,
		/// unpack and visualize reject values above 1000.
		/// </summary>
		public UInt16 nCnt;

		/// <summary>
		/// Only indices below nCnt are packed, unpacked or printed, while load always uses the
		/// first 1000.
		/// </summary>
		public WorldIDNameInfo[] astWorldIDNameInfoList;
	};

}

namespace net
{
	/// <summary>
	/// Same counted-list layout as CSResGetWorldIDName, but for BRRadioRec records with a ceiling
	/// of 30 instead of 1000.
	/// </summary>
	public class CSNotifyBeautyRoomRadioList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Preallocates all 30 records so the list can be filled in place up to its limit.
		/// </summary>
		public CSNotifyBeautyRoomRadioList()
		{
			this.astRadioList = new BRRadioRec[30];
			for (int i = 0; i < 30; i++)
			{
				this.astRadioList[i] = new BRRadioRec();
			}
		}

		public readonly static uint BASEVERSION = 1;

		public readonly static uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
					
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			do
			{
				// The two-byte count is written first, so a count of 31 is already in the buffer
				// when the limit check below fails.
				iRet = destBuf.writeUInt16(this.nCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				if (30 < this.nCnt)
				{
					 iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					 break;
				}
				// Reachable only when the array has been swapped for one shorter than nCnt, since
				// the constructor allocates 30 slots.
				if (this.astRadioList.Length < this.nCnt)
				{
					 return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
				}
				// Packs records 0 to nCnt-1, so nCnt 0 produces just the two count bytes.
				for (Int32 i = 0; i < this.nCnt; i++)
				{
					iRet = this.astRadioList[i].pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
            do
			{
                iRet = srcBuf.readUInt16( ref this.nCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				if (30 < this.nCnt)
				{
					 iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					 break;
				}
				// Grows the array to exactly nCnt when it is too short; a 10-slot array and a
				// count of 25 give a new 25-slot array.
				if (this.astRadioList.Length < this.nCnt) 
				{
					this.astRadioList = new BRRadioRec[this.nCnt];
					for (int i = 0; i < this.nCnt; i++)
					{
						this.astRadioList[i] = new BRRadioRec();
					}
				}
				for (Int32 i = 0; i < this.nCnt; i++)
				{
					iRet = this.astRadioList[i].unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			// Switches endian handling off before reading, as each load method here does.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
            do
			{
                iRet = srcBuf.readUInt16( ref this.nCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				// Ensures at least 30 slots exist, because load reads the full table.
				if (this.astRadioList.Length < 30) 
				{
					this.astRadioList = new BRRadioRec[30];
					for (int i = 0; i < 30; i++)
					{
						this.astRadioList[i] = new BRRadioRec();
					}
				}
				// Loads all 30 records even when nCnt is smaller, so the buffer must hold a full
				// table after the count.
				for (Int32 i = 0; i < 30; i++)
				{
					iRet = this.astRadioList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
                       
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCnt]", "{0:d}", this.nCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The check comes after printing the count and uses the same limit of 30 as pack and
			// unpack.
			if (30 < this.nCnt)
			{
			    iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			    return iRet;
			}
			for (Int32 i = 0; i < this.nCnt; i++)
			{
				if (null == astRadioList[i])
				{
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRadioList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				// Negative indents stay as they are for nested records; zero or more gains one
				// level.
				if (0 > indent)
				{
					iRet = astRadioList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
				    iRet = astRadioList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}

			return iRet;
		}

        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
        {
        	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			// Reports the size-info-not-set error for any input.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Live entry count for astRadioList; pack, unpack and visualize accept at most 30.
		/// </summary>
		public UInt16 nCnt;

		public BRRadioRec[] astRadioList;
	};

}

namespace net
{
	public class MACROS_CHGZONE_CS_PROTO
	{

 		/*返回类型*/
		public const int ENM_CHANGE_ZONE_RET_SUCC = 0; /*成功*/
 		public const int ENM_CHANGE_ZONE_RET_FAIL = 1; /*失败*/
	};

}

namespace net
{
	/// <summary>
	/// A message whose entire payload is one Int32, iReserve: pack writes exactly 4 bytes and
	/// unpack reads them back.
	/// </summary>
	public class CSNotifyPrepareChangeZone : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION = 1;

		public readonly static uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
					
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				// With a single four-byte field, a successful pack leaves usedSize at 4.
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			do
			{
				iRet = destBuf.writeInt32(this.iReserve);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
            do
			{
                // A failed read leaves iReserve at its previous value, since the read goes
                // straight into the field.
                iRet = srcBuf.readInt32( ref this.iReserve);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			// load reads the same single field as unpack and differs only by disabling endian
			// handling first.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
            do
			{
                iRet = srcBuf.readInt32( ref this.iReserve);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
                       
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Prints the single field; the result is simply the outcome of this print.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", this.iReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
        {
        	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Only payload field of this message, carried as four signed bytes.
		/// </summary>
		public Int32 iReserve;
	};

}

namespace net
{
	/// <summary>
	/// Same one-field layout as CSNotifyPrepareChangeZone: a lone Int32 iReserve, four bytes on the
	/// wire.
	/// </summary>
	public class CSNotifyPrepareChangeZoneRes : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION = 1;

		public readonly static uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
					
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			do
			{
				// These four bytes make up the whole payload, so a packed message is exactly 4
				// bytes long.
				iRet = destBuf.writeInt32(this.iReserve);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is reported whether or not the read succeeded.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
            do
			{
                iRet = srcBuf.readInt32( ref this.iReserve);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			// Endian handling is disabled before the single read, matching the other load methods.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
            do
			{
                iRet = srcBuf.readInt32( ref this.iReserve);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
                       
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", this.iReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
        {
        	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			// Size info is never available for this message.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Sole field; it stays 0 unless the caller sets it, since construct changes nothing.
		/// </summary>
		public Int32 iReserve;
	};

}

namespace net
{
	/// <summary>
	/// A two-field message: a one-byte bResult followed by the Int32 iPlayerID, five bytes in
	/// total.
	/// </summary>
	public class CSNotifyChangeZoneResult : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION = 1;

		public readonly static uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
					
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			do
			{
				// Field order is part of the layout: the byte goes first, then the four-byte ID,
				// and unpack and load read them back in that same order.
				iRet = destBuf.writeUInt8(this.bResult);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
                                // If the byte write succeeded and this one fails, the buffer
                                // already holds the result byte when the error is returned.
                                iRet = destBuf.writeInt32(this.iPlayerID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
            do
			{
                // A failure reading bResult skips iPlayerID, leaving it at its previous value.
                iRet = srcBuf.readUInt8( ref this.bResult);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
                                iRet = srcBuf.readInt32( ref this.iPlayerID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0== cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
            do
			{
                // load reads the same two fields as unpack after disabling endian handling.
                iRet = srcBuf.readUInt8( ref this.bResult);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
                                iRet = srcBuf.readInt32( ref this.iPlayerID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}
			while(false);

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
                       
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Both fields are printed in wire order, stopping at the first failure.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", this.bResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayerID]", "{0:d}", this.iPlayerID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
        {
        	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Single-byte result field, range 0 to 255, sent first.
		/// </summary>
		public Byte bResult;

		/// <summary>
		/// Four-byte signed ID sent after bResult.
		/// </summary>
		public Int32 iPlayerID;
	};

}
