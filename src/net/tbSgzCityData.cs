/*
 * Holds one city record: six scalar fields, five nested records and a final 32-bit value, and
 * converts it to and from a binary buffer, or to readable text. The byte-array entry points
 * validate and wrap the array. The wrapper overloads then write or read the scalars and hand the
 * same reader or writer, by ref, to each nested record's matching method. As a result, the nested
 * bytes sit inline between iOutputTime and iDailyTickTime. The clamped cutVer is passed down
 * unchanged, and visualize prints each nested record under its own label, one indent level deeper.
 */
using System;using System.Collections;using System;

namespace net
{
  public class tbSgzCityData : IPackable, IUnpackable, tsf4g_csharp_interface {
    public tbSgzCityData()
      {
		// Every nested record is created here because pack, unpack, load and visualize call into
		// them without null checks. Setting any of them to null makes those calls throw
		// NullReferenceException.
		stBuildingData = new DBSgzBuildingData();
		stStationLegion = new DBSgzCityStationLegion();
		stOccupyLegion = new DBSgzCityOccupyLegion();
		stBattleData = new DBSgzCityBattleData();
		stGeneralData = new SgzCityGeneralData();
      }

    /// <summary>
    /// Bounds for cutVer: 0, or any value above CURRVERSION, is lowered to CURRVERSION before use,
    /// and anything below BASEVERSION is rejected with TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Serialized order and widths: iCityID and iCreateTm as signed 32-bit, bInitFlag as one
    /// unsigned byte, iLastModifyTime as unsigned 32-bit, iTaxRate as signed 16-bit and iOutputTime
    /// as unsigned 32-bit. The five nested records follow in declaration order, and iDailyTickTime
    /// comes last as unsigned 32-bit.
    /// </summary>
    public int iCityID;
    public int iCreateTm;
    public byte bInitFlag;
    public uint iLastModifyTime;
    public short iTaxRate;
    public uint iOutputTime;
    public DBSgzBuildingData stBuildingData;
    public DBSgzCityStationLegion stStationLegion;
    public DBSgzCityOccupyLegion stOccupyLegion;
    public DBSgzCityBattleData stBattleData;
    public SgzCityGeneralData stGeneralData;
    public uint iDailyTickTime;

