/*
 * Carries one 64-bit value, ullFamilyGID, as a versioned message body that can be written to and
 * read from TDR byte buffers and rendered as text. Each byte-array entry point checks the caller's
 * array, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the buffer overload, which does
 * the field work. pack and unpack are the matching write/read pair. load reads the same single
 * field but first calls disableEndian on the reader. The object's only state is the field, which
 * unpack and load overwrite in place.
 */
namespace net
{
  public class CSReqGetDailyBossScoreAward : IPackable, IUnpackable, tsf4g_csharp_interface 
  {
    public CSReqGetDailyBossScoreAward()
    {
    }

    /// <summary>
    /// BASEVERSION and CURRVERSION bound the accepted cutVer; both are 1, so after normalisation
    /// every call works at version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1U;
    public static readonly uint CURRVERSION = 1U;

    /// <summary>
    /// Written and read as the only field, through writeUInt64 and readUInt64, with nothing before
    /// or after it.
    /// </summary>
    public ulong ullFamilyGID;

    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      // Rejects a null or empty array and a size larger than the array; for example a 16-byte
      // array with size 32 fails before any writer is made.
      if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      // buffer and usedSize are updated only on success; on any error the caller's usedSize keeps
      // its old value.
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

      // A cutVer of 0 means current, and a version newer than this type knows is lowered to it:
      // both 0 and 5 become 1.
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      iRet = destBuf.writeUInt64(ullFamilyGID);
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
      // Unlike pack, usedSize is assigned even when unpack fails, so it reports the reader's used
      // size at the point decoding stopped.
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

      iRet = srcBuf.readUInt64(ref ullFamilyGID);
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
      // disableEndian is called on the reader before the version check and the read; that call is
      // the only step that differs from unpack.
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

      iRet = srcBuf.readUInt64(ref ullFamilyGID);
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

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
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
      // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }//end of getSizeInfo

  }//end of CSReqGetDailyBossScoreAward

}//end of namespace
