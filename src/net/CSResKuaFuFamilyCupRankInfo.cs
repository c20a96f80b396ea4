/*
 * Reads and writes a three-level ranking record through the Tdr buffer helpers.
 * CSResKuaFuFamilyCupRankInfo holds up to 6 KuaFuFamilyCupRankInfoForClient entries, and each of
 * those holds up to 16 KuaFuFamilyCupRankFamilyBriefInfo entries. pack and unpack handle only the
 * counted entries and carry each name as a UInt32 byte-count prefix followed by NUL-terminated
 * bytes. load instead reads a fixed layout: every slot (6 and 16) and a full 48 bytes per name,
 * after calling disableEndian on the shared read buffer. Each outer type calls its elements'
 * method of the same kind in array order on the same buffer, so the field order in pack must match
 * unpack, and any error stops the whole call at once.
 */
namespace net
{
using System;


/// <summary>
/// One ranked family entry: world, country, family id and name, role id and name. Both names live
/// in fixed 48-byte arrays holding NUL-terminated bytes.
/// </summary>
public class KuaFuFamilyCupRankFamilyBriefInfo : IPackable , IUnpackable , tsf4g_csharp_interface
{
/// <summary>
/// Every pack, unpack and load clamps cutVer into the range BASEVERSION..CURRVERSION; both are 1,
/// so any requested version ends up as 1.
/// </summary>
public static readonly UInt32 BASEVERSION = 1;
public static readonly UInt32 CURRVERSION = 1;

    public Int32 iWorldID;

    public Byte bCountryID;

    public UInt64 ullFamilyGID;

    /// <summary>
    /// Capacity of the name array including the terminator, so pack accepts at most 47 characters.
    /// </summary>
    public static readonly UInt32 LENGTH_szFamilyName = 48;
    public Byte[] szFamilyName;

    public UInt64 ullRoleID;

    public static readonly UInt32 LENGTH_szRoleName = 48;
    public Byte[] szRoleName;


