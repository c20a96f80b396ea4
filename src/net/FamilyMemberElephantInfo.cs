/*
 * Serializes a single signed 32-bit value, iBetValue, through the Tdr buffer layer in three ways:
 * pack writes it, unpack reads it back, and load reads it after calling disableEndian on the
 * source buffer. Each byte-array overload checks the array and wraps it in a TdrWriteBuf or
 * TdrReadBuf. It then hands off to the matching buffer overload, which does the field work.
 * visualize renders the value as labelled text, and getSizeInfo reports that no size information
 * is set. Every method reports its outcome as a TdrError code.
 */
namespace net
{
	public class FamilyMemberElephantInfo: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// This is the only field on the wire. pack, unpack and load all move it as an Int32, so a
		/// record packs to exactly one Int32.
		/// </summary>
		public int iBetValue;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Does no work and returns TDR_NO_ERROR, so iBetValue keeps its default of 0.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before any buffer is
			// built. For example, size 8 with a 4-byte array is rejected.
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iTmpRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize are written back only on success, so a failed pack leaves the
			// caller's usedSize untouched.
			if (iTmpRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iTmpRet;	
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Normalises the requested version: 0 or anything above CURRVERSION becomes
			// CURRVERSION. With both constants at 1, a cutVer of 0 or 7 is treated as 1.
			if( 0 == cutVer || CURRVERSION < cutVer ) { cutVer = CURRVERSION; }
			if( BASEVERSION > cutVer ) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = destBuf.writeInt32(this.iBetValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) { cutVer = CURRVERSION; }
			if( BASEVERSION > cutVer ) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readInt32(ref this.iBetValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load calls disableEndian before reading. Because the buffer is passed
			// by ref, the call acts on the caller's own buffer.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) { cutVer = CURRVERSION; }
			if( BASEVERSION > cutVer ) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readInt32(ref this.iBetValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf DestBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref DestBuf, indent, separator);
			buffer = DestBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the field as a decimal number under the label [iBetValue].
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBetValue]", "{0:d}", this.iBetValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		
		 public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{	
			
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);		
			return iRet;
		}
		
		
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{			
			// Returns the not-set code without reading srcBuf or touching sizeInfo, so sizeInfo
			// keeps whatever the caller passed in.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
