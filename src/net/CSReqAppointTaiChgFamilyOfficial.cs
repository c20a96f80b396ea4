/*
 * Serializes a request holding a byte field and a 64-bit role ID to and from TDR buffers, and
 * renders it as text. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and passes it to the buffer overload. That overload clamps cutVer and then handles
 * bPos before ullRoleID. load reads the same way as unpack but first calls disableEndian on the
 * source buffer. Reads take fields in the order pack writes them, so that order must stay the same
 * in every method.
 */
using System;

namespace net 
{
	public class CSReqAppointTaiChgFamilyOfficial : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Written first, as an unsigned 8-bit value; visualize shows it in hex.
		/// </summary>
		public byte bPos;
		public ulong ullRoleID;
		public CSReqAppointTaiChgFamilyOfficial()
		{
		}
		
		/// <summary>
		/// Both version constants are 1, so every cutVer passed to pack, unpack or load ends up as
		/// 1 after clamping.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Sets no fields and always returns TDR_NO_ERROR; the fields keep their C# defaults of 0
		/// until assigned or read.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array; size may be smaller
			// than the array.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only on success; on any error the caller's values
			// are left as they were.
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
			
			// Clamping: cutVer 0 or 7 becomes CURRVERSION (1), and cutVer 1 stays 1; the
			// BASEVERSION check then runs on the clamped value.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeUInt8(bPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt64(ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
			// Unlike pack, this sets usedSize even when unpack fails.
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
			
			iRet = srcBuf.readUInt8(ref bPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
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
			// Calling disableEndian before any read is the only step where load differs from
			// unpack for this type.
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
			
			iRet = srcBuf.readUInt8(ref bPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
 			
 			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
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
			
			// bPos prints as two hex digits, so 10 becomes 0x0a; ullRoleID prints in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPos]", "0x{0:x2}", this.bPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// After the length check this always yields TDR_ERR_HAVE_NOT_SET_SIZEINFO, because the
			// overload it calls reads nothing.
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
