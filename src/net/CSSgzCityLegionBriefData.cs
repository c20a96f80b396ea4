using System;

namespace net{
/// <summary>
/// Short legion record: an ID, a length-prefixed NUL-terminated name of at most 32 bytes including
/// the terminator, a world ID and a city ID.
/// </summary>
public class CSSgzCityLegionBriefData : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION=1;
	public static readonly uint CURRVERSION=1;
	public System.UInt64 ullLegionID;
	public static readonly uint LENGTH_szLegionName=32;
	public byte[] szLegionName;
	public System.Int32 iLegionWorldID;
	public System.Int32 iCtiyID;
	public CSSgzCityLegionBriefData()
	{
	// 32 matches LENGTH_szLegionName; unpack may later replace this array with a shorter one.
	szLegionName = new byte[32];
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
		if( null == buffer  || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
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
		if ( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = destBuf.writeUInt64(ullLegionID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		/*pack变长数组szLegionName的相应长度的结构变量*/
		int iBeginPos = destBuf.getUsedSize();
		
		iRet = destBuf.reserve(4);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}
		int iBeginUsedSize = destBuf.getUsedSize();
		
		
		
		/*pack变长数组szLegionName*/
		int i0 = TdrTypeUtil.cstrlen(szLegionName);
		
		// The name must leave room for the NUL, so at most 31 characters go out; for "Wei" the
		// length written is 4.
		if( i0 >= (int) LENGTH_szLegionName )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString( szLegionName, i0 );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
		
		// The terminator is written explicitly because writeCString is given only i0 bytes.
		iRet = destBuf.writeUInt8(0);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		

		// The stored length counts the name plus its NUL, not the 4-byte prefix itself.
		int iLen = destBuf.getUsedSize() - iBeginUsedSize;

		iRet = destBuf.writeUInt32((uint) iLen, iBeginPos);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}
		


		iRet = destBuf.writeInt32(iLegionWorldID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = destBuf.writeInt32(iCtiyID);
		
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
		
		
		iRet = srcBuf.readUInt64(ref ullLegionID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		uint iSize0 = 0;
		iRet = srcBuf.readUInt32(ref iSize0);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
		// A length claiming more bytes than remain is rejected before any allocation or copy.
		if ( iSize0 > srcBuf.getLeftSize() )
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// The array grows to the received length only up to 32; it is never shrunk, so a longer
		// buffer from an earlier read keeps its old tail past the new NUL.
		if(iSize0>szLegionName.GetLength(0))
		{
		if(iSize0<=LENGTH_szLegionName)
		{
			szLegionName = new byte[iSize0];
		}
		else
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		}
		
		if( 1 > iSize0 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		/*unpack变长数组szLegionName*/
		iRet = srcBuf.readCString(ref szLegionName, (int)iSize0);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// The last byte inside the declared length must be the NUL terminator.
		if( 0 != szLegionName[iSize0 - 1] )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// An embedded NUL earlier in the name makes cstrlen + 1 differ from iSize0, and such input
		// is rejected.
		int i0 = TdrTypeUtil.cstrlen(szLegionName) + 1;
		
		if( i0 != iSize0 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		


		iRet = srcBuf.readInt32(ref iLegionWorldID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = srcBuf.readInt32(ref iCtiyID);
		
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
		
		
		iRet = srcBuf.readUInt64(ref ullLegionID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		// Load uses a fixed 32-byte name field with no length prefix and no terminator check,
		// unlike unpack.
		uint iSize0 = 32;
		
		if(szLegionName.GetLength(0)<iSize0)
		{
			szLegionName = new byte[LENGTH_szLegionName];
		}

		/*load变长数组szLegionName*/
		iRet = srcBuf.readCString(ref szLegionName, (int)iSize0);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iLegionWorldID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = srcBuf.readInt32(ref iCtiyID);
		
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
	
		/*访问ullLegionID*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[ullLegionID]","{0:d}",ullLegionID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
		/*访问szLegionName*/
		iRet = TdrBufUtil.printString(ref destBuf,indent,separator, "[szLegionName]",szLegionName);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
		/*访问iLegionWorldID*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iLegionWorldID]","{0:d}",iLegionWorldID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
		/*访问iCtiyID*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iCtiyID]","{0:d}",iCtiyID);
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
		if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//no size info
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}//class

}//package
