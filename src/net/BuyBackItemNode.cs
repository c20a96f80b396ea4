/*
 * Serializes one buy-back entry to and from TDR byte buffers and prints it as indented text: a
 * 32-bit iSellTime followed by a nested ItemDetail. Each byte-array entry point checks the buffer,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to the overload that walks the fields.
 * That overload handles iSellTime first and then stItemDetail, using the same cutVer for both.
 * Reading consumes bytes in exactly the order writing produced them, so this field order must
 * match on both sides. The first non-success TdrError code stops the walk and is returned
 * unchanged.
 */
using System;
namespace net
{
	public class BuyBackItemNode:IPackable,IUnpackable,tsf4g_csharp_interface 
	{
		public BuyBackItemNode()
		{
			// stItemDetail is allocated here so pack, unpack, load and visualize can call into it
			// without a null check.
			stItemDetail = new ItemDetail();
		}
		public Int32 iSellTime;
		public ItemDetail stItemDetail;
		public static readonly uint BASEVERSION = (uint)(1);
		/// <summary>
		/// cutVer values of zero or above CURRVERSION are replaced by CURRVERSION before any field
		/// is read or written.
		/// </summary>
		public static readonly uint CURRVERSION = (uint)(28);
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null or empty array, or a size larger than the array, ends the call here with
			// buffer and usedSize untouched.
			if( null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			iRet = this.pack(ref destBuf, (uint)(cutVer));
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet){
				// The caller's buffer reference and usedSize change only when packing succeeded,
				// so a failed pack leaves usedSize as it was.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// With CURRVERSION 28, a cutVer of 0 or 30 becomes 28, while 5 stays 5 and is passed
			// down to stItemDetail.
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = (byte)CURRVERSION;    
			}
			
			if( BASEVERSION > cutVer )
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeInt32((Int32)iSellTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet = this.stItemDetail.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			iRet = this.unpack(ref srcBuf, cutVer);
			// Unlike pack, this sets usedSize even when unpack fails, so it then reports how far
			// reading got.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = (byte)CURRVERSION;    
			}
			
			if( BASEVERSION > cutVer )
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet  = srcBuf.readInt32(ref iSellTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet = this.stItemDetail.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			
			// load differs from unpack in calling disableEndian on the read buffer first and in
			// using stItemDetail's load path; the field order is the same.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = (byte)CURRVERSION;    
			}
			
			if( BASEVERSION > cutVer )
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet  = srcBuf.readInt32(ref iSellTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet = this.stItemDetail.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			return iRet;
		}
		
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSellTime]","{0:d}",iSellTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stItemDetail]",true);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A negative indent is passed to the nested item unchanged, while zero or more is
			// raised by one so the item's lines print one level deeper.
			if (0 > indent) {
				iRet = this.stItemDetail.visualize(ref destBuf, indent, separator);
			} else {
				iRet = this.stItemDetail.visualize(ref destBuf, indent+1, separator);
			}
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
		ref uint sizeInfo)
		{
			// Only length and size are checked here; the result always comes from the overload
			// below.
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
		/// sizeInfo, so callers get no size from this type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			/*only basic entry has sizeinfo , can not get sizeinfo of struct*/
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
