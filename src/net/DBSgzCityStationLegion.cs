/*
 * Holds a 64-bit legion ID and one 32-bit value, and converts them to and from a binary buffer, or
 * to readable text. Byte-array entry points check the array and wrap it in a Tdr reader or writer.
 * They then call the wrapper overloads, which clamp cutVer and handle the two fields in order.
 * Enclosing records call those overloads on a shared buffer so each nested record continues where
 * the previous field ended. load differs from unpack only by one call on the reader before
 * reading.
 */
using System;using System.Collections;using System;

namespace net
{
  public class DBSgzCityStationLegion : IPackable, IUnpackable, tsf4g_csharp_interface {
    public DBSgzCityStationLegion()
      {
      }

    /// <summary>
    /// Bounds for cutVer: 0, or any value above CURRVERSION, is lowered to CURRVERSION, and
    /// anything below BASEVERSION is rejected.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Serialized in declaration order: the unsigned 64-bit ID, then the signed 32-bit value; every
    /// pack, read and print method keeps this order.
    /// </summary>
    public ulong ullLegionID;
    public int iUpdateTime;

    /*
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR，否则返回错误码
     */
    public TdrError.ErrorType construct()
    {
        // Sets no field and returns success, so both fields stay 0 until unpack or load fills
        // them.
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
        // Rejects a null or empty array and a size larger than the array's length; any smaller or
        // equal size goes on to the writer.
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // Only on success are buffer and usedSize replaced, so a failed pack leaves the
            // caller's usedSize as it was.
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

        // Example: cutVer 0 or 3 becomes 1 here, and since BASEVERSION is also 1 the following
        // check passes.
        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


          // Returns at the first failed write, so the ID can already be written when the second
          // value does not fit.
          iRet = destBuf.writeUInt64(ullLegionID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = destBuf.writeInt32(iUpdateTime);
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
        // usedSize is set even on failure, showing how far the reader advanced before the error.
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

          // A failed read returns at once, but an ID read before the failure stays stored, so the
          // object can be left partly updated.
          iRet = srcBuf.readUInt64(ref ullLegionID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readInt32(ref iUpdateTime);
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
     * @param[in] cutVer.
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR,否则返回错误码.
     */
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Made on the reader before any field is read; this call is the only step load adds over
        // unpack.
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

          iRet = srcBuf.readUInt64(ref ullLegionID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readInt32(ref iUpdateTime);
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
        // A fresh visual buffer is built on each call, and buffer is overwritten with its text
        // even if printing failed.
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

          // Both fields print in decimal under their bracketed names, in serialized order, ending
          // at the first error.
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLegionID]", "{0:d}", ullLegionID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpdateTime]", "{0:d}", iUpdateTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

        return iRet;
    }

    /// <summary>
    /// Checks the array and delegates to the reader overload, which returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input without touching sizeInfo.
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
