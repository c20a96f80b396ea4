/*
 * Serializes a two-field record, iCalcTime then dwActiveWarPlayerNum, to and from TDR buffers and
 * renders it as text. Each byte-array entry point checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf and hands it to the buffer overload. That overload clamps cutVer and then writes or
 * reads the two fields in one fixed order, which pack, unpack, load and visualize all share. Every
 * step returns the first non-success code it meets.
 */
using System;
namespace net
{
	public class ActiveWarPlayerRecord: IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// Both version bounds are 1, so every cutVer that passes the clamp below ends up as 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;

		public Int32 iCalcTime;
		public UInt32 dwActiveWarPlayerNum;

		public TdrError.ErrorType construct() 
		{ 
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Writes into the caller's array. buffer and usedSize are replaced only when packing
		/// succeeds, so after an error usedSize still holds the caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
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

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, means the current version: cutVer 0 and
			// cutVer 7 both become 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The field order must stay the same in pack, unpack and load, because the reader
			// takes bytes back in exactly this sequence.
			iRet =  destBuf.writeInt32(iCalcTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet =  destBuf.writeUInt32(dwActiveWarPlayerNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;
		}//end of pack

		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, so it reports how far the read
		/// got.
		/// </summary>
		public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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
			
			// Fills the fields in place on this object. If the second read fails, iCalcTime
			// already holds the new value.
			iRet = srcBuf.readInt32(ref iCalcTime);
			if ( TdrError.ErrorType.TDR_NO_ERROR!= iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwActiveWarPlayerNum);
			if ( TdrError.ErrorType.TDR_NO_ERROR!= iRet)
			{
				return iRet;
			}
			
			return iRet;
		}//end of unpack

		public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the same field sequence as unpack. The only difference is that disableEndian is
		/// called on the read buffer before anything is read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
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
			
			iRet = srcBuf.readInt32(ref iCalcTime);
			if ( TdrError.ErrorType.TDR_NO_ERROR!= iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwActiveWarPlayerNum);
			if ( TdrError.ErrorType.TDR_NO_ERROR!= iRet)
			{
				return iRet;
			}
			
			return iRet;
		}//end of load

		public TdrError.ErrorType visualize(ref String buffer, Int32 indent, Char separator)
		{
			TdrVisualBuf destBuf=new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent,  separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Prints each field through printVariable at the given indent in decimal format and stops
		/// at the first error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCalcTime]", "{0:d}", iCalcTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActiveWarPlayerNum]", "{0:d}", dwActiveWarPlayerNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;
		}//end of visualize
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer, so sizeInfo is
		/// never assigned.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};//end of class ActiveWarPlayerRecord

}
