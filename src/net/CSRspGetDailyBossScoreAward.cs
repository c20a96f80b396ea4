/*
 * Carries a single signed 32-bit result code, iResult, as a versioned message body for TDR
 * buffers. The byte-array overloads check the caller's array, wrap it in a reader or writer and
 * delegate to the buffer overloads, which move just that one field. pack and unpack are the
 * matching pair. load reads the same field after calling disableEndian on the reader, and
 * visualize prints it in decimal. unpack and load overwrite iResult in place.
 */
namespace net
{
  public class CSRspGetDailyBossScoreAward : IPackable, IUnpackable, tsf4g_csharp_interface 
  {
    public CSRspGetDailyBossScoreAward()
    {
    }

    public static readonly uint BASEVERSION = 1U;
    public static readonly uint CURRVERSION = 1U;

    /// <summary>
    /// Read and written as a signed 32-bit value; no range is imposed on it here.
    /// </summary>
    public int iResult;

    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      // A null or empty array, or a size beyond its length, is refused before any writer is
      // created; for example, size 8 on a 4-byte array fails.
      if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      // On failure neither buffer nor usedSize is touched, so callers must check the result before
      // using usedSize.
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

      // Normalises cutVer: 0 and anything above CURRVERSION become CURRVERSION, so 3 becomes 1;
      // only then is the lower bound checked.
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      iRet = destBuf.writeInt32(iResult);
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
      // usedSize is assigned whatever the outcome, so on error it reflects the reader's used size
      // where decoding stopped.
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

      iRet = srcBuf.readInt32(ref iResult);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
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
      // disableEndian runs before the version check, so even a call rejected for its version has
      // already made this call on the reader.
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

      iRet = srcBuf.readInt32(ref iResult);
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

      // The value is formatted with {0:d}, so -2 prints as -2.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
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
      // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case without reading srcBuf.
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }//end of getSizeInfo

  }//end of CSRspGetDailyBossScoreAward

}//end of namespace
