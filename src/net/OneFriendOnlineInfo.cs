/*
 * Converts three friend-related records (OneFriendOnlineInfo, OneFriendLevelInfo and
 * CSSearchFriendInfo) to and from TDR byte buffers, and renders them as text. Each class works the
 * same way. Its byte-array entry points check the array, wrap it in a TdrWriteBuf or TdrReadBuf,
 * and pass it to a buffer overload. That overload clamps the cut version, then writes or reads the
 * public fields in declaration order and stops at the first error. In pack and unpack, szName
 * carries a 4-byte length prefix that counts its terminating zero. load calls disableEndian and
 * reads szName as a fixed 48-byte block, so its input layout differs from what pack writes.
 */
using System;


namespace net
{
/// <summary>
/// Packed as ullRoleID (8 bytes) followed by bOnlineFlag (1 byte), with no length prefixes, so
/// pack, unpack and load all share one 9-byte layout.
/// </summary>
public class OneFriendOnlineInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public OneFriendOnlineInfo ()
    {
    }
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cut version accepted by pack, unpack and load; both
    /// are 1, so every call is served at version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Changes no field and always returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct() { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    
      }
    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before wrapping it. buffer
    /// and usedSize are reassigned only on success, so after a failure usedSize still holds the
    /// caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
    
        if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
    	// Hands the caller the array the write buffer ended with, together with the count of bytes
    	// written into it.
    	buffer = hostBuf.getBeginPtr();
    	usedSize = hostBuf.getUsedSize();
        }   
        return iRet;
      }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Version clamp: 0, or any value above CURRVERSION, becomes CURRVERSION. With both
        // constants at 1, a cutVer of 0 or 5 becomes 1, so the BASEVERSION check below returns no
        // error. cutVer is not read again because no field depends on it.
        if(cutVer == 0 || CURRVERSION < cutVer) {
          cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Fields go out in declaration order. unpack and load must read them in this same order,
        // or every later field shifts.
        iRet = destBuf.writeUInt64(ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = destBuf.writeInt8(bOnlineFlag);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
    

        return iRet;
	
      }
    /// <summary>
    /// Same argument checks as pack. usedSize is set whether or not unpacking succeeds, so after a
    /// failure it shows how many bytes were consumed before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
    
         usedSize = hostBuf.getUsedSize();
        return iRet;
      }
    /// <summary>
    /// Reads in the same order pack writes. A short buffer surfaces as the error returned by the
    /// first read that cannot be satisfied.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer) {
          cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readInt8(ref bOnlineFlag);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
    

        return iRet;
	
      }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
    
         usedSize = hostBuf.getUsedSize();
        return iRet;
      }
    /// <summary>
    /// disableEndian runs before the version check, so it affects srcBuf even when this method then
    /// returns an error. The field reads match unpack.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
    /* 特别注意: 第三方TSF4G网络包必须网络序 */
	srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer) {
          cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readInt8(ref bOnlineFlag);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
    

        return iRet;
	
      }



    /// <summary>
    /// Builds the text in a fresh TdrVisualBuf and copies it to buffer even when a field fails to
    /// print, so buffer can hold partial output.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref hostVisualBuf, indent, separator);
    
        buffer = hostVisualBuf.getVisualBuf();
        return iRet;
      }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Each field is printed as a labelled entry using the given indent and separator; printing
        // stops at the first error.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", new object[] { ullRoleID });
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        // bOnlineFlag prints as two-digit hex, for example 1 becomes 0x01.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOnlineFlag]", "0x{0:x2}", new object[] { bOnlineFlag });
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        return iRet;
      }
    /// <summary>
    /// Checks size against the array, then defers to the overload below, whose result is returned
    /// unchanged; sizeInfo is never written.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
        if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf hostSrcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(hostSrcBuf, ref sizeInfo);
        return iRet;
    
      }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input without touching sizeInfo, so this
    /// type cannot report a record's size from a buffer.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    
      }
    public ulong		ullRoleID;    /* 角色ID */
    public sbyte		bOnlineFlag;    /* 在线标记,非零为在线 */
  }
  /// <summary>
  /// Holds ullRoleID, iLevel and szName. pack and unpack encode szName as a 4-byte length followed
  /// by the characters and a zero byte. load reads szName as a fixed 48-byte block with no prefix.
  /// </summary>
  public class OneFriendLevelInfo : IPackable, IUnpackable, tsf4g_csharp_interface
  {
    public OneFriendLevelInfo ()
    {
        // Starts szName at its full 48-byte capacity, so unpack grows it only if a shorter array
        // has since been assigned.
        szName = new byte[LENGTH_szName];
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Caps szName at 48 bytes including the terminator, which leaves at most 47 characters.
    /// </summary>
    public static readonly uint LENGTH_szName = 48;
    public TdrError.ErrorType construct() { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    
      }
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
    
        if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
    	buffer = hostBuf.getBeginPtr();
    	usedSize = hostBuf.getUsedSize();
        }   
        return iRet;
      }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer) {
          cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = destBuf.writeUInt64(ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = destBuf.writeInt16(iLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        // Saves the offset where the length prefix belongs and reserves 4 bytes for it, then marks
        // where the string starts. The prefix is filled in once the string's size is known.
        Int32 iNetUsedSize = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
                Int32 iNetUsedSizePre = destBuf.getUsedSize();
        // Rejects a name with 48 or more bytes before its first zero, so the name plus terminator
        // always fits in 48 bytes.
        int cnt_0 = TdrTypeUtil.cstrlen(szName);
        if (cnt_0 >= LENGTH_szName) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szName, cnt_0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
        // Only cnt_0 bytes are copied from szName, so the terminator is written separately.
        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
        // The prefix counts the characters plus the terminator. For "abc", cnt_0 is 3, four bytes
        // are written, and 4 is stored.
        Int32 iNetUsedSizeCalc = destBuf.getUsedSize() - iNetUsedSizePre;
        // Writes the length into the 4 bytes reserved at the saved offset rather than at the
        // current end.
        iRet = destBuf.writeUInt32((uint)iNetUsedSizeCalc, iNetUsedSize);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
    

        return iRet;
	
      }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
    
         usedSize = hostBuf.getUsedSize();
        return iRet;
      }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer) {
          cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readInt16(ref iLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        uint iNetUsedSize = 0;
        // Reads the length prefix written by pack; it counts the terminator.
        iRet = srcBuf.readUInt32(ref iNetUsedSize);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
               // Refuses a length larger than the bytes remaining in srcBuf, before any allocation
               // or copy.
               if(iNetUsedSize > srcBuf.getLeftSize()) {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // The array only grows, and never past 48 bytes; a longer length is rejected. If the array
        // is already longer than the length, bytes beyond the length keep their old contents.
        if (iNetUsedSize > szName.GetLength(0))
        {
            if (iNetUsedSize <= LENGTH_szName)
            {
                szName = new byte[iNetUsedSize];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A zero length is rejected, since even an empty name occupies one terminator byte.
        if(1 > iNetUsedSize)
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        iRet = srcBuf.readCString(ref szName, (int)iNetUsedSize);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        // The last byte read must be zero, and cstrlen+1 must equal the length, so no zero may
        // come earlier. With length 4, the bytes a,b,c,0 pass, but a,0,c,0 give 1+1=2, not 4, and
        // fail.
        if(szName[iNetUsedSize - 1] != 0)
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        int iStrLenCount_0 = 0;
        iStrLenCount_0 = TdrTypeUtil.cstrlen(szName) + 1;
        if(iNetUsedSize != iStrLenCount_0)
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    

        return iRet;
	
      }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
    
         usedSize = hostBuf.getUsedSize();
        return iRet;
      }
    /// <summary>
    /// Unlike unpack, there is no length prefix, and szName is not checked for a terminator.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
    /* 特别注意: 第三方TSF4G网络包必须网络序 */
	srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer) {
          cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readInt16(ref iLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
                // Makes sure szName has at least 48 bytes, then reads exactly 48 bytes whatever
                // the string's length, so the next record starts 58 bytes after ullRoleID's first
                // byte.
                if(48 > szName.GetLength(0))
            szName = new byte[LENGTH_szName];
        int iNetUsedSize = 48;
        iRet = srcBuf.readCString(ref szName, (int)iNetUsedSize);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
    

        return iRet;
	
      }



    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref hostVisualBuf, indent, separator);
    
        buffer = hostVisualBuf.getVisualBuf();
        return iRet;
      }

    /// <summary>
    /// Prints the fields in packed order; szName goes through printString instead of a numeric
    /// format.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", new object[] { ullRoleID });
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", new object[] { iLevel });
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        return iRet;
      }
    /// <summary>
    /// Same checks and delegation as the other getSizeInfo wrappers; the result is never
    /// TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
        if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf hostSrcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(hostSrcBuf, ref sizeInfo);
        return iRet;
    
      }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo untouched.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    
      }
    public ulong		ullRoleID;    /* 角色ID */
    public short		iLevel;    /* 等级 */
    public byte[]		szName;    /* 角色昵称 */
  }
  /// <summary>
  /// Packed as ullRoleID, then the length-prefixed szName, iLevel, bGender, bCountryID and
  /// iCharacterType. Because the variable-length name sits in the middle, a wrong prefix would
  /// misplace all four fields after it.
  /// </summary>
  public class CSSearchFriendInfo : IPackable, IUnpackable, tsf4g_csharp_interface
  {
    public CSSearchFriendInfo ()
    {
        szName = new byte[LENGTH_szName];
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public static readonly uint LENGTH_szName = 48;
    public TdrError.ErrorType construct() { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    
      }
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
    
        if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
    	buffer = hostBuf.getBeginPtr();
    	usedSize = hostBuf.getUsedSize();
        }   
        return iRet;
      }
    /// <summary>
    /// Same version clamp as the other classes; with both constants at 1, cutVer always ends as 1.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer) {
          cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = destBuf.writeUInt64(ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        // Reserves the 4-byte prefix slot right after ullRoleID and fills it in once szName has
        // been written.
        Int32 iNetUsedSize = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
                Int32 iNetUsedSizePre = destBuf.getUsedSize();
        // A name whose first zero is at index 48 or beyond is rejected, so at most 47 characters
        // are sent.
        int cnt_0 = TdrTypeUtil.cstrlen(szName);
        if (cnt_0 >= LENGTH_szName) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szName, cnt_0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
        // The prefix counts the name's bytes plus the zero. An empty name gives 1, and a
        // 47-character name gives 48.
        Int32 iNetUsedSizeCalc = destBuf.getUsedSize() - iNetUsedSizePre;
        iRet = destBuf.writeUInt32((uint)iNetUsedSizeCalc, iNetUsedSize);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        // The fixed-width fields follow the name: 2, 1, 1 and 4 bytes in that order.
        iRet = destBuf.writeInt16(iLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = destBuf.writeUInt8(bGender);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = destBuf.writeUInt8(bCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = destBuf.writeInt32(iCharacterType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
    

        return iRet;
	
      }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
    
         usedSize = hostBuf.getUsedSize();
        return iRet;
      }
    /// <summary>
    /// Reads the same sequence pack writes, with szName checked before any later field is read.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer) {
          cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        uint iNetUsedSize = 0;
        iRet = srcBuf.readUInt32(ref iNetUsedSize);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
               // The declared length must fit in the bytes still left in srcBuf.
               if(iNetUsedSize > srcBuf.getLeftSize()) {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // szName grows only when the length exceeds its current size, and never past
        // LENGTH_szName.
        if (iNetUsedSize > szName.GetLength(0))
        {
            if (iNetUsedSize <= LENGTH_szName)
            {
                szName = new byte[iNetUsedSize];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A length of 0 fails here, since a valid name is at least its one terminator byte.
        if(1 > iNetUsedSize)
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        iRet = srcBuf.readCString(ref szName, (int)iNetUsedSize);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        // Rejects a last byte that is not zero, then rejects any earlier zero by comparing
        // cstrlen+1 with the declared length.
        if(szName[iNetUsedSize - 1] != 0)
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        int iStrLenCount_0 = 0;
        iStrLenCount_0 = TdrTypeUtil.cstrlen(szName) + 1;
        if(iNetUsedSize != iStrLenCount_0)
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    
        // These reads happen only after the name passes its checks, so a rejected name leaves
        // iLevel and the fields after it with their previous values.
        iRet = srcBuf.readInt16(ref iLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readUInt8(ref bGender);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readUInt8(ref bCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readInt32(ref iCharacterType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
    

        return iRet;
	
      }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
    
         usedSize = hostBuf.getUsedSize();
        return iRet;
      }
    /// <summary>
    /// No prefix is read here, so szName always takes 48 bytes and iLevel starts 56 bytes after
    /// ullRoleID's first byte.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
    /* 特别注意: 第三方TSF4G网络包必须网络序 */
	srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || CURRVERSION < cutVer) {
          cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer) {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readUInt64(ref ullRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
                // Grows szName to 48 bytes when it is shorter, because exactly 48 bytes are copied
                // into it.
                if(48 > szName.GetLength(0))
            szName = new byte[LENGTH_szName];
        int iNetUsedSize = 48;
        iRet = srcBuf.readCString(ref szName, (int)iNetUsedSize);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readInt16(ref iLevel);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readUInt8(ref bGender);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readUInt8(ref bCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
        iRet = srcBuf.readInt32(ref iCharacterType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
            return  iRet;
        }
    
    

        return iRet;
	
      }



    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref hostVisualBuf, indent, separator);
    
        buffer = hostVisualBuf.getVisualBuf();
        return iRet;
      }

    /// <summary>
    /// Prints the fields in their packed order, with szName rendered as a string and the others in
    /// decimal.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", new object[] { ullRoleID });
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", new object[] { iLevel });
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", new object[] { bGender });
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", new object[] { bCountryID });
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", new object[] { iCharacterType });
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;
        return iRet;
      }
    /// <summary>
    /// Forwards to the overload below after the size check; sizeInfo is never assigned.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
        if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf hostSrcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(hostSrcBuf, ref sizeInfo);
        return iRet;
    
      }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input; there is no prefix at the record's
    /// start to read a size from.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    
      }
    public ulong		ullRoleID;    /* 角色ID */
    public byte[]		szName;    /* 角色昵称，以0结尾能容 */
    public short		iLevel;    /* 等级 */
    public byte		bGender;    /* 性别 */
    public byte		bCountryID;    /* 国家ID */
    public int		iCharacterType;    /* 角色类型,对应CharacterType字典 */
  }
}
