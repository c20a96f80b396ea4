using System;

namespace net{
/// <summary>
/// Reply holding a battle-region world ID and up to 64 world nodes, of which only the first
/// iWorldCnt go on the wire in pack and unpack.
/// </summary>
public class CSResQuerySgzBattleRegionInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION=1;
	public static readonly uint CURRVERSION=1;
	public System.Int32 iSgzWorldID;
	public System.Int16 iWorldCnt;
	public SgzNormalWorldNode[] astWorldInfo;
	public CSResQuerySgzBattleRegionInfo()
	{
	// All 64 slots are filled in advance so that pack and load can index any entry without a null
	// check.
	astWorldInfo = new SgzNormalWorldNode[64];
	for( int i=0; i < 64; i++ )
	{
		astWorldInfo[i] = new SgzNormalWorldNode();
	}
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
		
		
		iRet = destBuf.writeInt32(iSgzWorldID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		// The count is written before it is range-checked, so on a bad count the buffer already
		// holds the ID and count bytes when the error returns.
		iRet = destBuf.writeInt16(iWorldCnt);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
	
		/*检查成员astWorldInfo的依赖变量是否小于0*/
		if  (0 > iWorldCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		/*检查成员astWorldInfo的依赖变量是否大于64*/
		if (64 < iWorldCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		/*检查数组astWorldInfo的count是否大于sizeof*/
		if(astWorldInfo.Length<iWorldCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		/*pack成员astWorldInfo*/
		for(int i0=0;i0<iWorldCnt;++i0)
		{
			iRet = astWorldInfo[i0].pack(ref destBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet; 
			}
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
		
		
		iRet = srcBuf.readInt32(ref iSgzWorldID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = srcBuf.readInt16(ref iWorldCnt);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
	
		/*检查成员astWorldInfo的依赖变量是否小于0*/
		if  (0 > iWorldCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		/*检查成员astWorldInfo的依赖变量是否大于64*/
		if (64 < iWorldCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		/*检查数组astWorldInfo的count是否大于sizeof*/
		if(astWorldInfo.Length<iWorldCnt)
		{
		astWorldInfo = new SgzNormalWorldNode[iWorldCnt];
		for( int i=0; i < iWorldCnt; i++ )
		{
			astWorldInfo[i] = new SgzNormalWorldNode();
		}
		}
		/*unpack成员astWorldInfo*/
		for(int i0=0;i0<iWorldCnt;++i0)
		{
			iRet = astWorldInfo[i0].unpack(ref srcBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet; 
			}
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
		
		
		iRet = srcBuf.readInt32(ref iSgzWorldID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
		
		iRet = srcBuf.readInt16(ref iWorldCnt);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet; 
		}
	
		// Load always reads all 64 nodes whatever iWorldCnt says, so the fixed layout is 4 + 2 +
		// 64 * 4 = 262 bytes.
		if(astWorldInfo.Length<64)
		{
		astWorldInfo = new SgzNormalWorldNode[64];
		for( int i=0; i < 64; i++ )
		{
			astWorldInfo[i] = new SgzNormalWorldNode();
		}
		}
		/*load成员astWorldInfo*/
		for(int i0=0;i0<64;++i0)
		{
			iRet = astWorldInfo[i0].load(ref srcBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet; 
			}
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
	
		/*访问iSgzWorldID*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iSgzWorldID]","{0:d}",iSgzWorldID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
		/*访问iWorldCnt*/
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iWorldCnt]","{0:d}",iWorldCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
		/*检查成员astWorldInfo的依赖变量是否小于0*/
		if  (0 > iWorldCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		/*检查成员astWorldInfo的依赖变量是否大于64*/
		if (64 < iWorldCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
	
		/*访问astWorldInfo*/
		for(int i1=0;i1<iWorldCnt;++i1)
		{
		// Null entries are skipped silently, so the dump can show fewer nodes than iWorldCnt.
		if(null!=astWorldInfo[i1])
			{	
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[astWorldInfo]",i1,true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged to nested entries, while a
			// non-negative one grows by one per level.
			if ( 0 > indent )
			{
				iRet = astWorldInfo[i1].visualize(ref destBuf,indent,separator);
			}
			else
			{
				iRet = astWorldInfo[i1].visualize(ref destBuf,indent + 1,separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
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
