/*
 * Serializes a response made of nine int32 header values and a variable list of up to 15
 * FirstOccupyInfo records, and formats it as text. pack and unpack write or read the header, then
 * treat iFirstOccupyCnt as the number of records that follow. They check that the count lies in
 * 0..15 and hand each record to FirstOccupyInfo's own pack or unpack. load reads the same header,
 * calls disableEndian first, and then loads all 15 records whatever the count says. visualize
 * prints the header and only the first iFirstOccupyCnt records, indented one level deeper.
 */
using System;

namespace net 
{
	public class CSResQiangWangInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iStartYear;
		public int iStartMonth;
		public int iStartDay;
		public int iEndYear;
		public int iEndMonth;
		public int iEndDay;
		public int iWangChengPrize;
		public int iWoLongPrize;
		public int iFirstOccupyCnt;
		/// <summary>
		/// The capacity of 15 matches the upper bound checked on iFirstOccupyCnt; only the first
		/// iFirstOccupyCnt entries are used by pack, unpack and visualize.
		/// </summary>
		public FirstOccupyInfo[] astFirstOccupyInfo = new FirstOccupyInfo[15];
		public CSResQiangWangInfo()
		{
			// Fills all 15 slots so pack and the read methods can call into each entry without
			// creating it first.
			for (int i = 0; i < 15; i++)
				this.astFirstOccupyInfo[i] = new FirstOccupyInfo();
		}
		
		/// <summary>
		/// Both are 1: every cutVer is clamped to 1, and that value is passed down to each
		/// FirstOccupyInfo call.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Allocates nothing and returns TDR_NO_ERROR; the 15 entries come from the constructor,
		/// not from here.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size beyond its length, before any writing.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// usedSize is reported only for a complete pack; a failure partway through leaves it
			// unchanged.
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
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The header goes in this order: start year, month, day, end year, month, day, then
			// the two prizes. unpack and load read it in exactly this order.
			iRet = destBuf.writeInt32(iStartYear);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iStartMonth);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iStartDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iEndYear);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iEndMonth);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iEndDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iWangChengPrize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iWoLongPrize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The count is written before the records, so unpack can size its record loop from it.
			iRet = destBuf.writeInt32(iFirstOccupyCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
 			// These checks run after the count is already in destBuf, so a negative or over-15
 			// count fails with part of the record written.
 			if (0 > iFirstOccupyCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (15 < iFirstOccupyCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Guards against a caller-replaced array shorter than the count, for example 3 entries
			// with a count of 5.
			if (this.astFirstOccupyInfo.Length < this.iFirstOccupyCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only entries 0..count-1 are packed; with count 3, slots 3 to 14 are ignored.
			for (int i = 0; i < this.iFirstOccupyCnt; i++)
			{
				iRet = this.astFirstOccupyInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
 
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
				
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref iStartYear);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iStartMonth);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iStartDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iEndYear);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iEndMonth);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iEndDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iWangChengPrize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iWoLongPrize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iFirstOccupyCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			// Same 0..15 range as pack; a received count of 16 or -1 stops reading before any
 			// record.
 			if (0 > iFirstOccupyCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (15 < iFirstOccupyCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Reallocates only when the array is too short, and then to exactly iFirstOccupyCnt
			// fresh entries, discarding the old ones. With the default 15-slot array this never
			// triggers, because the count is at most 15 here.
			if (astFirstOccupyInfo.Length < iFirstOccupyCnt)
			{
				astFirstOccupyInfo = new FirstOccupyInfo[iFirstOccupyCnt];
				for (int i = 0; i < iFirstOccupyCnt; i++)
					this.astFirstOccupyInfo[i] = new FirstOccupyInfo();
			}
			// Entries at or beyond the count are not read and keep whatever they held before.
			for (int i=0; i<iFirstOccupyCnt; ++i)
			{
				iRet = astFirstOccupyInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
 
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
			// Called first, before the version check, every read and the record loads below.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref iStartYear);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iStartMonth);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iStartDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iEndYear);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iEndMonth);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iEndDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iWangChengPrize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readInt32(ref iWoLongPrize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			// Unlike unpack, load does no range check on the count, and the count does not control
 			// how many records follow.
 			iRet = srcBuf.readInt32(ref iFirstOccupyCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			// Ensures at least 15 slots; a longer array is kept as is, and only its first 15
 			// entries are loaded.
 			if(this.astFirstOccupyInfo.Length < 15)
			{
				this.astFirstOccupyInfo = new FirstOccupyInfo[15];
				for (int i = 0; i < 15; i++)
					this.astFirstOccupyInfo[i] = new FirstOccupyInfo();
			}
				
			
			// Always loads 15 records, so the input must hold all 15 regardless of
			// iFirstOccupyCnt; a count of 2 still consumes 15 records.
			for (int i=0; i<15; ++i)
			{
				iRet = this.astFirstOccupyInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
 
			return iRet;
		}		
		
		public TdrError.ErrorType visualize(ref String buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{	
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartYear]", "{0:d}", this.iStartYear);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartMonth]", "{0:d}", this.iStartMonth);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartDay]", "{0:d}", this.iStartDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndYear]", "{0:d}", this.iEndYear);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndMonth]", "{0:d}", this.iEndMonth);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndDay]", "{0:d}", this.iEndDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWangChengPrize]", "{0:d}", this.iWangChengPrize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWoLongPrize]", "{0:d}", this.iWoLongPrize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			// The count is printed before it is range-checked, so an out-of-range count appears in
			// the output just before the error is returned.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstOccupyCnt]", "{0:d}", this.iFirstOccupyCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			if (0 > iFirstOccupyCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (15 < iFirstOccupyCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<this.iFirstOccupyCnt; ++i)
			{
				// Null entries are skipped with no header line printed for them.
				if (null == this.astFirstOccupyInfo[i])
					continue;
				// Prints an [astFirstOccupyInfo] header carrying the index i before the record's
				// own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[astFirstOccupyInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed down unchanged; otherwise nested records are printed
				// one level deeper, so indent 2 becomes 3.
				if (0 > indent)
				{
					iRet = this.astFirstOccupyInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astFirstOccupyInfo[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
 
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Length checks only; the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO because the
			// buffer overload reads nothing.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
     }
}
