/*
 * Serializes a response record of bResult (a byte), iActID (an int) and bQuality (a byte) to and
 * from Tdr byte buffers, and renders it as text. The byte[] overloads check the array and wrap it
 * in a TdrWriteBuf or TdrReadBuf for the buffer overloads. Those clamp cutVer and then handle the
 * fields in the order bResult, iActID, bQuality. In this layout a byte leads the record, so pack,
 * unpack and load must all keep that order. load differs from unpack only in calling disableEndian
 * on the read buffer first. Every step's TdrError.ErrorType is checked, and the first failure is
 * returned at once.
 */
namespace net
{
	public class CSResModifyFamilyActQuality : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bResult;
		public int iActID;
		public byte bQuality;

		/// <summary>
		/// No field is reset; the call only returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			
			return _error;
		}




		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
		{
			// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or a size
			// greater than its length.
			if( (null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType _error = pack(ref destBuf, cutVer);
			// buffer and usedSize are written back only after every field packed without error.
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
			
			// cutVer values of 0 or greater than CURRVERSION collapse to CURRVERSION. With both
			// constants at 1, any cutVer ends as 1 here.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




			// bResult goes first, then the 32-bit iActID, then bQuality, for 1 + 4 + 1 = 6 bytes
			// of field data. This order must match the reads in unpack and load.
			_error = destBuf.writeUInt8(bResult);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = destBuf.writeInt32(iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = destBuf.writeUInt8(bQuality);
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
			// usedSize is reported regardless of success.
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




			// Fields are overwritten one at a time. If reading iActID fails, bResult already holds
			// the new byte, while iActID and bQuality keep their earlier values.
			_error = srcBuf.readUInt8(ref this.bResult);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = srcBuf.readInt32(ref this.iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = srcBuf.readUInt8(ref this.bQuality);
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
			// The caller's buffer, passed by ref, has disableEndian applied before the three
			// reads, which follow the same order as unpack.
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




			_error = srcBuf.readUInt8(ref this.bResult);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = srcBuf.readInt32(ref this.iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = srcBuf.readUInt8(ref this.bQuality);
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

			// The text is returned even if printing stopped early on an error.
			buffer = dest.getVisualBuf();
			
			return _error;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			



			// The two byte fields print in two-digit hex and iActID in decimal. A bResult of 0, an
			// iActID of 42 and a bQuality of 255 print as 0x00, 42 and 0xff.
			TdrError.ErrorType iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "0x{0:x2}", bResult);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActID]", "{0:d}", iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bQuality]", "0x{0:x2}", bQuality);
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
			// This overload always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes
			// sizeInfo, so the byte[] overload returns the same code once its checks pass.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
}
