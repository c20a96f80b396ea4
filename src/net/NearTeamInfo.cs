/*
 * Serializes one team's extra information (team id, member count, leader id, name and country,
 * activity id and recruit text) to and from byte buffers, and renders it as readable text. pack
 * writes the fields in declaration order, each string as a four-byte byte count followed by the
 * text and a zero terminator. unpack reads that same order back and rejects any count that
 * disagrees with the bytes it covers. load is a separate reading path for a layout with no count
 * prefixes, where the strings fill their full 48 and 128 bytes. Each public byte-array overload
 * checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the overload that
 * does the work.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;


namespace net
{
///某个队伍额外信息
public class NearTeamInfo : IPackable , IUnpackable, tsf4g_csharp_interface
{
	public  NearTeamInfo ()
	{
		// Both arrays start at their full capacity, terminator included. unpack reuses them when
		// an incoming count fits, and load replaces them only when they are shorter than 48 or 128
		// bytes.
		szLeaderRoleName = new byte[48];
		szRecruitInfo = new byte[128];
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// These capacities count the zero terminator. pack therefore accepts at most 47 text bytes for
	/// the name and 127 for the recruit text, and unpack accepts counts up to 48 and 128.
	/// </summary>
	public static readonly uint LENGTH_szLeaderRoleName = 48;
	public static readonly uint LENGTH_szRecruitInfo = 128;
	///队伍ID对应玩家近度索引中的ID
	public ulong ullTeamID;

	///队伍成员数量
	public int iMemberCnt;

	///队长角色ID
	public ulong ullLeaerRoleID;

	///队长角色名
	public byte[]  szLeaderRoleName;

	///队长国籍
	public byte bLeaderCountryID;

	///组队ID
	public int iActID;

	///招募信息
	public byte[]  szRecruitInfo;

	/// <summary>
	/// Returns success and changes no field.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}		

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
	{
		// A null or empty array, or a size past the array's end, fails before any writer is
		// created.
		if ( buffer == null ||  (buffer.GetLength(0) == 0)  ||  ( size > buffer.GetLength(0) ))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size ); 	
		
		TdrError.ErrorType ret = pack( ref destBuf, cutVer );
		
		if ( ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Only a successful pack updates buffer and usedSize, so after a failure usedSize
			// keeps the caller's old value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return ret;	
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, here 1. No field below is
		// written differently by version.
		if (( cutVer == 0) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
	
		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
				

		ret = destBuf.writeUInt64(ullTeamID);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = destBuf.writeInt32(iMemberCnt);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = destBuf.writeUInt64(ullLeaerRoleID);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		// Remembers where the four-byte count goes and reserves it, then writes the text. Once the
		// length is known, the count is written into that reserved slot.
		int oldUsedSizeOfszLeaderRoleName = destBuf.getUsedSize();

		ret = destBuf.reserve(4) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		int pos_szLeaderRoleName = destBuf.getUsedSize() ;
		int szLeaderRoleNameStrLen = TdrTypeUtil.cstrlen(szLeaderRoleName);

		// cstrlen counts the bytes before the first zero. 47 is the longest text that still leaves
		// room for the terminator within 48 bytes.
		if ( szLeaderRoleNameStrLen >= 48 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		ret = destBuf.writeCString( szLeaderRoleName, szLeaderRoleNameStrLen);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	

		ret = destBuf.writeUInt8((byte)0);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// The count covers the text plus its terminator. For a 3-byte name, 3 + 1 gives 4, so the
		// stream holds 4 followed by the three name bytes and a zero.
		uint szLeaderRoleNameCnt = (uint)(destBuf.getUsedSize() - pos_szLeaderRoleName);
	
		ret = destBuf.writeUInt32(szLeaderRoleNameCnt, oldUsedSizeOfszLeaderRoleName);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	



		ret = destBuf.writeUInt8(bLeaderCountryID);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = destBuf.writeInt32(iActID);


		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		// Uses the same reserve, write and fill-in scheme as the leader name, with a 128-byte
		// capacity.
		int oldUsedSizeOfszRecruitInfo = destBuf.getUsedSize();

		ret = destBuf.reserve(4) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		int pos_szRecruitInfo = destBuf.getUsedSize() ;
		int szRecruitInfoStrLen = TdrTypeUtil.cstrlen(szRecruitInfo);

		if ( szRecruitInfoStrLen >= 128 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		ret = destBuf.writeCString( szRecruitInfo, szRecruitInfoStrLen);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	

		ret = destBuf.writeUInt8((byte)0);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		uint szRecruitInfoCnt = (uint)(destBuf.getUsedSize() - pos_szRecruitInfo);
	
		ret = destBuf.writeUInt32(szRecruitInfoCnt, oldUsedSizeOfszRecruitInfo);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	

		return ret;			
		
	}


	/// <summary>
	/// Unlike pack, usedSize is set whether or not unpacking succeeds, so it shows how far reading
	/// got.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{		
		if ( buffer == null ||  (buffer.GetLength(0) == 0)  ||  ( size > buffer.GetLength(0) ))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);		 
		
		TdrError.ErrorType ret = unpack( ref srcBuf, cutVer );
		
		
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

		ret =  srcBuf.readUInt64(ref ullTeamID) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret =  srcBuf.readInt32(ref iMemberCnt) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret =  srcBuf.readUInt64(ref ullLeaerRoleID) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		uint szLeaderRoleNameCnt = 0;
		
		ret = srcBuf.readUInt32(ref szLeaderRoleNameCnt) ;
			
		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// The count is compared with the bytes left before any allocation. A corrupt large count
		// therefore fails as a short buffer instead of sizing an array.
		if (szLeaderRoleNameCnt > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

				
		// The array grows only when the count exceeds its current length, and then to exactly the
		// count, up to the 48-byte capacity. A count of 10 with the default 48-byte array reuses
		// that array.
		if (szLeaderRoleNameCnt > (uint)(szLeaderRoleName.GetLength(0)))		
		{
			if(szLeaderRoleNameCnt <= LENGTH_szLeaderRoleName)
			{
				szLeaderRoleName = new  byte[szLeaderRoleNameCnt];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		
		// A count of 0 passes the checks above but cannot hold even the terminator, so it is
		// refused here.
		if ( 1 > szLeaderRoleNameCnt )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szLeaderRoleName, (int)szLeaderRoleNameCnt);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// The last counted byte must be the terminator, and no zero may come earlier. A count of 5
		// holding "ab" and three zeros passes this check, but cstrlen plus 1 gives 3, not 5, so it
		// fails as a length conflict.
		if (szLeaderRoleName[szLeaderRoleNameCnt-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int szLeaderRoleNameStrLen = TdrTypeUtil.cstrlen(szLeaderRoleName) + 1;
		
		//如果调整条目位置后未更改该类型长度,需要确保条目类型的长度与字符串类型字段中字符串长度域值和实际一致
		if (szLeaderRoleNameCnt != szLeaderRoleNameStrLen) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	



		ret =  srcBuf.readUInt8(ref bLeaderCountryID) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}



		ret =  srcBuf.readInt32(ref iActID) ;

		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		uint szRecruitInfoCnt = 0;
		
		ret = srcBuf.readUInt32(ref szRecruitInfoCnt) ;
			
		if (ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// The recruit text goes through the same count checks as the leader name, against its
		// 128-byte capacity.
		if (szRecruitInfoCnt > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

				
		if (szRecruitInfoCnt > (uint)(szRecruitInfo.GetLength(0)))		
		{
			if(szRecruitInfoCnt <= LENGTH_szRecruitInfo)
			{
				szRecruitInfo = new  byte[szRecruitInfoCnt];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		
		if ( 1 > szRecruitInfoCnt )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szRecruitInfo, (int)szRecruitInfoCnt);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		if (szRecruitInfo[szRecruitInfoCnt-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int szRecruitInfoStrLen = TdrTypeUtil.cstrlen(szRecruitInfo) + 1;
		
		//如果调整条目位置后未更改该类型长度,需要确保条目类型的长度与字符串类型字段中字符串长度域值和实际一致
		if (szRecruitInfoCnt != szRecruitInfoStrLen) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	



		return ret;			
		
	}

	/// <summary>
	/// Performs the same buffer checks as unpack, then reads the fixed-width layout through the
	/// overload below.
	/// </summary>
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
		
		// Turns off the reader's endian handling before any read, which the unpack path does not
		// do. The change stays on the caller's reader after return.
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
	 	
				
		// There are no length prefixes here. The fields take 8, 4, 8, 48, 1, 4 and 128 bytes, 201
		// in all, read in declaration order.
		ret = srcBuf.readUInt64(ref ullTeamID);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		ret = srcBuf.readInt32(ref iMemberCnt);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		ret = srcBuf.readUInt64(ref ullLeaerRoleID);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		// The name always takes all 48 bytes, and a shorter array is replaced with a 48-byte one.
		// Unlike unpack, no terminator or length agreement is checked.
		int  szLeaderRoleNameCnt = 48;

		if (szLeaderRoleName.GetLength(0) < szLeaderRoleNameCnt)
		{
			szLeaderRoleName = new byte[LENGTH_szLeaderRoleName];
		}

		ret = srcBuf.readCString(ref szLeaderRoleName, szLeaderRoleNameCnt);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	



		ret = srcBuf.readUInt8(ref bLeaderCountryID);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}



		ret = srcBuf.readInt32(ref iActID);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
			
		// The recruit text likewise always takes 128 bytes with no terminator check.
		int  szRecruitInfoCnt = 128;

		if (szRecruitInfo.GetLength(0) < szRecruitInfoCnt)
		{
			szRecruitInfo = new byte[LENGTH_szRecruitInfo];
		}

		ret = srcBuf.readCString(ref szRecruitInfo, szRecruitInfoCnt);

		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	

		return ret;			
		
	}


	/// <summary>
	/// The text is assigned to buffer even when a field fails to print, so it may hold only the
	/// fields before the failure.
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
				
		// Fields print in declaration order, and printing stops at the first error.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTeamID]", "{0:d}", ullTeamID);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMemberCnt]", "{0:d}", iMemberCnt);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLeaerRoleID]", "{0:d}", ullLeaerRoleID);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLeaderRoleName]", szLeaderRoleName);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLeaderCountryID]", "{0:d}", bLeaderCountryID);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActID]", "{0:d}", iActID);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRecruitInfo]", szRecruitInfo);
	
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;		
		
	}

	
	/// <summary>
	/// Checks the array length and size, then passes the reader to the overload below.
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

		// Always reports that size info has not been set, and reads no bytes.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}		
	
}
}//namespace 
