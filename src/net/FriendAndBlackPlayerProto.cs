/*
 * Converts three friend-list and blacklist records to bytes and back: one friend entry, one
 * blacklisted player entry and an add-friend request. Each class holds its data in public fields
 * and has four paths over them. pack writes the fields in a fixed order with a 4-byte length
 * before each name, and unpack reads that order back and checks the length against the name's
 * terminator. load reads another layout, where each name fills a fixed 48-byte block with no
 * prefix, and visualize prints each field as a labelled line. The byte[] overloads check the
 * array, wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer overload, which takes the
 * buffer by ref so several records can share one cursor; the first code other than TDR_NO_ERROR
 * stops every path.
 */
using System;


namespace net
{
/*
		类型:单个好友信息
*/
public class CSOneFriendInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
     /// <summary>
     /// Role identifier, the first field in pack, unpack and load, sent as a 64-bit unsigned value.
     /// </summary>
     public ulong ullRoleID = 0;
    /// <summary>
    /// Name as a zero-terminated byte string. pack accepts at most 47 bytes before the first zero,
    /// so with its terminator the name fits the 48 in LENGTH_szName.
    /// </summary>
    public byte[] szName = new byte[48/*le=>LENGTH(szName)*/];
    /// <summary>
    /// pack, unpack and load handle the remaining fields in declaration order. That order comes
    /// from the sequence of calls in those methods, so reordering the fields here alone does not
    /// change the wire layout.
    /// </summary>
    public short iLevel = 0;
    public byte bGender = 0;
    public byte bCountryID = 0;
     public int iAffinityPoint = 0;
    public byte bOnlineFlag = 0;
     public int iCharacterType = 0;
        /// <summary>
        /// Version bounds that cutVer is clamped to. Both are 1, so any cutVer from the caller
        /// becomes 1 and the too-small check in pack, unpack and load passes with these values.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public static readonly UInt32 LENGTH_szName = 48; ///<	xs:length的字符串DEFINE形式

    /// <summary>
    /// Gives each instance a fresh zero-filled 48-byte name. cstrlen then finds 0 bytes, so a new
    /// record packs a length prefix of 1, the terminator alone.
    /// </summary>
    public CSOneFriendInfo()
    {
        szName = new byte[48/*le=>LENGTH(szName)*/];
    }


