/*
 * Serializes a request record of iActID (an int) followed by two bytes, bStartHour and bStartMin,
 * to and from Tdr byte buffers, and formats it as text. Each byte[] overload validates the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to its buffer overload. The buffer
 * overloads clamp cutVer, then write or read the three fields in declaration order. load repeats
 * unpack after calling disableEndian on the read buffer. A non-success TdrError.ErrorType from any
 * step is returned at once, and the remaining fields are skipped.
 */
namespace net
{
	public class CSReqOpenAutoStartFamilyAct : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iActID;
		public byte bStartHour;
		public byte bStartMin;

		/// <summary>
		/// Leaves all three fields as they are and always returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			
			return _error;
		}




		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
		{
			// Guards against a null array, an empty array, or a size that exceeds the array's
			// length; any of these returns TDR_ERR_INVALID_BUFFER_PARAMETER.
			if( (null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType _error = pack(ref destBuf, cutVer);
			// Only a successful pack reassigns buffer from getBeginPtr and reports usedSize; on
			// error both keep the caller's values.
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
			
			// Clamps cutVer: 0 or anything above CURRVERSION becomes CURRVERSION. Since
			// BASEVERSION and CURRVERSION are both 1, every value comes out as 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




			// Layout is iActID (Int32), then bStartHour, then bStartMin (one byte each), for 4 + 1
			// + 1 = 6 bytes of field data. Reordering these lines changes the wire format.
			_error = destBuf.writeInt32(iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = destBuf.writeUInt8(bStartHour);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = destBuf.writeUInt8(bStartMin);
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
			// Assigned even when unpack fails, so the caller sees how far reading advanced.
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


			// If an earlier read failed, control never reaches here, so bStartHour and bStartMin
			// keep their old values. A failure here leaves iActID already overwritten.
			_error = srcBuf.readUInt8(ref this.bStartHour);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = srcBuf.readUInt8(ref this.bStartMin);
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
			// Because srcBuf is passed by ref, disableEndian changes the caller's buffer; after
			// that, load reads exactly what unpack reads.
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


			_error = srcBuf.readUInt8(ref this.bStartHour);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = srcBuf.readUInt8(ref this.bStartMin);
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

			// The rendering is returned in buffer even when an error code comes back.
			buffer = dest.getVisualBuf();
			
			return _error;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			



			TdrError.ErrorType iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActID]", "{0:d}", iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Both byte fields print as two-digit hex: a bStartHour of 9 shows as 0x09 and a
			// bStartMin of 30 as 0x1e, while iActID prints in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartHour]", "0x{0:x2}", bStartHour);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartMin]", "0x{0:x2}", bStartMin);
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
			// Unconditionally returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or
			// setting sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
}
