/*
 * Converts a request holding a single byte, bDisplayType, to and from TDR buffers, and renders it
 * as text. Each byte-array method checks the array against size, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and calls the same-named buffer overload. That overload settles cutVer and moves the
 * one field. unpack and load read the same field and differ only in that load first calls
 * disableEndian on the reader. visualize collects text in a TdrVisualBuf, and getSizeInfo computes
 * no size.
 */
namespace net
{
	public class CSReqDelMailList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bDisplayType;
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; with
		/// both at 1, every accepted cutVer ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			return errMacrochecon;
		}

		/// <summary>
		/// A null or empty array, or a size larger than the array, is refused before anything is
		/// written. buffer and usedSize are replaced only when the inner pack succeeds, so on
		/// failure the caller's usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			errMacrochecon = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == errMacrochecon)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return errMacrochecon;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the current version, and one above CURRVERSION is lowered to it:
			// cutVer 0 and cutVer 5 both become 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			errMacrochecon = destBuf.writeUInt8(bDisplayType);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}
			
 			return errMacrochecon;
		}
		
		/// <summary>
		/// Unlike pack, this sets usedSize from the reader whatever the inner unpack returns.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errMacrochecon = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errMacrochecon;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			errMacrochecon = srcBuf.readUInt8(ref this.bDisplayType);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

 			return errMacrochecon;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errMacrochecon = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errMacrochecon;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is what sets load apart from unpack. It runs on the caller's reader,
			// passed by ref, before the version check, so it takes place even when load then
			// returns an error.
			srcBuf.disableEndian();
			
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			errMacrochecon = srcBuf.readUInt8(ref this.bDisplayType);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

 			return errMacrochecon;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Emits one entry labeled [bDisplayType], with the byte formatted as a decimal number.
			errMacrochecon = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDisplayType]", "{0:d}", this.bDisplayType);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

 			return errMacrochecon;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errMacrochecon = getSizeInfo(srcBuf, ref sizeInfo);
			
			return errMacrochecon;
		}
		
		/// <summary>
		/// Neither reads srcBuf nor sets sizeInfo; it always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO,
		/// so it cannot tell a caller the message length.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

}
