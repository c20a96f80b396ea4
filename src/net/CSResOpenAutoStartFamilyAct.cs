/*
 * Serializes a response record of bResult, iActID, bAutoStartState, bStartHour and bStartMin to
 * and from Tdr byte buffers, and formats it as text. iActID is an int; the other four fields are
 * single bytes. The byte[] overloads validate the array, wrap it in a TdrWriteBuf or TdrReadBuf,
 * and delegate to the buffer overloads. Those clamp cutVer, then process the five fields strictly
 * in declaration order, and that order defines the wire layout. load is unpack preceded by a
 * disableEndian call on the read buffer. Each step returns a TdrError.ErrorType, and processing
 * halts at the first failure.
 */
namespace net
{
	public class CSResOpenAutoStartFamilyAct : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bResult;
		public int iActID;
		public byte bAutoStartState;
		public byte bStartHour;
		public byte bStartMin;

		/// <summary>
		/// construct sets none of the five fields and reports TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			
			return _error;
		}




		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
		{
			// Rejects a null array, a zero-length array, or a size past the end of the array
			// before any buffer object is made.
			if( (null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType _error = pack(ref destBuf, cutVer);
			// On a failed pack, buffer is not reassigned and usedSize is not touched.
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
			
			// Any cutVer of 0, or one above CURRVERSION, is replaced with CURRVERSION. Because
			// BASEVERSION and CURRVERSION are both 1, e.g. 0 → 1 and 9 → 1, every input reaches
			// the next check as 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




			// Byte layout is bResult, iActID (Int32), bAutoStartState, bStartHour, bStartMin, for
			// 1 + 4 + 1 + 1 + 1 = 8 bytes of field data. A new or moved field has to be changed
			// identically in pack, unpack and load.
			_error = destBuf.writeUInt8(bResult);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			// A failure at any of these writes returns immediately, leaving the fields already
			// written in destBuf and skipping the rest.
			_error = destBuf.writeInt32(iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			_error = destBuf.writeUInt8(bAutoStartState);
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
			// usedSize is filled in even when unpack returns an error, reflecting the bytes
			// consumed before it stopped.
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




			// Reads overwrite fields in sequence. If the read of bAutoStartState fails, bResult
			// and iActID already hold new values, while the last three fields keep their previous
			// ones.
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


			_error = srcBuf.readUInt8(ref this.bAutoStartState);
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
			// disableEndian is applied to the caller's buffer, passed by ref, before the five
			// reads. The reads then mirror unpack field for field.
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


			_error = srcBuf.readUInt8(ref this.bAutoStartState);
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

			// The rendering is handed back in buffer even when visualize reports an error.
			buffer = dest.getVisualBuf();
			
			return _error;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			



			// Every byte field prints as two-digit hex and iActID prints in decimal. A bStartHour
			// of 20 shows as 0x14 and a bStartMin of 5 as 0x05.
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

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAutoStartState]", "0x{0:x2}", bAutoStartState);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case, with sizeInfo left unassigned.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
}