    /// <summary>
    /// Both name arrays start at full capacity, so pack and load can index them straight away.
    /// </summary>
    public KuaFuFamilyCupRankFamilyBriefInfo()
    {
        szFamilyName = new Byte[48];
        szRoleName = new Byte[48];
    }

public TdrError.ErrorType construct()
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
}
  
/// <summary>
/// Checks that buffer is non-null and non-empty and that size does not exceed its length, for
/// example size 100 against a 64-byte array returns TDR_ERR_INVALID_BUFFER_PARAMETER. It then wraps
/// the first size bytes in a TdrWriteBuf and packs into them.
/// </summary>
public TdrError.ErrorType pack( ref Byte[] buffer , Int32 size , ref Int32 usedSize , UInt32 cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
    
    TdrError.ErrorType ret = this.pack(ref destBuf,cutVer);

    // buffer and usedSize are assigned only on success, so after an error usedSize keeps the
    // caller's value.
    if(TdrError.ErrorType.TDR_NO_ERROR == ret)
    {
        buffer	= destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
    }
    
    return ret;
}


public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    // A cutVer of 0 means "current", and a cutVer above CURRVERSION is lowered to it, for example
    // 5 becomes 1.
    if(0 == cutVer ||  CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
     

	    // pack the element: iWorldID

	    ret = destBuf.writeInt32(iWorldID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // pack the element: bCountryID

	    ret = destBuf.writeUInt8(bCountryID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // pack the element: ullFamilyGID

	    ret = destBuf.writeUInt64(ullFamilyGID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // pack the element: szFamilyName

	    {
	       // Names are written as a 4-byte length slot, then the characters and a 0 byte, and the
	       // slot is filled in afterwards. The offset is remembered and the 4 bytes are reserved
	       // before the string is written, so its size is known only once the string is done.
	       Int32 iOff_szFamilyName_SzUint = destBuf.getUsedSize();
    		ret = destBuf.reserve( sizeof(UInt32) );
    		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{
    		    return ret;
    		}
    		Int32 iBegin_szFamilyName = destBuf.getUsedSize();

		    Int32 iCharCount_szFamilyName = TdrTypeUtil.cstrlen(szFamilyName);
		    // A count of 48 or more would leave no room for the terminator in the 48-byte field,
		    // so it is rejected before anything is written.
		    if(iCharCount_szFamilyName >= 48)
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    ret = destBuf.writeCString(szFamilyName, iCharCount_szFamilyName);

		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
	
	        //end '\0'

			ret = destBuf.writeUInt8((Byte)0);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
		        return ret;
			}

		    	// The size is counted from just after the slot and includes the terminator, for
		    	// example "abc" gives 4.
		    	Int32 iCurUsedSizeSzFmtSzUseType = destBuf.getUsedSize() - iBegin_szFamilyName;
		    	UInt32 iCurUsedSize32SzFmtSzUseType	= (UInt32)iCurUsedSizeSzFmtSzUseType;
   			// This overload of writeUInt32 takes an offset, so it overwrites the reserved slot
   			// instead of appending.
   			ret = destBuf.writeUInt32(iCurUsedSize32SzFmtSzUseType,iOff_szFamilyName_SzUint);		    
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
				return ret;
		    	}
	
		}
     

	    // pack the element: ullRoleID

	    ret = destBuf.writeUInt64(ullRoleID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // pack the element: szRoleName

	    {
	       // Same prefix, write, terminate and backfill sequence as szFamilyName, here for the
	       // role name.
	       Int32 iOff_szRoleName_SzUint = destBuf.getUsedSize();
    		ret = destBuf.reserve( sizeof(UInt32) );
    		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{
    		    return ret;
    		}
    		Int32 iBegin_szRoleName = destBuf.getUsedSize();

		    Int32 iCharCount_szRoleName = TdrTypeUtil.cstrlen(szRoleName);
		    // Same 47-character limit as the family name.
		    if(iCharCount_szRoleName >= 48)
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    ret = destBuf.writeCString(szRoleName, iCharCount_szRoleName);

		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
	
	        //end '\0'

			ret = destBuf.writeUInt8((Byte)0);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
		        return ret;
			}

		    	Int32 iCurUsedSizeSzFmtSzUseType = destBuf.getUsedSize() - iBegin_szRoleName;
		    	UInt32 iCurUsedSize32SzFmtSzUseType	= (UInt32)iCurUsedSizeSzFmtSzUseType;
   			ret = destBuf.writeUInt32(iCurUsedSize32SzFmtSzUseType,iOff_szRoleName_SzUint);		    
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
				return ret;
		    	}
	
		}
     

    return ret;
}


/// <summary>
/// Unlike pack, usedSize is assigned even when the inner unpack fails, so it shows how far reading
/// got.
/// </summary>
public TdrError.ErrorType unpack( ref Byte[] buffer, Int32 size ,ref  Int32 usedSize, UInt32 cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    
    TdrError.ErrorType ret = this.unpack( ref srcBuf,cutVer);
    
    usedSize = srcBuf.getUsedSize();
    
    return ret;
}


/// <summary>
/// Reads the fields in exactly the order pack writes them. Each name is checked against its prefix
/// before the next field is read.
/// </summary>
public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer ||  CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
	    // unpack the element: iWorldID

