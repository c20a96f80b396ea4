/*
 * Serializes a record that holds a single 64-bit role id. pack, unpack and load each normalize
 * cutVer and then write or read exactly that one field. load also calls disableEndian on the read
 * buffer first. The byte[] overloads wrap the caller's array and delegate to the buffer overloads,
 * and visualize prints the one field.
 */
namespace net
{
public class FollowArmyMemberInfo: tsf4g_csharp_interface, IPackable, IUnpackable
{
    public FollowArmyMemberInfo(){}    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public ulong ullMemberRoleID;
    /// <summary>
    /// Performs no setup and always reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        return terr;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before creating a write
    /// buffer; buffer and usedSize change only on success.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = hostBuf.getBeginPtr();
            usedSize = hostBuf.getUsedSize();
        }

        return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        // 0 or anything above CURRVERSION is treated as 1; the later BASEVERSION check compares
        // against that normalized value.
        if (0 == cutVer || cutVer > CURRVERSION)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The id is the entire encoding, so any error from this write is returned directly.
        terr = destBuf.writeUInt64(ullMemberRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        return terr;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        } 

        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);
        // usedSize is reported even when the read fails.
        usedSize = hostBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || cutVer > CURRVERSION)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        terr = srcBuf.readUInt64(ref ullMemberRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        return terr;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref hostBuf, cutVer);
        usedSize = hostBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Calls disableEndian before reading, unlike unpack.
        srcBuf.disableEndian();
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || cutVer > CURRVERSION)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        terr = srcBuf.readUInt64(ref ullMemberRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        return terr;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf=new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        // Prints the id in decimal using the "{0:d}" format.
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMemberRoleID]", "{0:d}", ullMemberRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        return terr;
    }

    /// <summary>
    /// Checks the array and size, then delegates to the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// No size information is defined for this record, so this error is always returned without
    /// touching srcBuf.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
