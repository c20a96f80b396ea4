/*
 * Serializes one limited-purchase record, which is three 32-bit integers and a one-byte expire
 * type followed by a LimitItemExpireInfo union. The expire type chooses the union member. It is
 * always written or read before the union, because its value becomes the unionSelector passed to
 * stExpireInfo's pack, unpack, load and visualize. The byte-array entry points validate the buffer
 * and wrap it, then call the buffer-object overloads, which stop at the first non-success TdrError
 * code. LimitItemNode is the element type of the fixed-size record arrays in MallLimitItemRecord
 * and WorldLimitItemRecord.
 */
using System;
namespace net
{
	public class LimitItemNode:IPackable,IUnpackable,tsf4g_csharp_interface 
	{
		public LimitItemNode()
		{
			// stExpireInfo is allocated here so every union call below has an object to work on.
			stExpireInfo = new LimitItemExpireInfo();
		}
		public int iProductID;
		public int iBuyCnt;
		public int iAddTime;
		/// <summary>
		/// bExpireType is both a plain byte in the stream and the selector for stExpireInfo.
		/// Changing it after unpacking changes the selector later passed to pack and visualize.
		/// </summary>
		public byte bExpireType;
		public LimitItemExpireInfo stExpireInfo;
		public static readonly uint BASEVERSION = (uint)(1);
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so after clamping every accepted cutVer is 1: 0
		/// becomes 1, 7 becomes 1, and 1 stays 1.
		/// </summary>
		public static readonly uint CURRVERSION = (uint)(1);
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null or empty array, or a size larger than the array, returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
			if( null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			iRet = this.pack(ref destBuf, (uint)(cutVer));
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet){
				// buffer and usedSize are updated only when packing succeeded.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
			
			// The stream order is iProductID, iBuyCnt, iAddTime, bExpireType, then the union.
			// unpack and load read in this same order, so reordering here means changing all three
			// methods.
			iRet = destBuf.writeInt32((Int32)iProductID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet = destBuf.writeInt32((Int32)iBuyCnt);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet = destBuf.writeInt32((Int32)iAddTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet = destBuf.writeUInt8((byte)bExpireType);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			/*pack union LimitItemExpireInfo*/
			
			long unionSelector = (int)(bExpireType);
			// The byte is widened to a long selector, so an expire type of 0 to 255 passes through
			// as is; for example, bExpireType 3 gives unionSelector 3.
			iRet = this.stExpireInfo.pack(unionSelector, ref destBuf, cutVer);
			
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
			// usedSize is set whether or not unpack succeeded.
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
			
			iRet  = srcBuf.readInt32(ref iProductID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet  = srcBuf.readInt32(ref iBuyCnt);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet  = srcBuf.readInt32(ref iAddTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// bExpireType must be read before the union, since the union is decoded with it as the
			// selector. Reading the union first would use the selector left from the previous
			// contents.
			iRet  = srcBuf.readUInt8(ref bExpireType);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			/*unpack union LimitItemExpireInfo*/
			
			long unionSelector = (int)(bExpireType);
			iRet = this.stExpireInfo.unpack(unionSelector, ref srcBuf, cutVer);
			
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
			
			// disableEndian is called only in load. Otherwise load reads the same fields in the
			// same order as unpack and hands the union to stExpireInfo.load.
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
			
			iRet  = srcBuf.readInt32(ref iProductID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet  = srcBuf.readInt32(ref iBuyCnt);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet  = srcBuf.readInt32(ref iAddTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet  = srcBuf.readUInt8(ref bExpireType);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			/*load union LimitItemExpireInfo*/
			
			long unionSelector = (int)(bExpireType);
			iRet = this.stExpireInfo.load(unionSelector, ref srcBuf, cutVer);
			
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
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iProductID]","{0:d}",iProductID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iBuyCnt]","{0:d}",iBuyCnt);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iAddTime]","{0:d}",iAddTime);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// bExpireType is printed as a number before the union heading, and the same value then
			// selects what stExpireInfo prints.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bExpireType]","{0:d}",bExpireType);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stExpireInfo]",true);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*visualize union type */
			long unionSelector = (int)(bExpireType);
			// A negative indent passes through unchanged, and a non-negative one is raised by one
			// for the union's lines.
			if (0 > indent) {
				iRet = this.stExpireInfo.visualize( unionSelector, ref destBuf, indent, separator );
			} else {
				iRet = this.stExpireInfo.visualize( unionSelector, ref destBuf, indent+1, separator );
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
			// Only length and size are checked here; the result comes from the overload below.
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			/*only basic entry has sizeinfo , can not get sizeinfo of struct*/
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