	    ret = srcBuf.readInt32(ref iWorldID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: bCountryID

	    ret = srcBuf.readUInt8(ref bCountryID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: ullFamilyGID

	    ret = srcBuf.readUInt64(ref ullFamilyGID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: szFamilyName

	    {                         
	        // The prefix is the name's byte count including the terminator, and it must not exceed
	        // the bytes left in srcBuf. For example, a prefix of 10 with 6 bytes remaining returns
	        // TDR_ERR_SHORT_BUF_FOR_READ.
	        UInt32 iUsedSzFmtSzTypeSzUseType_szFamilyName = 0;
	        ret = srcBuf.readUInt32(ref iUsedSzFmtSzTypeSzUseType_szFamilyName);
 
   		 if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

		if((Int32)iUsedSzFmtSzTypeSzUseType_szFamilyName > srcBuf.getLeftSize())
		{
	            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	       UInt32 iUnionSize_szFamilyName= iUsedSzFmtSzTypeSzUseType_szFamilyName;

		// If the prefix is larger than the current array but at most 48, the array is replaced by
		// one exactly prefix bytes long; a prefix above 48 is rejected.
		if(iUnionSize_szFamilyName > szFamilyName.GetLength(0))
		{
            			if (iUnionSize_szFamilyName <= LENGTH_szFamilyName)
		    	{
		    		szFamilyName = new Byte[iUnionSize_szFamilyName];
		    	}
		    	else     
		    	{
            			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    	}
		}
		// A prefix of 0 is rejected because even an empty name carries its terminator, and the
		// check below indexes position prefix-1.
		if (1 > iUnionSize_szFamilyName)
		{
	            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
            ret = srcBuf.readCString(ref szFamilyName, (Int32)iUnionSize_szFamilyName);

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	            return ret;
	        }
		
		// The last byte must be 0, and the first 0 must also be that last byte. For example,
		// prefix 4 with bytes "ab\0\0" gives cstrlen 2 and 2+1 != 4, which is
		// TDR_ERR_STR_LEN_CONFLICT.
		if (szFamilyName[iUnionSize_szFamilyName-1] != (Byte) '\0')
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		} 
		else
		{
		    Int32 iSrcStrLensSzFmtSzTypeSzUseType_szFamilyName = TdrTypeUtil.cstrlen(szFamilyName) + 1 ;
		    if (iUnionSize_szFamilyName != (UInt32) iSrcStrLensSzFmtSzTypeSzUseType_szFamilyName)
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		}

		}
     

	    // unpack the element: ullRoleID

	    ret = srcBuf.readUInt64(ref ullRoleID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: szRoleName

	    {                         
	        // Same prefix, bounds, length and terminator checks as szFamilyName, applied to the
	        // role name.
	        UInt32 iUsedSzFmtSzTypeSzUseType_szRoleName = 0;
	        ret = srcBuf.readUInt32(ref iUsedSzFmtSzTypeSzUseType_szRoleName);
 
   		 if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

		if((Int32)iUsedSzFmtSzTypeSzUseType_szRoleName > srcBuf.getLeftSize())
		{
	            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	       UInt32 iUnionSize_szRoleName= iUsedSzFmtSzTypeSzUseType_szRoleName;

		// As for the family name, the array is grown only when too short and never beyond
		// LENGTH_szRoleName.
		if(iUnionSize_szRoleName > szRoleName.GetLength(0))
		{
            			if (iUnionSize_szRoleName <= LENGTH_szRoleName)
		    	{
		    		szRoleName = new Byte[iUnionSize_szRoleName];
		    	}
		    	else     
		    	{
            			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    	}
		}
		if (1 > iUnionSize_szRoleName)
		{
	            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
            ret = srcBuf.readCString(ref szRoleName, (Int32)iUnionSize_szRoleName);

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
	            return ret;
	        }
		
		if (szRoleName[iUnionSize_szRoleName-1] != (Byte) '\0')
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		} 
		else
		{
		    Int32 iSrcStrLensSzFmtSzTypeSzUseType_szRoleName = TdrTypeUtil.cstrlen(szRoleName) + 1 ;
		    if (iUnionSize_szRoleName != (UInt32) iSrcStrLensSzFmtSzTypeSzUseType_szRoleName)
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		}

		}
     

    return ret;
}


/// <summary>
/// Same argument checks as unpack, but reads through the fixed-layout load path; usedSize is set
/// whatever the result.
/// </summary>
public TdrError.ErrorType load( ref Byte[] buffer , Int32 size , ref Int32 usedSize, UInt32 cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    
    TdrError.ErrorType ret = this.load( ref srcBuf,cutVer);
    
    usedSize = srcBuf.getUsedSize();
    
    return ret;
}



/// <summary>
/// Fixed-layout read with no length prefixes. Endian handling on srcBuf is turned off before any
/// field is read, and each nested load turns it off again on the same buffer.
/// </summary>
public TdrError.ErrorType load( ref TdrReadBuf srcBuf, UInt32 cutVer)
{
    srcBuf.disableEndian();
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer ||  CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
	    // unpack the element: iWorldID

	    ret = srcBuf.readInt32(ref iWorldID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: bCountryID

	    ret = srcBuf.readUInt8(ref bCountryID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: ullFamilyGID

	    ret = srcBuf.readUInt64(ref ullFamilyGID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: szFamilyName

	    Int32 iCharCount_szFamilyName = 48;
	    if(szFamilyName.GetLength(0) < iCharCount_szFamilyName)
	    {
	    	szFamilyName = new Byte[LENGTH_szFamilyName];
	    } 
	    ret = srcBuf.readCString(ref szFamilyName, iCharCount_szFamilyName);
	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: ullRoleID

	    ret = srcBuf.readUInt64(ref ullRoleID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: szRoleName

	    Int32 iCharCount_szRoleName = 48;
	    if(szRoleName.GetLength(0) < iCharCount_szRoleName)
	    {
	    	szRoleName = new Byte[LENGTH_szRoleName];
	    } 
	    ret = srcBuf.readCString(ref szRoleName, iCharCount_szRoleName);
	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }

    return ret;
}


/// <summary>
/// The text collected so far is returned in buffer even when visualize fails partway through.
/// </summary>
public TdrError.ErrorType visualize( ref String buffer, Int32 indent, char separator)
{
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
}


public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, Int32 indent, char separator)
{
    // Fields print in declaration order: bCountryID as two hex digits, the integers in decimal,
    // and the names through printString.
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	    // visualize the element: iWorldID

	    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[iWorldID]", "{0:d}" ,iWorldID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // visualize the element: bCountryID

	    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[bCountryID]", "0x{0:x2}" ,bCountryID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // visualize the element: ullFamilyGID

	    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[ullFamilyGID]", "{0:d}" ,ullFamilyGID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // visualize the element: szFamilyName

	    ret = TdrBufUtil.printString(ref destBuf, indent,separator, "[szFamilyName]", szFamilyName);
	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // visualize the element: ullRoleID

	    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[ullRoleID]", "{0:d}" ,ullRoleID);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // visualize the element: szRoleName

	    ret = TdrBufUtil.printString(ref destBuf, indent,separator, "[szRoleName]", szRoleName);
	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }

    return ret;
}


/// <summary>
/// Wraps size bytes in a read buffer and delegates. The inner overload always returns
/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
/// </summary>
public  TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size , ref UInt32 sizeInfo )
{
    if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      
    TdrError.ErrorType ret = this.getSizeInfo(srcBuf , ref sizeInfo );
    
    return ret;    	
}


public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf , ref UInt32 sizeInfo )
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}

}

/// <summary>
/// One ranking list: a rank type byte, then nFamilyCount family entries from a 16-slot array.
/// </summary>
public class KuaFuFamilyCupRankInfoForClient : IPackable , IUnpackable , tsf4g_csharp_interface
{
public static readonly UInt32 BASEVERSION = 1;
public static readonly UInt32 CURRVERSION = 1;

