/*
 * Converts a one-byte request body to and from TDR buffers, and renders it as text. Each
 * byte-array entry point (pack, unpack, load, getSizeInfo) checks the array and size, wraps the
 * array in a TdrWriteBuf or TdrReadBuf, and passes it to the buffer overload. That overload clamps
 * the requested version and then writes or reads bReserve. load differs from unpack only in
 * calling disableEndian on the read buffer first. visualize prints the field into a TdrVisualBuf
 * through TdrBufUtil.printVariable.
 */
namespace net
{
	public class CSDismissBattle3v3TeamReq : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The whole payload is this one byte, written with writeUInt8 and read with readUInt8, so
		/// a packed message is 1 byte long.
		/// </summary>
		public byte bReserve;
		
		public CSDismissBattle3v3TeamReq()
		{
		}
		
		/// <summary>
		/// Oldest and newest layout versions; both are 1, so a cutVer of 0, 1 or anything larger
		/// resolves to version 1.
		/// </summary>
		public readonly static uint BASEVERSION = (uint)1;
		public readonly static uint CURRVERSION = (uint)1;
		/// <summary>
		/// There is nothing to initialise, so this returns TDR_NO_ERROR every time.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array; a size of 0 on a
			// non-empty array passes this check.
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf localWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref localWriteBuf, cutVer);
			// buffer and usedSize change only on success; after an error the caller's usedSize
			// keeps its previous value.
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = localWriteBuf.getBeginPtr();
				usedSize = localWriteBuf.getUsedSize();
			}
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// 0 means "current", and a request newer than CURRVERSION is lowered to it; for
			// example, cutVer 7 becomes 1.
			if (((cutVer == 0) 
						|| (CSDismissBattle3v3TeamReq.CURRVERSION < cutVer)))
			{
				cutVer = CSDismissBattle3v3TeamReq.CURRVERSION;
			}
			
			// While both constants are 1, the clamp leaves cutVer at 1, so this check passes for
			// every input.
			if (CSDismissBattle3v3TeamReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeUInt8(this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf localReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref localReadBuf, cutVer);
			// Set even when unpacking fails, so it shows how far the reader got.
			usedSize = localReadBuf.getUsedSize();
			
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (((cutVer == 0) 
						|| (CSDismissBattle3v3TeamReq.CURRVERSION < cutVer)))
			{
				cutVer = CSDismissBattle3v3TeamReq.CURRVERSION;
			}
			
			if (CSDismissBattle3v3TeamReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt8(ref this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf localReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref localReadBuf, cutVer);
			usedSize = localReadBuf.getUsedSize();
			
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This is the only step that sets load apart from unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (((cutVer == 0) 
						|| (CSDismissBattle3v3TeamReq.CURRVERSION < cutVer)))
			{
				cutVer = CSDismissBattle3v3TeamReq.CURRVERSION;
			}
			
			if (CSDismissBattle3v3TeamReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt8(ref this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is returned even if printing stopped with an error.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Prints bReserve as a decimal number under the label [bReserve].
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf tmpReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(tmpReadBuf, ref sizeInfo);
			
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any buffer and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
