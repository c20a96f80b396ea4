/*
 * Serializes a request record of iActID (an int) followed by bQuality (a byte) to and from Tdr
 * byte buffers, and renders both fields as text. The byte[] overloads check the array, wrap it in
 * a TdrWriteBuf or TdrReadBuf, and call the buffer overloads, which clamp cutVer and then move the
 * fields in a fixed order. That order, iActID then bQuality, is the wire layout, so pack, unpack
 * and load must keep it identical. load matches unpack except that it calls disableEndian on the
 * read buffer first. Every step returns a TdrError.ErrorType and stops at the first failure.
 */
namespace net
{
	public class CSReqModifyFamilyActQuality : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iActID;
		public byte bQuality;

		/// <summary>
		/// Performs no initialization of iActID or bQuality and always returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			
			return _error;
		}




		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond the array length, fails here before any
			// buffer object is created.
			if( (null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType _error = pack(ref destBuf, cutVer);
			// The caller's buffer and usedSize change only when packing succeeded.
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
			
			// cutVer 0, or any value above CURRVERSION, is replaced by CURRVERSION. With both
			// constants at 1, every value ends up as 1, for example 3 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




			// The 32-bit iActID goes first, then the single byte bQuality, for 4 + 1 = 5 bytes of
			// field data.
			_error = destBuf.writeInt32(iActID);
			if( TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
				return _error;
			}


			// If this write fails, the iActID bytes already written stay in destBuf, but the
			// byte[] wrapper then leaves buffer and usedSize unassigned.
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
			// usedSize is assigned whether or not unpack succeeded.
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




			// If this read fails, the method returns before bQuality, so bQuality keeps its
			// previous value.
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
			// Unlike unpack, load calls disableEndian on the caller's buffer (passed by ref)
			// before reading the same two fields in the same order.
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

			// The text is copied out even on failure and may be incomplete.
			buffer = dest.getVisualBuf();
			
			return _error;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			



			// iActID prints in decimal and bQuality in two-digit hex, so an iActID of 42 and a
			// bQuality of 10 print as 42 and 0x0a.
			TdrError.ErrorType iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActID]", "{0:d}", iActID);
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
			// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was, whatever
			// the buffer holds.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
}