    public Byte bRankType;

    /// <summary>
    /// pack, unpack and visualize handle only the first nFamilyCount entries, which must be within
    /// 0..16; load ignores this count when deciding how many entries to read.
    /// </summary>
    public Int16 nFamilyCount;
    public static readonly UInt32 LENGTH_astFamilyBriefInfo = 16;
    public KuaFuFamilyCupRankFamilyBriefInfo[] astFamilyBriefInfo;


    /// <summary>
    /// All 16 slots are filled with empty entries so the element loops never meet a null.
    /// </summary>
    public KuaFuFamilyCupRankInfoForClient()
    {
        astFamilyBriefInfo = new KuaFuFamilyCupRankFamilyBriefInfo[16];
		for(int i=0;i<16;i++)
		{
        		astFamilyBriefInfo[i] = new KuaFuFamilyCupRankFamilyBriefInfo();
		}
    }

public TdrError.ErrorType construct()
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
}
  
public TdrError.ErrorType pack( ref Byte[] buffer , Int32 size , ref Int32 usedSize , UInt32 cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
    
    TdrError.ErrorType ret = this.pack(ref destBuf,cutVer);

    if(TdrError.ErrorType.TDR_NO_ERROR == ret)
    {
        buffer	= destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
    }
    
    return ret;
}


/// <summary>
/// Header is bRankType (1 byte) and nFamilyCount (2 bytes), then one packed entry for each counted
/// family.
/// </summary>
public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer ||  CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
     

	    // pack the element: bRankType

	    ret = destBuf.writeUInt8(bRankType);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // pack the element: nFamilyCount

