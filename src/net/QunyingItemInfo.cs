

/*
 * Holds one item entry, made of a number, two single-byte values and a count, and converts it to
 * and from a byte stream. The byte[] overloads check the buffer, wrap it, and defer to the buffer
 * overloads. Those overloads handle the four fields in one fixed order and stop at the first
 * non-success code. There are no arrays or counts, so unpack and load read the same fields and
 * differ only in load switching off the buffer's endian handling first. visualize prints the same
 * fields as text.
 */
namespace net
{
	public class QunyingItemInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// With both versions at 1, any cutVer, including 0 or 9, is clamped to 1, so the too-small
		/// branch cannot fire.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Always succeeds without touching any field.
		/// </summary>
		public TdrError.ErrorType construct(){
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			return ret;
		}
	
		
		/// <summary>
		/// A null, empty or too-short array is rejected first. buffer and usedSize change only when
		/// packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size ,ref int usedSize, uint cutVer)  {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			 
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
           
		}
		
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)  {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Wire order is iItemNO as a 32-bit integer, bColor and iPrefix as one unsigned byte
			// each, then iCount as a 32-bit integer. unpack, load and visualize follow the same
			// order.
			ret = destBuf.writeInt32(iItemNO);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = destBuf.writeUInt8(bColor);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = destBuf.writeUInt8(iPrefix);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = destBuf.writeInt32(iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			return ret;
		}
		
		/// <summary>
		/// usedSize is reported even when reading fails, showing how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)  {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
			
		}
		
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)  {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
			
			// Fields read before a failure keep their new values, so a short buffer can leave the
			// object partly updated.
			ret = srcBuf.readInt32(ref iItemNO);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readUInt8(ref bColor);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readUInt8(ref iPrefix);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			return ret;
		}
		
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)  {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
			
		}
		
		/// <summary>
		/// These are the same field reads as unpack; the only difference is the endian switch on
		/// the buffer before reading.
		/// </summary>
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)  {
			srcBuf.disableEndian();
			 
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
			
			ret = srcBuf.readInt32(ref iItemNO);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readUInt8(ref bColor);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readUInt8(ref iPrefix);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			return ret;
		}
		
		/// <summary>
		/// The string is assigned even when printing fails partway.
		/// </summary>
		public TdrError.ErrorType visualize (ref string buffer, int indent  , char separator ){
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent , separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		
		/// <summary>
		/// Each field is printed as a decimal number under its bracketed name, in wire order.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent  , char separator )  {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[iItemNO]", "{0:d}", new object[]{iItemNO});
			
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[bColor]", "{0:d}", new object[]{bColor});
			
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[iPrefix]", "{0:d}", new object[]{iPrefix});
			
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[iCount]", "{0:d}", new object[]{iCount});
			
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			return ret;
		}
		
		/// <summary>
		/// Only the bounds are checked before deferring, so the result is the fixed error from the
		/// overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo )  {
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			 
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
			  
		}
		
		/// <summary>
		/// Always reports that no size info is set and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo )  {
			
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		public int iItemNO;

		/// <summary>
		/// bColor and iPrefix each travel as one unsigned byte, so each holds 0 to 255.
		/// </summary>
		public byte bColor;

		public byte iPrefix;

		public int iCount;
	}
	 
}