    /// <summary>
    /// Returns TDR_NO_ERROR without touching any field, so it does not reset an instance that
    /// already holds data.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
        return iRet;
    }
	
    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before any write, then packs
    /// from offset zero. buffer and usedSize are set only when packing succeeds; on failure
    /// usedSize keeps the caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
		
        return iRet;
    }
	
	
    /// <summary>
    /// Writes the 8-byte id, the 4-byte name length, the name plus a zero byte, then iLevel (2),
    /// bGender (1), bCountryID (1), iAffinityPoint (4), bOnlineFlag (1) and iCharacterType (4). For
    /// the name "Bob" that is 8 + 4 + 4 + 2 + 1 + 1 + 4 + 1 + 4 = 29 bytes. A failed write returns
    /// at once, and the bytes already written stay in the buffer.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = destBuf.writeUInt64(ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The name's length is known only after it is written. Four bytes are reserved here and
        // filled in at this saved position once the name and its terminator are out.
        int iCountPos = destBuf.getUsedSize();
        /*save pos for length of szName*/
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        int iBeginPos = destBuf.getUsedSize();
// cstrlen counts bytes up to the first zero, so anything after an embedded zero is not sent. A
// count of 48 or more leaves no room for the terminator, and the record is rejected before any
// name byte is written.
int StrLenszName = TdrTypeUtil.cstrlen(szName);
        if(StrLenszName >= 48) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szName,StrLenszName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // writeCString gets only the counted bytes, so the terminator is written here on its own.
        // unpack requires this zero as the last byte of the prefixed range.
        iRet = destBuf.writeUInt8(0); /* write '\0' */
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The prefix covers the name plus its terminator. For "Bob", 3 bytes plus one zero gives
        // 4, which goes into the reserved slot.
        UInt32 iLenszName = (UInt32)(destBuf.getUsedSize() - iBeginPos);
        iRet = destBuf.writeUInt32(iLenszName, iCountPos);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = destBuf.writeInt16(iLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(bGender);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(bCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = destBuf.writeInt32(iAffinityPoint);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(bOnlineFlag);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = destBuf.writeInt32(iCharacterType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }
	
    /// <summary>
    /// Reads from offset zero of the array. usedSize is set even when unpack fails, showing how far
    /// reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
		
        return iRet;
    }
	
    /// <summary>
    /// Reads back pack's layout in the same order and widths. The name prefix is checked before the
    /// name is read: it must fit in the unread bytes, be no larger than LENGTH_szName and be at
    /// least 1. After the read it must equal the position of the first zero byte plus one.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullRoleID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        UInt32 iLenszName = 0;
        iRet = srcBuf.readUInt32(ref iLenszName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // A prefix larger than the unread bytes fails here, before any name byte is read.
        if ((int)iLenszName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // With the default 48-byte array, this branch runs only if the public field was replaced
        // by a shorter array. A prefix up to 48 then gets an array of exactly that size; anything
        // above 48 fails.
        if ((int)iLenszName > szName.GetLength(0))
        {
            if ((UInt32)(iLenszName) <= LENGTH_szName)
            {
                //重新分配内存
                szName = new byte[(int)iLenszName];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // Even an empty name carries its terminator, so the smallest valid prefix is 1 and zero is
        // rejected.
        if ((UInt32)1 > iLenszName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szName,(int)iLenszName);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The last byte of the prefixed range must be the zero that pack writes.
        if (szName[iLenszName - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // Also rejects a zero earlier in the range. For prefix 4 and bytes 'B','o','b',0, cstrlen
        // gives 3 and 3 + 1 matches. For 'B',0,'b',0 it gives 1, and 2 does not equal 4.
        int iRealLenszName = TdrTypeUtil.cstrlen(szName)+1;
        if ((UInt32)(iRealLenszName) != iLenszName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
       // The fields after the name are read in pack's order. Any difference in order or width
       // would shift every later value.
       iRet = srcBuf.readInt16(ref iLevel);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bGender);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bCountryID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = srcBuf.readInt32(ref iAffinityPoint);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bOnlineFlag);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = srcBuf.readInt32(ref iCharacterType);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Same wrapper as unpack, for the fixed layout. usedSize reports the bytes consumed, also on
    /// failure.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;        
    }
    /// <summary>
    /// Turns off endian handling on srcBuf before reading, then reads a layout unlike unpack's.
    /// After the 8-byte id, it asks readCString for a fixed 48-byte name block, with no length
    /// prefix and no terminator check. Then come iLevel, bGender, bCountryID, iAffinityPoint,
    /// bOnlineFlag and iCharacterType, 8 + 48 + 2 + 1 + 1 + 4 + 1 + 4 = 69 bytes if the whole block
    /// is consumed. Output from pack is not in this layout.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullRoleID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The name length is the constant 48, not read from the input. A shorter array is replaced
        // by one of LENGTH_szName bytes so the read has room.
        int StrLenszName = 48;
        if ((int)StrLenszName > szName.GetLength(0))
        {
            szName = new byte[(int)LENGTH_szName];
        }
        iRet = srcBuf.readCString(ref szName,(int)StrLenszName);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = srcBuf.readInt16(ref iLevel);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bGender);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bCountryID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = srcBuf.readInt32(ref iAffinityPoint);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bOnlineFlag);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = srcBuf.readInt32(ref iCharacterType);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Renders into a new TdrVisualBuf and returns its text. buffer is set even when a field fails
    /// to print and then holds the lines produced so far.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
		
        return iRet;
    }
    /// <summary>
    /// Prints each field under its bracketed name, in pack's order: numbers through the "{0:d}"
    /// format and the name through printString. Printing stops at the first failure.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]","{0:d}",ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]","{0:d}",iLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]","{0:d}",bGender);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]","{0:d}",bCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAffinityPoint]","{0:d}",iAffinityPoint);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOnlineFlag]","{0:d}",bOnlineFlag);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]","{0:d}",iCharacterType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Checks the array, then defers to the overload below. With a valid array the result is
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left as passed.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// No size information is defined for this record. It returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
    /// without reading srcBuf or setting sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};


/*
  通用消息段-单个黑名单信息
*/
public class CSOneBlackPlayerInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
     /// <summary>
     /// Comes first in each layout, as in the friend record. This record has no affinity or online
     /// fields, and gender and country come before level.
     /// </summary>
     public ulong ullRoleID = 0;
    /// <summary>
    /// Name bound to 47 bytes before the terminator by pack and to 48 bytes with it by unpack, as
    /// in the friend record.
    /// </summary>
    public byte[] szRoleName = new byte[48/*le=>LENGTH(szRoleName)*/];
    public byte bGender = 0;
    public byte bCountryID = 0;
    public short iLevel = 0;
     public int iCharacterType = 0;
        /// <summary>
        /// Both bounds are 1, so cutVer always clamps to 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public static readonly UInt32 LENGTH_szRoleName = 48; ///<	xs:length的字符串DEFINE形式

    /// <summary>
    /// A fresh zero-filled 48-byte name, which packs as a length prefix of 1.
    /// </summary>
    public CSOneBlackPlayerInfo()
    {
        szRoleName = new byte[48/*le=>LENGTH(szRoleName)*/];
    }


    /// <summary>
    /// Returns TDR_NO_ERROR and changes nothing.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
        return iRet;
    }
	
    /// <summary>
    /// Checks the array and packs from offset zero. buffer and usedSize are set only on success.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
		
        return iRet;
    }
	
	
    /// <summary>
    /// Writes the 8-byte id, a 4-byte name length, the name with its zero, then bGender (1),
    /// bCountryID (1), iLevel (2) and iCharacterType (4). For the name "Al" the total is 8 + 4 + 3
    /// + 1 + 1 + 2 + 4 = 23 bytes.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = destBuf.writeUInt64(ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The length slot is reserved now and filled after the name is written, once its size is
        // known.
        int iCountPos = destBuf.getUsedSize();
        /*save pos for length of szRoleName*/
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        int iBeginPos = destBuf.getUsedSize();
// A name of 48 bytes or more before a zero is refused before any name byte is written.
int StrLenszRoleName = TdrTypeUtil.cstrlen(szRoleName);
        if(StrLenszRoleName >= 48) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szRoleName,StrLenszRoleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(0); /* write '\0' */
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The prefix is the name plus its terminator: "Al" gives 2 + 1 = 3.
        UInt32 iLenszRoleName = (UInt32)(destBuf.getUsedSize() - iBeginPos);
        iRet = destBuf.writeUInt32(iLenszRoleName, iCountPos);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // Gender and country come before level here, the reverse of the friend record. unpack and
        // load read them in this same order.
        iRet = destBuf.writeUInt8(bGender);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(bCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = destBuf.writeInt16(iLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = destBuf.writeInt32(iCharacterType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }
	
    /// <summary>
    /// usedSize shows the bytes consumed even when unpack fails.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
		
        return iRet;
    }
	
    /// <summary>
    /// Reverses pack. It reads the id, then checks the name prefix against the unread bytes,
    /// against LENGTH_szRoleName and against a minimum of 1. It reads the name and checks that its
    /// first zero is its last byte, then reads gender, country, level and character type.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullRoleID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        UInt32 iLenszRoleName = 0;
        iRet = srcBuf.readUInt32(ref iLenszRoleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // A prefix beyond the unread bytes fails before the name is touched.
        if ((int)iLenszRoleName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // Only a replaced, shorter array reaches here with a prefix up to 48. It is reallocated to
        // exactly the prefix size.
        if ((int)iLenszRoleName > szRoleName.GetLength(0))
        {
            if ((UInt32)(iLenszRoleName) <= LENGTH_szRoleName)
            {
                //重新分配内存
                szRoleName = new byte[(int)iLenszRoleName];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // The terminator alone takes one byte, so zero cannot be valid.
        if ((UInt32)1 > iLenszRoleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szRoleName,(int)iLenszRoleName);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // With prefix 3, the bytes 'A',0,'l' fail here because the last byte is not zero.
        if (szRoleName[iLenszRoleName - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // With prefix 3, the bytes 'A',0,0 pass the check above, but cstrlen gives 1 and 1 + 1 is
        // not 3, so they fail here.
        int iRealLenszRoleName = TdrTypeUtil.cstrlen(szRoleName)+1;
        if ((UInt32)(iRealLenszRoleName) != iLenszRoleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        iRet = srcBuf.readUInt8(ref bGender);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bCountryID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       // Level is read after gender and country, matching pack's order for this record.
       iRet = srcBuf.readInt16(ref iLevel);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = srcBuf.readInt32(ref iCharacterType);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Wrapper for the fixed layout. usedSize is set even on failure.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;        
    }
    /// <summary>
    /// Turns off endian handling first, then reads the id, a 48-byte name block with no prefix or
    /// terminator check, then gender, country, level and character type. That is 8 + 48 + 1 + 1 + 2
    /// + 4 = 64 bytes if the whole block is consumed.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullRoleID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // A constant 48, not taken from the input; a shorter array is first replaced with a
        // full-size one.
        int StrLenszRoleName = 48;
        if ((int)StrLenszRoleName > szRoleName.GetLength(0))
        {
            szRoleName = new byte[(int)LENGTH_szRoleName];
        }
        iRet = srcBuf.readCString(ref szRoleName,(int)StrLenszRoleName);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bGender);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bCountryID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = srcBuf.readInt16(ref iLevel);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
       iRet = srcBuf.readInt32(ref iCharacterType);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Returns the rendered text, which is partial if a field failed to print.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
		
        return iRet;
    }
    /// <summary>
    /// Prints the fields under bracketed labels in pack's order, stopping at the first failed
    /// print.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]","{0:d}",ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]","{0:d}",bGender);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]","{0:d}",bCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]","{0:d}",iLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]","{0:d}",iCharacterType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// For any valid array the result is TDR_ERR_HAVE_NOT_SET_SIZEINFO.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// No size information is defined; sizeInfo is left unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};


/*
	类型:加好友请求
*/
public class CSAddFriendReq : IPackable, IUnpackable, tsf4g_csharp_interface
{
     /// <summary>
     /// Target role id. The request carries only this and the target name.
     /// </summary>
     public ulong ullTargetRoleID = 0;
    /// <summary>
    /// Target name, with the same bounds as the other names: 47 bytes before the zero for pack, 48
    /// including it for unpack.
    /// </summary>
    public byte[] szTargetRoleName = new byte[48/*le=>LENGTH(szTargetRoleName)*/];
        /// <summary>
        /// Both bounds are 1, so cutVer always clamps to 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public static readonly UInt32 LENGTH_szTargetRoleName = 48; ///<	xs:length的字符串DEFINE形式

    /// <summary>
    /// A fresh instance packs to 8 + 4 + 1 = 13 bytes: the id, a prefix of 1 and a lone terminator.
    /// </summary>
    public CSAddFriendReq()
    {
        szTargetRoleName = new byte[48/*le=>LENGTH(szTargetRoleName)*/];
    }


    /// <summary>
    /// Returns TDR_NO_ERROR and changes nothing.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
        return iRet;
    }
	
    /// <summary>
    /// Checks the array and packs from offset zero. Results are handed back only on success.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
		
        return iRet;
    }
	
	
    /// <summary>
    /// Writes the 8-byte id, a 4-byte length, then the name and its zero, and nothing else. For
    /// "Bob" the request is 8 + 4 + 4 = 16 bytes.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = destBuf.writeUInt64(ullTargetRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The length slot is reserved before the name and filled afterward, once the name's size
        // is known.
        int iCountPos = destBuf.getUsedSize();
        /*save pos for length of szTargetRoleName*/
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        int iBeginPos = destBuf.getUsedSize();
// A name of 48 bytes or more before a zero is rejected before anything is written for it.
int StrLenszTargetRoleName = TdrTypeUtil.cstrlen(szTargetRoleName);
        if(StrLenszTargetRoleName >= 48) 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szTargetRoleName,StrLenszTargetRoleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(0); /* write '\0' */
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The prefix is the name plus its terminator: "Bob" gives 4.
        UInt32 iLenszTargetRoleName = (UInt32)(destBuf.getUsedSize() - iBeginPos);
        iRet = destBuf.writeUInt32(iLenszTargetRoleName, iCountPos);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }
	
    /// <summary>
    /// usedSize shows the bytes consumed even when unpack fails.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
		
        return iRet;
    }
	
    /// <summary>
    /// Reads the id, then the checked name. Nothing is read after the terminator checks, so any
    /// bytes that follow stay in srcBuf for the caller.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullTargetRoleID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        UInt32 iLenszTargetRoleName = 0;
        iRet = srcBuf.readUInt32(ref iLenszTargetRoleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // A prefix longer than the unread bytes fails before the name is read.
        if ((int)iLenszTargetRoleName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // Reached with a prefix up to 48 only if the public field was replaced by a shorter array;
        // the array is then reallocated to the prefix size.
        if ((int)iLenszTargetRoleName > szTargetRoleName.GetLength(0))
        {
            if ((UInt32)(iLenszTargetRoleName) <= LENGTH_szTargetRoleName)
            {
                //重新分配内存
                szTargetRoleName = new byte[(int)iLenszTargetRoleName];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // The smallest valid prefix is 1, the terminator alone.
        if ((UInt32)1 > iLenszTargetRoleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szTargetRoleName,(int)iLenszTargetRoleName);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The last byte of the prefixed range must be zero.
        if (szTargetRoleName[iLenszTargetRoleName - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The first zero must also be the last byte, so cstrlen + 1 must equal the prefix.
        int iRealLenszTargetRoleName = TdrTypeUtil.cstrlen(szTargetRoleName)+1;
        if ((UInt32)(iRealLenszTargetRoleName) != iLenszTargetRoleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        return iRet;
    }

    /// <summary>
    /// Wrapper for the fixed layout. usedSize is set even on failure.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;        
    }
    /// <summary>
    /// Turns off endian handling first, then reads the id and a 48-byte name block with no
    /// terminator check. That is 56 bytes if the whole block is consumed.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullTargetRoleID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The block size is the constant 48, not taken from the input.
        int StrLenszTargetRoleName = 48;
        if ((int)StrLenszTargetRoleName > szTargetRoleName.GetLength(0))
        {
            szTargetRoleName = new byte[(int)LENGTH_szTargetRoleName];
        }
        iRet = srcBuf.readCString(ref szTargetRoleName,(int)StrLenszTargetRoleName);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Returns the rendered text, which is partial if printing failed.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
		
        return iRet;
    }
    /// <summary>
    /// Prints the target id and then the target name, stopping at the first failure.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]","{0:d}",ullTargetRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTargetRoleName]", szTargetRoleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// For any valid array the result is TDR_ERR_HAVE_NOT_SET_SIZEINFO.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// No size information is defined for this request; sizeInfo is left as passed.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};
}
