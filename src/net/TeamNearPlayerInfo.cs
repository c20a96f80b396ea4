/*
 * Serializes one nearby player's entry (role id, name, level, power, job, status and country) to
 * and from byte buffers, and renders it as text. pack writes the fields in declaration order, with
 * the name as a four-byte byte count followed by the text and a zero terminator. unpack reads the
 * same order and checks that the count agrees with the name bytes. load reads a layout with no
 * count prefix, where the name fills a fixed 48 bytes. The public byte-array overloads validate
 * the array, wrap it in a reader or writer, and hand off to the overload that does the work.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;


namespace net
{
public class TeamNearPlayerInfo : IPackable , IUnpackable, tsf4g_csharp_interface
{
	public  TeamNearPlayerInfo ()
	{
		// The name array starts at its 48-byte capacity, terminator included.
		szRoleName = new byte[48];
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// At most 47 text bytes fit, leaving one byte for the terminator, so unpack accepts a count up
	/// to 48.
	/// </summary>
	public static readonly uint LENGTH_szRoleName = 48;
	///key 角色id
	public ulong ullRoleID;

	///角色名
	public byte[]  szRoleName;

	///等级
	public short iLevel;

	///战斗力（类美化之后）
	public int iPower;

	///职业
	public byte bWork;

	///状态
	public byte bStatus;

	///国家
	public byte bCountryID;

	/// <summary>
	/// Returns success without touching any field.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}		

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
	{
		// A null or empty array, or a size past the array's end, fails before a writer is created.
		if ( buffer == null ||  (buffer.GetLength(0) == 0)  ||  ( size > buffer.GetLength(0) ))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size ); 	
		
		TdrError.ErrorType ret = pack( ref destBuf, cutVer );
		
		if ( ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize change only on success.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return ret;	
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and the written fields do not
		// vary with it.
		if (( cutVer == 0) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
	
		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
				

		ret = destBuf.writeUInt64(ullRoleID);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		// Reserves the name's four-byte count, writes the text and terminator, then writes the
		// byte count into the reserved slot. A 5-byte name gives a count of 6.
		int oldUsedSizeOfszRoleName = destBuf.getUsedSize();

		ret = destBuf.reserve(4) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		int pos_szRoleName = destBuf.getUsedSize() ;
		int szRoleNameStrLen = TdrTypeUtil.cstrlen(szRoleName);

		// cstrlen stops at the first zero, so text of 48 or more bytes is refused before any of it
		// is written.
		if ( szRoleNameStrLen >= 48 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		ret = destBuf.writeCString( szRoleName, szRoleNameStrLen);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	

		ret = destBuf.writeUInt8((byte)0);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		uint szRoleNameCnt = (uint)(destBuf.getUsedSize() - pos_szRoleName);
	
		ret = destBuf.writeUInt32(szRoleNameCnt, oldUsedSizeOfszRoleName);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	



		// Fixed-width fields of 2, 4, 1, 1 and 1 bytes follow the name in this order, and unpack
		// and load read them in the same order.
		ret = destBuf.writeInt16(iLevel);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = destBuf.writeInt32(iPower);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = destBuf.writeUInt8(bWork);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = destBuf.writeUInt8(bStatus);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = destBuf.writeUInt8(bCountryID);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;			
		
	}


	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{		
		if ( buffer == null ||  (buffer.GetLength(0) == 0)  ||  ( size > buffer.GetLength(0) ))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);		 
		
		TdrError.ErrorType ret = unpack( ref srcBuf, cutVer );
		
		
		// usedSize is set even on failure, showing how far reading got.
		usedSize = srcBuf.getUsedSize();
		
			
		return ret;		
	}
	
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (( cutVer == 0) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
	
		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}		

		ret =  srcBuf.readUInt64(ref ullRoleID) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		uint szRoleNameCnt = 0;
		
		ret = srcBuf.readUInt32(ref szRoleNameCnt) ;
			
		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// The count is checked against the remaining bytes first, then against the capacity. The
		// array is reallocated to exactly the count only if the current one is shorter.
		if (szRoleNameCnt > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

				
		if (szRoleNameCnt > (uint)(szRoleName.GetLength(0)))		
		{
			if(szRoleNameCnt <= LENGTH_szRoleName)
			{
				szRoleName = new  byte[szRoleNameCnt];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		
		// A zero count passes the checks above and is refused here, since it cannot hold the
		// terminator.
		if ( 1 > szRoleNameCnt )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szRoleName, (int)szRoleNameCnt);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// The counted bytes must end in the terminator with no earlier zero. A count of 6 for
		// "abcde" plus a zero passes, while 6 bytes holding "ab" and four zeros give cstrlen 2
		// plus 1, which is 3, a conflict.
		if (szRoleName[szRoleNameCnt-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int szRoleNameStrLen = TdrTypeUtil.cstrlen(szRoleName) + 1;
		
		//如果调整条目位置后未更改该类型长度,需要确保条目类型的长度与字符串类型字段中字符串长度域值和实际一致
		if (szRoleNameCnt != szRoleNameStrLen) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	



		ret =  srcBuf.readInt16(ref iLevel) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}



		ret =  srcBuf.readInt32(ref iPower) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}



		ret =  srcBuf.readUInt8(ref bWork) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}



		ret =  srcBuf.readUInt8(ref bStatus) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}



		ret =  srcBuf.readUInt8(ref bCountryID) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
	



		return ret;			
		
	}

	public TdrError.ErrorType load( ref byte[] buffer, int size,  ref int usedSize, uint cutVer )
	{		
		if ( buffer == null ||  (buffer.GetLength(0) == 0)  ||  ( size > buffer.GetLength(0) ))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);		 
		
		TdrError.ErrorType ret = load( ref srcBuf, cutVer );
		
		//在解包失败的情况下，仍然可以查看出错前已经解包的那部分的大小
		
		usedSize = srcBuf.getUsedSize();
		
			
		return ret;	
	}
	
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
	{   
		
		// Disables the reader's endian handling, and this stays off on the caller's reader after
		// return. unpack does not do this.
		srcBuf.disableEndian();
	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (( cutVer == 0) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
	
		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	 	
				
		// This is a fixed layout with no count: 8, 48, 2, 4, 1, 1 and 1 bytes, 65 in all.
		ret = srcBuf.readUInt64(ref ullRoleID);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		// The full 48 bytes are always read, and unlike unpack no terminator or length check
		// follows.
		int  szRoleNameCnt = 48;

		if (szRoleName.GetLength(0) < szRoleNameCnt)
		{
			szRoleName = new byte[LENGTH_szRoleName];
		}

		ret = srcBuf.readCString(ref szRoleName, szRoleNameCnt);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	



		ret = srcBuf.readInt16(ref iLevel);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = srcBuf.readInt32(ref iPower);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = srcBuf.readUInt8(ref bWork);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = srcBuf.readUInt8(ref bStatus);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = srcBuf.readUInt8(ref bCountryID);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;			
		
	}


	/// <summary>
	/// buffer receives the text even after a print error, so it may be partial.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf(); 	
		
		TdrError.ErrorType ret = visualize( ref destBuf, indent, separator ); 
		
		buffer = destBuf.getVisualBuf();
		
		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{ 
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 
				
		// Prints in declaration order and stops at the first failure.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPower]", "{0:d}", iPower);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWork]", "{0:d}", bWork);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "{0:d}", bStatus);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", bCountryID);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;		
		
	}

	
	/// <summary>
	/// Validates the array length and size, then passes the reader on.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size,  ref uint sizeInfo	 )
	{
		if (buffer.GetLength(0) == 0 || ( size > buffer.GetLength(0) ))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	

        TdrError.ErrorType ret = getSizeInfo(  srcBuf, ref sizeInfo );

		return ret;
	}
	
	//从已有缓存区中获得类型的打包或者解包后长度
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{

		// Always reports that size info is unset, without reading anything.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}		
	
}
}//namespace 
