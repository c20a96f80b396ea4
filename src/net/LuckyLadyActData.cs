
/*
 * Holds four numeric fields and converts them to and from a byte stream under a version number.
 * pack writes ullScore, dwLuckyNum and dwMaxHistLuckyNum in that order, then writes iActTimeStamp
 * only when the effective version is at least 6. unpack and load read the same sequence back, and
 * load also calls disableEndian on the read buffer before reading. Each byte-array overload checks
 * the array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload of the
 * same name. visualize prints the four fields as text, and getSizeInfo only ever yields an error
 * code.
 */
namespace net
{
	public class LuckyLadyActData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullScore;
		
		public uint dwLuckyNum;
		
		public uint dwMaxHistLuckyNum;
		
		public int iActTimeStamp;
		
		public LuckyLadyActData ()
		{
		}
		
		/// <summary>
		/// Lowest cutVer accepted after clamping; pack, unpack and load return
		/// TDR_ERR_CUTVER_TOO_SMALL for anything below it, so versions 4 to 6 are the usable range.
		/// </summary>
		public static readonly uint BASEVERSION = 4u;
		
		public static readonly uint CURRVERSION = 6u;
		
		/// <summary>
		/// Version from which iActTimeStamp is part of the layout; with cutVer 4 or 5 the record
		/// ends after dwMaxHistLuckyNum.
		/// </summary>
		public static readonly uint VERSION_iActTimeStamp = 6;
		
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before any wrapper
			// is built.
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			// buffer and usedSize change only on success; after an error the caller's values stay
			// as they were.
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
			// A cutVer of 0 or above CURRVERSION selects the current layout: 0 becomes 6 and 9
			// becomes 6, while 5 stays 5.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeUInt64 (ullScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32 (dwLuckyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32 (dwMaxHistLuckyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Example: with cutVer 5 this branch is skipped and only three fields are written, so
			// a reader must also use version 5 to stay aligned with the stream.
			if (VERSION_iActTimeStamp <= cutVer)
			{
				iRet = destBuf.writeInt32 (iActTimeStamp);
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
			// usedSize is taken from the read buffer even when unpacking failed.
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
			
			iRet = srcBuf.readUInt64 (ref ullScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32 (ref dwLuckyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32 (ref dwMaxHistLuckyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (VERSION_iActTimeStamp <= cutVer)
			{
				iRet = srcBuf.readInt32 (ref iActTimeStamp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// Older layouts carry no timestamp, so it is zeroed rather than left over from an
				// earlier read into this object.
				this.iActTimeStamp = 0;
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
			// This call is the only difference from unpack; the version handling and field order
			// below are the same.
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
			
			iRet = srcBuf.readUInt64 (ref ullScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32 (ref dwLuckyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32 (ref dwMaxHistLuckyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (VERSION_iActTimeStamp <= cutVer)
			{
				iRet = srcBuf.readInt32 (ref iActTimeStamp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				this.iActTimeStamp = 0;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf,indent,separator);
			// buffer receives the text produced so far even when visualize stopped early with an
			// error.
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Fields print in the same order as the layout, each with the {0:d} format; the first
			// failing print ends the method.
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullScore]", "{0:d}", ullScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwLuckyNum]", "{0:d}", dwLuckyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwMaxHistLuckyNum]", "{0:d}", dwMaxHistLuckyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iActTimeStamp]", "{0:d}", iActTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength (0) || size > buffer.GetLength (0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so the byte-array overload can report only
		/// that or an invalid-buffer error.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
