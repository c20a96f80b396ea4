/*
 * Defines the integer codes for buy-exp notify reasons, complete types and level-lag notify
 * reasons, plus a request message whose only payload is one 32-bit integer. Its byte-array methods
 * check the array, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads.
 * Those overloads bring cutVer into range and then write or read iReserver. load differs from
 * unpack only in turning off the read buffer's endian handling first. visualize renders the field
 * as text, and getSizeInfo reports that the message has no size field.
 */
namespace net
{
	public class MACROS_BUY_EXP_CS_PROTO
	{
		/// <summary>
		/// Notify reasons run 0 to 4, and the complete-type group below reuses 0 and 1, so a code
		/// means something only within its own group.
		/// </summary>
		public const int ENM_BUY_EXP_NOTIFY_REASON_OTHER = (0);
		public const int ENM_BUY_EXP_NOTIFY_REASON_GET_DATA = (1);
		public const int ENM_BUY_EXP_NOTIFY_REASON_RELEASE = (2);
		public const int ENM_BUY_EXP_NOTIFY_REASON_COMPLETE = (3);
		public const int ENM_BUY_EXP_NOTIFY_REASON_FIRST_LOGIN = (4);
		public const int ENM_BUY_EXP_COMPLETE_TYPE_FREE = (0);
		public const int ENM_BUY_EXP_COMPLETE_TYPE_PAY = (1);
		/// <summary>
		/// This group starts at 1 and has no 0 entry.
		/// </summary>
		public const int ENM_LEVEL_LAG_NOTIFY_REASON_NOTIFY_DATA = (1);
		public const int ENM_LEVEL_LAG_NOTIFY_REASON_AWARD_REACH = (2);
		public const int ENM_LEVEL_LAG_NOTIFY_REASON_AWARD_RECEIVED = (3);
		public const int ENM_LEVEL_LAG_NOTIFY_REASON_ACT_COMPLETE = (4);
	}
}


namespace net
{
	public class CSReqBuyExpGetData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The only payload field. It stays 0 after construction, and pack writes it as a 4-byte
		/// integer.
		/// </summary>
		public int iReserver;
		public CSReqBuyExpGetData()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array (for example size 8
			// on a 4-byte array), before any buffer is built.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Copies back the buffer and used size only on success. On failure, both ref
				// arguments keep the values the caller passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 means the current version, and any value above CURRVERSION is lowered
			// to it, so 0 and 7 both become 1 here.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeInt32(iReserver);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			// usedSize is assigned even when unpack fails, so it reports how much the read buffer
			// consumed before the error.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref iReserver);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
			// The call is made on the caller's buffer, which is passed by ref, before the version
			// check runs. It therefore stays in effect even if load then returns an error.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref iReserver);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// The text is copied out whether or not printing succeeded, so after a failure it may
			// hold only the part printed before the error.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserver]", "{0:d}", iReserver);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
		 	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		 	
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 		 
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and sizeInfo keeps
			// whatever value the caller passed.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