	    ret = destBuf.writeInt16(nFamilyCount);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }

	    // The count is checked after it has been written: it must be 0..16, and the array must
	    // hold at least that many entries.
	    if (0 > nFamilyCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	    }
	    if (16 < nFamilyCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    }
	    if(astFamilyBriefInfo.Length < nFamilyCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	    }
	    
	    // Entries beyond nFamilyCount are not packed; with a count of 0 only the 3-byte header is
	    // written.
	    for(int i0=0; i0< nFamilyCount; ++i0)
	    {
		    // pack the element: astFamilyBriefInfo

		    ret = astFamilyBriefInfo[i0].pack(ref destBuf, cutVer);

		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
	    }

    return ret;
}


public TdrError.ErrorType unpack( ref Byte[] buffer, Int32 size ,ref  Int32 usedSize, UInt32 cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    
    TdrError.ErrorType ret = this.unpack( ref srcBuf,cutVer);
    
    usedSize = srcBuf.getUsedSize();
    
    return ret;
}


/// <summary>
/// Reads the header, validates the count the same way pack does, then unpacks that many entries in
/// place.
/// </summary>
public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer ||  CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
	    // unpack the element: bRankType

	    ret = srcBuf.readUInt8(ref bRankType);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: nFamilyCount

	    ret = srcBuf.readInt16(ref nFamilyCount);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }

	    if (0 > nFamilyCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	    }
	    if (16 < nFamilyCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    }
		// A too-short array is replaced by exactly nFamilyCount new entries. A long enough array
		// is reused, and slots past the count keep whatever they held.
		if(astFamilyBriefInfo.Length < nFamilyCount)
		{
    			astFamilyBriefInfo = new KuaFuFamilyCupRankFamilyBriefInfo[(int)(nFamilyCount)];
			for(int i=0;i<nFamilyCount;i++)
			{
    				astFamilyBriefInfo[i] = new KuaFuFamilyCupRankFamilyBriefInfo();
			}
		}

	    for(int i0=0; i0< nFamilyCount; ++i0)
	    {
		    // unpack the element: astFamilyBriefInfo

		    ret = astFamilyBriefInfo[i0].unpack(ref srcBuf, cutVer);

		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
	    }

    return ret;
}


public TdrError.ErrorType load( ref Byte[] buffer , Int32 size , ref Int32 usedSize, UInt32 cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    
    TdrError.ErrorType ret = this.load( ref srcBuf,cutVer);
    
    usedSize = srcBuf.getUsedSize();
    
    return ret;
}



/// <summary>
/// Fixed-layout read: nFamilyCount is read but not range-checked, and all 16 slots are always
/// loaded whatever its value.
/// </summary>
public TdrError.ErrorType load( ref TdrReadBuf srcBuf, UInt32 cutVer)
{
    srcBuf.disableEndian();
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer ||  CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
	    // unpack the element: bRankType

	    ret = srcBuf.readUInt8(ref bRankType);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // unpack the element: nFamilyCount

	    ret = srcBuf.readInt16(ref nFamilyCount);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
		// Makes sure 16 slots exist, because the loop below indexes all of them.
		if(astFamilyBriefInfo.Length < 16)
		{
    			astFamilyBriefInfo = new KuaFuFamilyCupRankFamilyBriefInfo[16];
			for(int i=0;i<16;i++)
			{
    				astFamilyBriefInfo[i] = new KuaFuFamilyCupRankFamilyBriefInfo();
			}
		}

	    for(int i0=0; i0< 16; ++i0)
	    {
		    // unpack the element: astFamilyBriefInfo

		    ret = astFamilyBriefInfo[i0].load(ref srcBuf, cutVer);

		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
	    }

    return ret;
}


public TdrError.ErrorType visualize( ref String buffer, Int32 indent, char separator)
{
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
}


