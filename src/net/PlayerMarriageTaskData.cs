/*
 * Holds three fields and converts them to and from a TDR byte stream, and can also print them as
 * text. The byte-array overloads of pack, unpack and load check the buffer, wrap it in a
 * TdrWriteBuf or TdrReadBuf and pass it to the stream overloads. The stream overloads clamp cutVer
 * and then write or read the fields in one fixed order, which both sides must share for the bytes
 * to round-trip.
 */
using tsf4g_tdr_csharp;

namespace net
{
	public class PlayerMarriageTaskData	: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 11, so 11 is the only usable cut version: a cutVer
		/// of 0 or above 11 becomes 11, and 1 to 10 is refused with TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 11;
		public static readonly uint CURRVERSION = 11;
		public byte  bCurrTaskStep;
		public int  iAcceptTime;
		public byte  bAward;
		public PlayerMarriageTaskData()
		{
		}
    
		/// <summary>
		/// Does no setup and returns TDR_NO_ERROR; the fields keep their C# default of zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
    
		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size beyond its
		/// length. buffer and usedSize are replaced only when the stream pack succeeds, so after an
		/// error usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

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
        
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
        
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
        
			// Fields go out as a byte, a 32-bit int and a byte, so a packed record takes 6 bytes;
			// unpack and load read them back in this same order.
			iRet = destBuf.writeUInt8((byte)(bCurrTaskStep));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = destBuf.writeInt32((int)(iAcceptTime));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = destBuf.writeUInt8((byte)(bAward));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			return iRet;
		}
        
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        
			// usedSize is taken from the read buffer even when unpack failed, so after an error it
			// shows how far reading got.
			usedSize = srcBuf.getUsedSize();
        
			return iRet;
		}
        
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
        
			// Each field is overwritten as it is read, so if a later read fails the earlier fields
			// already hold the new values.
			iRet = srcBuf.readUInt8(ref bCurrTaskStep);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = srcBuf.readInt32(ref iAcceptTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = srcBuf.readUInt8(ref bAward);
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
			// This call is the only step that separates load from unpack; the version checks and
			// field order are the same.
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
        
			iRet = srcBuf.readUInt8(ref bCurrTaskStep);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = srcBuf.readInt32(ref iAcceptTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = srcBuf.readUInt8(ref bAward);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			return iRet;
		}
    
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
        
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
			buffer = destBuf.getVisualBuf();
        
			return iRet;
		}
    
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			// Prints each field with its bracketed name in decimal form and stops at the first
			// error from printVariable.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrTaskStep]", "{0:d}", bCurrTaskStep);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAcceptTime]", "{0:d}", iAcceptTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAward]", "{0:d}", bAward);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	
        
			return iRet;
    
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
        
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so the
			// byte-array overload also ends with this result once its buffer check passes.
			return 	TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