    /*
     * @return 不发生任何错误则正确返回TdrError.ErrorType.TDR_NO_ERROR，否则返回错误码
     */
    public TdrError.ErrorType construct()
    {
        // Returns success without touching any field; the nested records already exist because the
        // constructor built them.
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
        // the length is passed to the writer.
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are replaced only when the whole record, nested parts included,
            // packed without error; otherwise usedSize keeps its old value.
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

        // Example: cutVer 0 or 4 becomes 1 here, the check below passes because BASEVERSION is 1,
        // and each nested record is then called with 1.
        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


          // The scalar writes run in the same order as the reads in unpack and load. Reordering or
          // changing a width here without matching those methods shifts every later field, nested
          // records included.
          iRet = destBuf.writeInt32(iCityID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = destBuf.writeInt32(iCreateTm);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          // Written as a single unsigned byte; unpack and load must read it back with readUInt8 to
          // stay aligned with the fields that follow.
          iRet = destBuf.writeUInt8(bInitFlag);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = destBuf.writeUInt32(iLastModifyTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          // The only 16-bit field; it is written with writeInt16 and read back with readInt16.
          iRet = destBuf.writeInt16(iTaxRate);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = destBuf.writeUInt32(iOutputTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          // The writer is passed by ref, so each nested record appends right after the previous
          // field and the next step continues from where it stopped. A failing nested pack ends
          // the whole pack with its error code.
          iRet = stBuildingData.pack(ref destBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stStationLegion.pack(ref destBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stOccupyLegion.pack(ref destBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stBattleData.pack(ref destBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stGeneralData.pack(ref destBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          // Written after every nested record, so its offset in the buffer depends on how many
          // bytes those records wrote.
          iRet = destBuf.writeUInt32(iDailyTickTime);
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
        // usedSize is set even when unpack fails, reporting how far the reader got, possibly
        // partway through a nested record.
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

          // Reads follow exactly the order and widths used by pack. The first failed read returns
          // at once, leaving the fields read before it already overwritten.
          iRet = srcBuf.readInt32(ref iCityID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readInt32(ref iCreateTm);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readUInt8(ref bInitFlag);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readUInt32(ref iLastModifyTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readInt16(ref iTaxRate);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readUInt32(ref iOutputTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          // Each nested unpack reads from the shared reader's current position and leaves it after
          // its own fields. An error in any nested record stops the whole read, and everything
          // read so far keeps its new value.
          iRet = stBuildingData.unpack(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stStationLegion.unpack(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stOccupyLegion.unpack(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stBattleData.unpack(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stGeneralData.unpack(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          // Read last, after every nested record has advanced the reader past its own bytes.
          iRet = srcBuf.readUInt32(ref iDailyTickTime);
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

        // Same checks and reader setup as unpack, but routed to load; usedSize is set whether or
        // not load succeeds.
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
        // Made on the shared reader before any field or nested record is read. The station and
        // occupy records' own load methods make the same call again on this reader. Apart from
        // this call, load follows the same steps as unpack.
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

          iRet = srcBuf.readInt32(ref iCityID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readInt32(ref iCreateTm);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readUInt8(ref bInitFlag);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readUInt32(ref iLastModifyTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readInt16(ref iTaxRate);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = srcBuf.readUInt32(ref iOutputTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          // Nested records are loaded with their load methods, not unpack, so each keeps the same
          // read path as this record.
          iRet = stBuildingData.load(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stStationLegion.load(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stOccupyLegion.load(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stBattleData.load(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = stGeneralData.load(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = srcBuf.readUInt32(ref iDailyTickTime);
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
        // printing stopped on an error.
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

          // Scalar fields print in decimal under their bracketed names, in serialized order; the
          // first failure ends the output.
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCityID]", "{0:d}", iCityID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateTm]", "{0:d}", iCreateTm);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInitFlag]", "{0:d}", bInitFlag);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastModifyTime]", "{0:d}", iLastModifyTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaxRate]", "{0:d}", iTaxRate);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOutputTime]", "{0:d}", iOutputTime);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

          // Label for the nested record, printed on its own before that record prints its fields.
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBuildingData]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

             // A negative indent selects inline output and is passed down unchanged; otherwise the
             // child is printed one level deeper. Example: indent 2 gives the child 3, and indent
             // -1 gives the child -1.
             if (0 > indent)
                 iRet = stBuildingData.visualize(ref destBuf, indent, separator);
             else
                 iRet = stBuildingData.visualize(ref destBuf,indent + 1, separator);

          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStationLegion]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

             if (0 > indent)
                 iRet = stStationLegion.visualize(ref destBuf, indent, separator);
             else
                 iRet = stStationLegion.visualize(ref destBuf,indent + 1, separator);

          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOccupyLegion]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

             if (0 > indent)
                 iRet = stOccupyLegion.visualize(ref destBuf, indent, separator);
             else
                 iRet = stOccupyLegion.visualize(ref destBuf,indent + 1, separator);

          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBattleData]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

             if (0 > indent)
                 iRet = stBattleData.visualize(ref destBuf, indent, separator);
             else
                 iRet = stBattleData.visualize(ref destBuf,indent + 1, separator);

          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGeneralData]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }

             if (0 > indent)
                 iRet = stGeneralData.visualize(ref destBuf, indent, separator);
             else
                 iRet = stGeneralData.visualize(ref destBuf,indent + 1, separator);

          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              return iRet;

          // Printed last, after all nested records, to match its place in the serialized order.
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyTickTime]", "{0:d}", iDailyTickTime);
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