/// <summary>
/// Prints the header fields, applies the same 0..16 count check as pack, then prints an index line
/// and the nested entry for each counted non-null slot.
/// </summary>
public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, Int32 indent, char separator)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	    // visualize the element: bRankType

	    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[bRankType]", "0x{0:x2}" ,bRankType);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
	    // visualize the element: nFamilyCount

	    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[nFamilyCount]", "{0:d}" ,nFamilyCount);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }

	    if (0 > nFamilyCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	    }
	    if (16 < nFamilyCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    }

	    for(int i0=0; i0< nFamilyCount; ++i0)
	    {
		    // visualize the element: astFamilyBriefInfo

	            if (null == astFamilyBriefInfo[i0])
	            {
	                continue;
	            }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator,"[astFamilyBriefInfo]", i0,true);

    		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
    		    {
       		         return ret;
    		    }

    		    // A negative indent is passed to the nested entry unchanged; otherwise the entry
    		    // is printed one level deeper.
    		    if(0 > indent)
    		    {
       		         ret = astFamilyBriefInfo[i0].visualize(ref destBuf, indent, separator);
    		    }
    		    else 
    		    {
       		         ret = astFamilyBriefInfo[i0].visualize(ref destBuf, indent+1, separator);
    		    }

		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
	    }

    return ret;
}


/// <summary>
/// Same delegation as the brief-info getSizeInfo; the result is always
/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
/// </summary>
public  TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size , ref UInt32 sizeInfo )
{
    if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      
    TdrError.ErrorType ret = this.getSizeInfo(srcBuf , ref sizeInfo );
    
    return ret;    	
}


public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf , ref UInt32 sizeInfo )
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}

}

/// <summary>
/// Top-level record: nRankTypeCount ranking lists out of a 6-slot array, each list serialized
/// through KuaFuFamilyCupRankInfoForClient.
/// </summary>
public class CSResKuaFuFamilyCupRankInfo : IPackable , IUnpackable , tsf4g_csharp_interface
{
public static readonly UInt32 BASEVERSION = 1;
public static readonly UInt32 CURRVERSION = 1;

    /// <summary>
    /// How many leading entries of astKuaFuFamilyCupRankInfo are packed, unpacked and shown; it
    /// must be within 0..6.
    /// </summary>
    public Int16 nRankTypeCount;
    public static readonly UInt32 LENGTH_astKuaFuFamilyCupRankInfo = 6;
    public KuaFuFamilyCupRankInfoForClient[] astKuaFuFamilyCupRankInfo;


    /// <summary>
    /// Builds all 6 lists, and each of them builds its own 16 family entries.
    /// </summary>
    public CSResKuaFuFamilyCupRankInfo()
    {
        astKuaFuFamilyCupRankInfo = new KuaFuFamilyCupRankInfoForClient[6];
		for(int i=0;i<6;i++)
		{
        		astKuaFuFamilyCupRankInfo[i] = new KuaFuFamilyCupRankInfoForClient();
		}
    }

public TdrError.ErrorType construct()
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
}
  
public TdrError.ErrorType pack( ref Byte[] buffer , Int32 size , ref Int32 usedSize , UInt32 cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
    
    TdrError.ErrorType ret = this.pack(ref destBuf,cutVer);

    if(TdrError.ErrorType.TDR_NO_ERROR == ret)
    {
        buffer	= destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
    }
    
    return ret;
}


/// <summary>
/// Writes the 2-byte count, then each counted list in turn, which in turn writes its own counted
/// families.
/// </summary>
public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer ||  CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
     

	    // pack the element: nRankTypeCount

	    ret = destBuf.writeInt16(nRankTypeCount);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }

	    // The count must be 0..6, and the array must hold at least that many lists; otherwise
	    // nothing further is written.
	    if (0 > nRankTypeCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	    }
	    if (6 < nRankTypeCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    }
	    if(astKuaFuFamilyCupRankInfo.Length < nRankTypeCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	    }
	    
	    for(int i0=0; i0< nRankTypeCount; ++i0)
	    {
		    // pack the element: astKuaFuFamilyCupRankInfo

		    ret = astKuaFuFamilyCupRankInfo[i0].pack(ref destBuf, cutVer);

		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
	    }

    return ret;
}


public TdrError.ErrorType unpack( ref Byte[] buffer, Int32 size ,ref  Int32 usedSize, UInt32 cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    
    TdrError.ErrorType ret = this.unpack( ref srcBuf,cutVer);
    
    usedSize = srcBuf.getUsedSize();
    
    return ret;
}


