/*
 * Holds one 32-bit boss number and converts it to and from a binary buffer, or to readable text.
 * Each byte-array entry point checks the array, wraps it in a Tdr reader or writer, and calls the
 * overload that takes that wrapper. That overload clamps cutVer and handles the field. Enclosing
 * records call the wrapper overloads directly, so one moving buffer is shared across nested
 * records. The load path is the unpack path plus one call on the reader before reading.
 */
using System;using System.Collections;using System;

namespace net
{
  public class DBSgzCityBossData : IPackable, IUnpackable, tsf4g_csharp_interface {
    public DBSgzCityBossData()
      {
      }

    /// <summary>
    /// Bounds for cutVer: a requested version of 0, or one above CURRVERSION, is lowered to
    /// CURRVERSION, and a version below BASEVERSION is rejected with TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public int iBossNo;

    /*
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR，否则返回错误码
     */
    public TdrError.ErrorType construct()
    {
        // Sets no field and returns success, so iBossNo keeps its default of 0 until unpack or
        // load fills it.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /**
     * @param[in/out] buffer 待写入的缓冲区,pack之后将会指向写完数据之后的位置
     * @param[in] size buffer缓冲区的总大小: byte.
     * @param[out] usedSize 从buffer写入的数据的大小(单位: byte).
     * @param[in] cutVer.
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR, 否则返回错误码.
     */
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array and a size larger than the array's length; any size up to
        // the length passes through to the writer.
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are replaced only on success, so after a failed pack the
            // caller's usedSize keeps whatever value it had before the call.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /**
     * @param[in/out] destBuf 待写入的缓冲区, pack之后将会指向写完数据之后的位置.
     * @param[in] cutVer
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR, 否则返回错误码
     */
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Example: cutVer 0 or 5 becomes 1 here, and because BASEVERSION is also 1 the check below
        // then passes.
        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


          iRet = destBuf.writeInt32(iBossNo);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

        return iRet;
    }

    /**
     * @param[in] buffer 待读取的网络数据缓冲区
     * @param[in] size buffer缓冲区的总大小: byte.
     * @param[out] usedSize 从buffer读取的数据的大小(单位: byte)
     * @param[in] cutVer
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR, 否则返回错误码
     */
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpack fails, so on error it reports how far the reader got
        // rather than a complete record.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /**
     * @param[in] srcBuf 待读取的网络数据缓冲区.
     * @param[in] cutVer.
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR,否则返回错误码.
     */
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

          iRet = srcBuf.readInt32(ref iBossNo);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

        return iRet;
    }

    /**
     * @param[in] buffer 待读取的载入数据缓冲区
     * @param[in] size buffer缓冲区的总大小: byte.
     * @param[out] usedSize 从buffer读取的数据的大小(单位: byte)
     * @param[in] cutVer
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR, 否则返回错误码
     */
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /**
     * @param[in] srcBuf 待读取的载入数据缓冲区.
     * @param[in] cutVer
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR,否则返回错误码
     */
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Made on the reader before any field is read; this call is the only difference between
        // load and unpack for this record.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

          iRet = srcBuf.readInt32(ref iBossNo);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

        return iRet;
    }

    /**
     * @param indent <0 means output in line, otherwise shows in style
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR,否则返回错误码
     */
    public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
    {
        // A fresh visual buffer is built on every call, and buffer is overwritten with its text
        // even when printing returned an error.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /**
     * @param indent <0 means output in line, otherwise shows in style
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR,否则返回错误码
     */
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

          // Prints the number in decimal under the label [iBossNo], passing indent and separator
          // through unchanged.
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossNo]", "{0:d}", iBossNo);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

        return iRet;
    }

    /// <summary>
    /// Checks the array, then delegates to the reader overload below, which returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never writes sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);

        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

  }
  
}
