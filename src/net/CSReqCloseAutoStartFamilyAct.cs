/*
 * Serializes a request record that holds a single int, iActID, to and from Tdr byte buffers, and
 * renders it as text. The byte[] overloads of pack, unpack and load check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those overloads clamp cutVer
 * and then move the field. load reads exactly as unpack does, but first calls disableEndian on the
 * read buffer. Every method returns a TdrError.ErrorType status and stops at the first result
 * other than TDR_NO_ERROR.
 */
namespace net
{
	public class CSReqCloseAutoStartFamilyAct : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iActID;

		/// <summary>
		/// Leaves iActID untouched and always reports TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			
			return _error;
		}




		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
		{
			// Rejects a null or zero-length array, and a size larger than the array, so the write
			// buffer is never built over more bytes than exist.
			if( (null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType _error = pack(ref destBuf, cutVer);
			// buffer and usedSize are assigned only on success; after a failure the caller's
			// usedSize keeps whatever value it had before the call.
			if (TdrError.ErrorType.TDR_NO_ERROR == _error)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return _error;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. With both constants at 1, 0
			// becomes 1 and 7 becomes 1, so every input leaves this step as 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




			// The whole record is this one 32-bit field, so unpack and load must read exactly one
			// Int32 to stay in step with what pack writes.
			_error = destBuf.writeInt32(iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			return _error;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, so it reports how far the read buffer got.
			usedSize = srcBuf.getUsedSize();
			
			return _error;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




			_error = srcBuf.readInt32(ref this.iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			return _error;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType _error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return _error;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This is the only step that differs from unpack. Because srcBuf is passed by ref,
			// disableEndian acts on the caller's buffer before any field is read.
			srcBuf.disableEndian();
			
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




			_error = srcBuf.readInt32(ref this.iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			return _error;
		}




		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf dest = new TdrVisualBuf();

			TdrError.ErrorType _error = visualize(ref dest, indent, separator);

			// buffer receives the text even when an error is returned, so it may hold a partial
			// rendering.
			buffer = dest.getVisualBuf();
			
			return _error;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			



			// Writes the field under the label "[iActID]" in decimal, so 42 prints as 42.
			TdrError.ErrorType iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActID]", "{0:d}", iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return _error;
			
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
			
			return _error;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo. The byte[]
			// overload only puts its argument checks in front of this.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
}
