/*
 * Describes one boss entry, including a nested Point2D and a name held as a byte string of at most
 * 48 bytes, and converts it to and from TDR buffers. pack writes the scalar fields in declaration
 * order and delegates the position to Point2D. It then writes the name as a 4-byte length prefix,
 * its bytes and a zero terminator, filling in the prefix once the length is known. unpack reverses
 * this and cross-checks prefix, terminator and string length. load reads the name as a fixed
 * 48-byte block with no prefix, after calling disableEndian. visualize prints each field, nesting
 * the position one level deeper.
 */
namespace net
{
  public class ClientBossRefreshInfo : IPackable, IUnpackable, tsf4g_csharp_interface 
  {
    public ClientBossRefreshInfo()
    {
      // Both reference fields are created here because pack, unpack and load dereference them
      // without null checks.
      nPosition = new Point2D();
      szLastKillerRoleName = new byte[48];
    }

    public static readonly uint BASEVERSION = 1U;
    public static readonly uint CURRVERSION = 1U;

    public uint dwNpcNO;
    public byte bIsWorldBoss;
    public byte bCountryID;
    public uint dwRemainBloodPercent;
    public uint dwRefreshTime;
    public int iMapStaticID;
    public Point2D nPosition;
    public int iLevel;
    /// <summary>
    /// Capacity of the name buffer including the terminator: pack accepts at most 47 name bytes,
    /// and unpack accepts a prefix of at most 48.
    /// </summary>
    public static readonly uint LENGTH_szLastKillerRoleName = 48U;
    /// <summary>
    /// unpack may replace this array with one sized to the received prefix when the current array
    /// is too small for it.
    /// </summary>
    public byte[] szLastKillerRoleName;

    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }

      return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      // A cutVer of 0 or above 1 becomes 1, and this normalised value is passed down to nPosition.
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      iRet = destBuf.writeUInt32(dwNpcNO);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = destBuf.writeUInt8(bIsWorldBoss);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = destBuf.writeUInt8(bCountryID);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = destBuf.writeUInt32(dwRemainBloodPercent);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = destBuf.writeUInt32(dwRefreshTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = destBuf.writeInt32(iMapStaticID);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The position is encoded by Point2D itself with the same cutVer, so its bytes sit between
      // iMapStaticID and iLevel.
      iRet = nPosition.pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = destBuf.writeInt32(iLevel);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // iBegin0 marks where the 4-byte length prefix goes; the prefix space is reserved first so
      // the string can be written and its length filled in afterwards.
      int iBegin0 = destBuf.getUsedSize();

      iRet = destBuf.reserve(4);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      int iBegin1 = destBuf.getUsedSize();

      // The string must leave room for its terminator within 48 bytes: a length of 47 passes,
      // while 48 or more fails after the four prefix bytes are already reserved.
      int iLen2 = TdrTypeUtil.cstrlen(szLastKillerRoleName);
      if (iLen2 >= 48)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      iRet = destBuf.writeCString(szLastKillerRoleName,iLen2);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // An explicit zero terminator follows the name bytes; unpack requires it as the last counted
      // byte.
      iRet = destBuf.writeUInt8(0);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The prefix counts the name bytes plus the terminator: a 5-byte name gives 6, written back
      // at iBegin0.
      int iUsedSize = destBuf.getUsedSize() - iBegin1;
      iRet = destBuf.writeUInt32((uint)iUsedSize, iBegin0);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
      // usedSize is set from the reader whether or not unpack succeeded.
      usedSize = srcBuf.getUsedSize();

      return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      iRet = srcBuf.readUInt32(ref dwNpcNO);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readUInt8(ref bIsWorldBoss);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readUInt8(ref bCountryID);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwRemainBloodPercent);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwRefreshTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readInt32(ref iMapStaticID);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = nPosition.unpack(ref srcBuf,cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readInt32(ref iLevel);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The 4-byte prefix gives the byte count of the name, including its terminator.
      uint iCountsOf2 = 0;
      iRet = srcBuf.readUInt32(ref iCountsOf2);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // A prefix larger than the bytes left in the reader is rejected before any allocation, so an
      // oversized count never leads to a new array.
      if (iCountsOf2 > srcBuf.getLeftSize())
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }

      // The name array grows only when needed and only up to 48: a prefix of 30 with a 48-byte
      // array reuses it, while 60 fails with TDR_ERR_STR_LEN_TOO_BIG.
      if (iCountsOf2 > szLastKillerRoleName.GetLength(0))
      {
        if (iCountsOf2 <= LENGTH_szLastKillerRoleName)
        {
          szLastKillerRoleName = new byte[iCountsOf2];
        }
        else
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
      }

      // A zero prefix is refused because even an empty name takes one byte for its terminator.
      if (1 > iCountsOf2)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }

      iRet = srcBuf.readCString(ref szLastKillerRoleName, (int)iCountsOf2);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The last counted byte must be the terminator; for example, prefix 4 with bytes
      // 'a','b','c',0 passes this check.
      if (0 != szLastKillerRoleName[iCountsOf2-1])
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      // The prefix must equal the string length plus one, so an earlier zero is rejected:
      // 'a',0,'c',0 with prefix 4 yields 2 and fails.
      int iStrlen = TdrTypeUtil.cstrlen(szLastKillerRoleName) + sizeof(byte);
      if (iCountsOf2 != iStrlen)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }

      return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
    {
      srcBuf.disableEndian();

      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      iRet = srcBuf.readUInt32(ref dwNpcNO);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readUInt8(ref bIsWorldBoss);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readUInt8(ref bCountryID);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwRemainBloodPercent);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwRefreshTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readInt32(ref iMapStaticID);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The position is read through Point2D.load, so the nested value also follows the load path
      // and not unpack.
      iRet = nPosition.load(ref srcBuf,cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readInt32(ref iLevel);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // load reads no prefix and always takes a full 48-byte name block, growing the array to 48
      // if it is shorter; unlike unpack, no terminator or length check follows.
      uint iCountsOf2 = 48;
      if (iCountsOf2 > szLastKillerRoleName.GetLength(0))
      {
        szLastKillerRoleName = new byte[LENGTH_szLastKillerRoleName];
      }

      iRet = srcBuf.readCString(ref szLastKillerRoleName,(int)iCountsOf2);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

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

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNpcNO]", "{0:d}", dwNpcNO);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // Byte fields print in hex with two digits, so 5 prints as 0x05, while the wider integers
      // print in decimal.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsWorldBoss]", "0x{0:x2}", bIsWorldBoss);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRemainBloodPercent]", "{0:d}", dwRemainBloodPercent);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRefreshTime]", "{0:d}", dwRefreshTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapStaticID]", "{0:d}", iMapStaticID);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // A header line for nPosition comes before its fields; the fields go one indent deeper
      // unless indent is negative, so indent 0 gives 1.
      iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[nPosition]",true);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      if (0 > indent)
      {
        iRet = nPosition.visualize(ref destBuf, indent, separator);
      }
      else
      {
        iRet = nPosition.visualize(ref destBuf, indent + 1, separator);
      }
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // printString receives the whole byte array, not only the part before the terminator.
      iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLastKillerRoleName]", szLastKillerRoleName);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
      return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; srcBuf is not read.
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }//end of getSizeInfo

  }//end of ClientBossRefreshInfo

}//end of namespace
