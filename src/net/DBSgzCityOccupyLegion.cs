/*
 * Holds a 64-bit legion ID and two 32-bit values, and converts them to and from a binary buffer,
 * or to readable text. The byte-array entry points validate the array and wrap it. The wrapper
 * overloads then clamp cutVer and write or read the three fields in declaration order, stopping at
 * the first error. Enclosing records call those wrapper overloads so the same buffer position
 * advances through every nested record. The load path matches unpack except for one call on the
 * reader before the fields are read.
 */
using System;using System.Collections;using System;

namespace net
{
  public class DBSgzCityOccupyLegion : IPackable, IUnpackable, tsf4g_csharp_interface {
    public DBSgzCityOccupyLegion()
      {
      }

    /// <summary>
    /// Bounds for cutVer: a requested version of 0, or one above CURRVERSION, is lowered to
    /// CURRVERSION, and one below BASEVERSION is rejected.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Serialized in this declaration order: the unsigned 64-bit ID first, then the two signed
    /// 32-bit values. pack, unpack, load and visualize must all keep this same order and these
    /// widths, or data written by one will be misread by another.
    /// </summary>
    public ulong ullLegionID;
    public int iUpdateTime;
    public int iLastReplaceTime;

    /*
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR，否则返回错误码
     */
    public TdrError.ErrorType construct()
    {
        // Sets no field and returns success; all three fields keep their default of 0 until unpack
        // or load fills them.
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
        // the length is handed to the writer.
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize change only on success, so a failed pack leaves the caller's
            // usedSize at its previous value.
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

        // Example: cutVer 0 or 9 becomes 1 here, and with BASEVERSION also 1 the check below
        // passes.
        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


          // Each write returns at the first error, so a buffer too short for all three values can
          // end with the earlier ones already written.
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

          iRet = destBuf.writeInt32(iLastReplaceTime);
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
        // usedSize is set even when unpack fails, reporting how far the reader advanced before the
        // error.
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

          // A failed read returns at once, but fields read before it already hold their new
          // values, so the object can be left partly updated.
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

          iRet = srcBuf.readInt32(ref iLastReplaceTime);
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
        // Made on the reader before any field is read; apart from this call, load follows exactly
        // the same steps as unpack.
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

          iRet = srcBuf.readInt32(ref iLastReplaceTime);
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
        // A fresh visual buffer is built on every call, and buffer receives its text even when
        // printing returned an error.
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

          // Each field is printed in decimal under its bracketed name, in the same order as the
          // serialized fields; the first failure ends the output there.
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

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastReplaceTime]", "{0:d}", iLastReplaceTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

        return iRet;
    }

    /// <summary>
    /// Checks the array and delegates to the reader overload, which always returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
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
