using System;

namespace net{
/// <summary>
/// Wire record for one world entry: a single 32-bit world ID with no length prefix, so a packed
/// node is always exactly 4 bytes.
/// </summary>
public class SgzNormalWorldNode : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION=1;
	public static readonly uint CURRVERSION=1;
	public System.Int32 iWorldID;
	public SgzNormalWorldNode()
	{
	}
/*
 * construct the struct
 */
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
/*
 * pack host-order struct var to little or big netbyte-order stream buffer
 */
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty buffer and a size larger than the array, before any byte is
		// written.
		if( null == buffer  || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// The buffer and used size are handed back only on success; on failure usedSize keeps
			// the caller's value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
/*
 * real pack host-order struct var to dest netbyte-order stream buffer
 */
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		/*no input check for destBuf var as it has been checked by the caller*/
		/*check outer buf's validity is the duty of caller*/
			
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		/* calculate real version to pack */
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
			
		}
		// With both versions at 1 this never fires after the clamp above, but it guards any future
		// raise of BASEVERSION.
		if ( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = destBuf.writeInt32(iWorldID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		return iRet;
	}
/*
 * unpack little or big netbyte-order stream buffer to host-order struct var
 */
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
		
		// usedSize is set even when unpacking fails, so it reports how far the read got before the
		// error.
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
/*
 * real unpack src netbyte-order stream buffer to host-order struct var
 */
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		/*no input check for destBuf var as it has been checked by the caller*/
		/*check outer buf's validity is the duty of caller*/
			
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if ( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readInt32(ref iWorldID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		return iRet;
	}
/*
 * load stream buffer to host-order struct var
 */
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
/*
 * real load stream buffer to host-order struct var
 */
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		/*disable endian when load from tlv stream*/
		srcBuf.disableEndian();
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if ( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readInt32(ref iWorldID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		return iRet;
	}
/*
 * convert variable's value to string for tlv to xml
 */
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref destBuf,indent, separator);
		
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}
/*
 * convert variable's value to string for tlv to xml
 */
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		/*no input check for destBuf var as it has been checked by the caller*/
		/*check outer buf's validity is the duty of caller*/
	
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		/*访问iWorldID*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iWorldID]","{0:d}",iWorldID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
/*
 * get size info from stream buffer to judge whether have enough buffer to load host-order struct var
 */
	
	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
	{
		// Unlike pack and unpack, there is no null check here, so a null buffer throws instead of
		// returning an error code.
		if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// This type carries no size prefix, so it always reports that no size info is set.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//no size info
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}//class

}//package
