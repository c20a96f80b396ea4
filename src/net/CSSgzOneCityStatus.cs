using System;

namespace net{
/// <summary>
/// Status of one city: ID, a status byte, battle start and end times, then the attacker's and the
/// defender's legion records, in that order.
/// </summary>
public class CSSgzOneCityStatus : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION=1;
	public static readonly uint CURRVERSION=1;
	public System.Int32 iCityID;
	public System.Byte bStatus;
	public System.Int32 iBattleStartTm;
	public System.Int32 iBattleEndTm;
	public net.CSSgzCityLegionBriefData stAttacker;
	public net.CSSgzCityLegionBriefData stDefencer;
	public CSSgzOneCityStatus()
	{
	// Both legion members are created here because pack, unpack and load call into them without a
	// null check.
	stAttacker = new CSSgzCityLegionBriefData();
	stDefencer = new CSSgzCityLegionBriefData();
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
		
		
		iRet = destBuf.writeInt32(iCityID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		// bStatus is a single unsigned byte on the wire, between two 32-bit fields, so there is no
		// padding or alignment.
		iRet = destBuf.writeUInt8(bStatus);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = destBuf.writeInt32(iBattleStartTm);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = destBuf.writeInt32(iBattleEndTm);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}

		/*pack成员stAttacker*/
		iRet = stAttacker.pack(ref destBuf,cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		/*pack成员stDefencer*/
		iRet = stDefencer.pack(ref destBuf,cutVer);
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
		
		
		iRet = srcBuf.readInt32(ref iCityID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = srcBuf.readUInt8(ref bStatus);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = srcBuf.readInt32(ref iBattleStartTm);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = srcBuf.readInt32(ref iBattleEndTm);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}

		/*unpack成员stAttacker*/
		iRet = stAttacker.unpack(ref srcBuf,cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		/*unpack成员stDefencer*/
		iRet = stDefencer.unpack(ref srcBuf,cutVer);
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
		
		
		iRet = srcBuf.readInt32(ref iCityID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = srcBuf.readUInt8(ref bStatus);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = srcBuf.readInt32(ref iBattleStartTm);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = srcBuf.readInt32(ref iBattleEndTm);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}

		// The nested loads use the fixed 32-byte name layout, so in load both legion records are
		// always the same size.
		iRet = stAttacker.load(ref srcBuf,cutVer);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}

		iRet = stDefencer.load(ref srcBuf,cutVer);
		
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
	
		/*访问iCityID*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iCityID]","{0:d}",iCityID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
		/*访问bStatus*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bStatus]","{0:d}",bStatus);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
		/*访问iBattleStartTm*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iBattleStartTm]","{0:d}",iBattleStartTm);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
		/*访问iBattleEndTm*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iBattleEndTm]","{0:d}",iBattleEndTm);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
		/*访问stAttacker*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stAttacker]",true);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent is passed through unchanged to the nested legion records, while a
		// non-negative one grows by one per level.
		if ( 0 > indent )
		{
			iRet = stAttacker.visualize(ref destBuf,indent,separator);
		}
		else
		{
			iRet = stAttacker.visualize(ref destBuf,indent + 1,separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
		/*访问stDefencer*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stDefencer]",true);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if ( 0 > indent )
		{
			iRet = stDefencer.visualize(ref destBuf,indent,separator);
		}
		else
		{
			iRet = stDefencer.visualize(ref destBuf,indent + 1,separator);
		}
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
		// This overload skips the null check that pack, unpack and load make on their buffers.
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