/// <summary>
/// Reads the count, checks 0..6, then unpacks each counted list from the same srcBuf.
/// </summary>
public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer ||  CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
	    // unpack the element: nRankTypeCount

	    ret = srcBuf.readInt16(ref nRankTypeCount);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }

	    if (0 > nRankTypeCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	    }
	    if (6 < nRankTypeCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    }
		// As at the list level, a short array is replaced by exactly nRankTypeCount new lists, and
		// a longer one is reused.
		if(astKuaFuFamilyCupRankInfo.Length < nRankTypeCount)
		{
    			astKuaFuFamilyCupRankInfo = new KuaFuFamilyCupRankInfoForClient[(int)(nRankTypeCount)];
			for(int i=0;i<nRankTypeCount;i++)
			{
    				astKuaFuFamilyCupRankInfo[i] = new KuaFuFamilyCupRankInfoForClient();
			}
		}

	    for(int i0=0; i0< nRankTypeCount; ++i0)
	    {
		    // unpack the element: astKuaFuFamilyCupRankInfo

		    ret = astKuaFuFamilyCupRankInfo[i0].unpack(ref srcBuf, cutVer);

		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
	    }

    return ret;
}


public TdrError.ErrorType load( ref Byte[] buffer , Int32 size , ref Int32 usedSize, UInt32 cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    
    TdrError.ErrorType ret = this.load( ref srcBuf,cutVer);
    
    usedSize = srcBuf.getUsedSize();
    
    return ret;
}



/// <summary>
/// Fixed-layout read: the count is read without checks and then all 6 lists are loaded, each
/// loading all 16 of its entries.
/// </summary>
public TdrError.ErrorType load( ref TdrReadBuf srcBuf, UInt32 cutVer)
{
    srcBuf.disableEndian();
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer ||  CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
	    // unpack the element: nRankTypeCount

	    ret = srcBuf.readInt16(ref nRankTypeCount);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }
		// Makes sure 6 slots exist, because the loop below loads every one of them.
		if(astKuaFuFamilyCupRankInfo.Length < 6)
		{
    			astKuaFuFamilyCupRankInfo = new KuaFuFamilyCupRankInfoForClient[6];
			for(int i=0;i<6;i++)
			{
    				astKuaFuFamilyCupRankInfo[i] = new KuaFuFamilyCupRankInfoForClient();
			}
		}

	    for(int i0=0; i0< 6; ++i0)
	    {
		    // unpack the element: astKuaFuFamilyCupRankInfo

		    ret = astKuaFuFamilyCupRankInfo[i0].load(ref srcBuf, cutVer);

		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
	    }

    return ret;
}


public TdrError.ErrorType visualize( ref String buffer, Int32 indent, char separator)
{
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
}


/// <summary>
/// Same layout as the list-level visualize: the count, a 0..6 check, then an index line and the
/// nested list for each non-null counted slot.
/// </summary>
public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, Int32 indent, char separator)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	    // visualize the element: nRankTypeCount

	    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[nRankTypeCount]", "{0:d}" ,nRankTypeCount);

	    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
	    {
	        return ret;
	    }

	    if (0 > nRankTypeCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	    }
	    if (6 < nRankTypeCount)
	    {
	        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    }

	    for(int i0=0; i0< nRankTypeCount; ++i0)
	    {
		    // visualize the element: astKuaFuFamilyCupRankInfo

	            if (null == astKuaFuFamilyCupRankInfo[i0])
	            {
	                continue;
	            }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent,separator,"[astKuaFuFamilyCupRankInfo]", i0,true);

    		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
    		    {
       		         return ret;
    		    }

    		    // A negative indent is handed down unchanged, so nested lists and their entries
    		    // keep the same indent value.
    		    if(0 > indent)
    		    {
       		         ret = astKuaFuFamilyCupRankInfo[i0].visualize(ref destBuf, indent, separator);
    		    }
    		    else 
    		    {
       		         ret = astKuaFuFamilyCupRankInfo[i0].visualize(ref destBuf, indent+1, separator);
    		    }

		    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
	    }

    return ret;
}


/// <summary>
/// Delegates to the overload below, which always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO.
/// </summary>
public  TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size , ref UInt32 sizeInfo )
{
    if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      
    TdrError.ErrorType ret = this.getSizeInfo(srcBuf , ref sizeInfo );
    
    return ret;    	
}


public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf , ref UInt32 sizeInfo )
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}

}


}
