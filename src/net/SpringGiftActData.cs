
/*
 * Holds a timestamp, two byte counters and an award list of up to 12 bytes, and converts them to
 * and from a byte stream. pack writes iActTimeStamp, bFinCircleCnt and bAwardCnt, then the first
 * bAwardCnt entries of aAwardList. unpack reads the same sequence and fills only that many
 * entries. load calls disableEndian, reads the three fields, and then reads all 12 award bytes
 * whatever bAwardCnt holds. visualize prints the fields and the used part of the list as hex.
 */
namespace net
{
	public class SpringGiftActData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iActTimeStamp;
		
		public byte bFinCircleCnt;
		
		public byte bAwardCnt;
		
		/// <summary>
		/// pack, unpack and visualize use only the first bAwardCnt bytes; load always fills 12.
		/// </summary>
		public byte[] aAwardList;
		
		public SpringGiftActData ()
		{
			// Sized to the maximum of 12, so pack and load work without resizing it first.
			this.aAwardList = new byte[12];
		}
		
		/// <summary>
		/// Both versions are 11: cutVer 0 or anything above 11 becomes 11, and cutVer 1 to 10 is
		/// rejected as too small.
		/// </summary>
		public static readonly uint BASEVERSION = 11u;
		
		public static readonly uint CURRVERSION = 11u;
		
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size past the array's end, fails here without touching
			// buffer or usedSize.
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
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
			
			iRet = destBuf.writeInt32 (iActTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8 (bFinCircleCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8 (bAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count is written before the limit of 12 is checked, so a count of 13 returns
			// TDR_ERR_REFER_SURPASS_COUNT after that byte is in destBuf.
			if (bAwardCnt > 12)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Catches an aAwardList that holds fewer bytes than the count, such as length 4 with
			// bAwardCnt 6.
			if (aAwardList.Length < bAwardCnt) 
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			// Example: bAwardCnt 3 writes aAwardList[0] to aAwardList[2]; later entries are not
			// sent.
			for (int i = 0; i < bAwardCnt; i++)
			{
				iRet = destBuf.writeUInt8 (aAwardList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			// usedSize is updated from the read buffer even if unpack returned an error.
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
			
			iRet = srcBuf.readInt32 (ref iActTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8 (ref bFinCircleCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8 (ref bAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A count above 12 is refused before any award byte is read.
			if (bAwardCnt > 12)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Reallocates to exactly bAwardCnt bytes only when the list is shorter. Otherwise
			// bytes are read in place, and entries past the count keep their earlier values.
			if (0 < bAwardCnt && aAwardList.Length < bAwardCnt) 
			{
				this.aAwardList = new byte[bAwardCnt];
			}
			for (int i = 0; i < bAwardCnt; i++)
			{
				iRet = srcBuf.readUInt8 (ref aAwardList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Apart from this call, load differs from unpack only in reading the full fixed-length
			// list below.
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
			
			iRet = srcBuf.readInt32 (ref iActTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8 (ref bFinCircleCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8 (ref bAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Restores a full 12-byte list if it was shrunk, because the loop below reads all 12
			// entries.
			if (0 < 12 && this.aAwardList.Length < 12)
			{
				this.aAwardList = new byte[12];
			}
			// All 12 bytes are read whatever bAwardCnt says, unlike unpack, which stops at the
			// count.
			for (int i = 0; i < 12; i++)
			{
				iRet = srcBuf.readUInt8 (ref aAwardList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf,indent,separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iActTimeStamp]", "{0:d}", iActTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Byte fields print as two-digit hex, so a value of 5 shows as 0x05.
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bFinCircleCnt]", "0x{0:x2}", bFinCircleCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bAwardCnt]", "0x{0:x2}", bAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Guards the loop below, which indexes aAwardList up to bAwardCnt.
			if (bAwardCnt > 12)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// printArray is given the label and bAwardCnt. Each used entry is then appended in
			// 0x{0:x2} form, and the separator is written once after the last entry.
			iRet = TdrBufUtil.printArray (ref destBuf, indent, separator, "[aAwardList]", bAwardCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			for (int i = 0; i < bAwardCnt; i++)
			{
				iRet = destBuf.sprintf("0x{0:x2}", aAwardList[i]);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			iRet = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only the length and size are checked before the buffer overload is called.
			if (0 == buffer.GetLength (0) || size > buffer.GetLength (0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns this error, so no size information is ever derived from a buffer.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
