/*
 * Defines a record of two unsigned 32-bit values, a buff ID and a buff time, and moves it between
 * objects and TDR buffers. The byte-array overloads validate the array, wrap it in a TdrWriteBuf
 * or TdrReadBuf, and delegate to the buffer overloads. The buffer overloads clamp cutVer and then
 * process unBuffID before unBuffTime. load differs from unpack only by calling disableEndian on
 * the read buffer first. visualize prints both fields through TdrBufUtil.printVariable, and
 * getSizeInfo always reports that no size info is set.
 */
namespace net 
{
	public class SpellBuffInfo : IPackable,IUnpackable, tsf4g_csharp_interface
	{
		//version info
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		//entry data
		public uint 	unBuffID;		//(下标0)
		public uint 	unBuffTime;		//(下标1)
	
	
		//(0)construct
		public TdrError.ErrorType construct()
		{
			// There is no state to set up, so construct always returns TDR_NO_ERROR.
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		//(1)pack
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int  usedSize,uint cutVer)
		{
			// This rejects a null array, an empty array, or a size past the array's end; only then
			// is a write buffer created over it.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's buffer and usedSize change only when pack fully succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. Because both constants
			// are 1, any request, such as 0 or 5, ends as 1 and passes the BASEVERSION test.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			// Both fields are written with writeUInt32. Keeping the order ID then time matches the
			// reads in unpack and load.
			iRet = destBuf.writeUInt32(unBuffID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(unBuffTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(2)unpack
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int  usedSize,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is updated even when unpack returns an error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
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
	
			// If the second read fails, unBuffID has already been overwritten while unBuffTime may
			// still hold its old value.
			iRet = srcBuf.readUInt32(ref this.unBuffID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref this.unBuffTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(3)load
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int  usedSize,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// disableEndian runs before the version checks. That call is the only difference
			// between load and unpack.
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
	
			iRet = srcBuf.readUInt32(ref this.unBuffID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref this.unBuffTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(4)visualize
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			// Both values are cast to uint and printed in decimal under their bracketed names.
			// Printing stops at the first failure.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[unBuffID]", "{0:d}", (uint)this.unBuffID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[unBuffTime]", "{0:d}", (uint)this.unBuffTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(5)get_sizeinfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			// This overload checks only for an empty array and for size exceeding its length
			// before building the read buffer.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
	
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// With no size-info field defined, this overload always fails with
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
