/*
 * Serializes a leader's position record: a 64-bit role id, two 32-bit ids for map and country,
 * then an embedded XGPosition. pack, unpack and load each handle the three scalar fields
 * themselves and then call the same-named method on stLeaderPos with the same buffer and the
 * normalized cutVer, so the position's encoding always follows the scalars. The byte[] overloads
 * wrap the array in a TdrWriteBuf or TdrReadBuf and delegate. visualize prints the scalars, then
 * the position one indent level deeper.
 */
namespace net
{
public class FollowArmyLeaderInfo: tsf4g_csharp_interface, IPackable, IUnpackable
{
    public FollowArmyLeaderInfo(){}    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public ulong ullLeaderRoleID;
    public int iLeaderMapStaticID;
    public int iLeaderCurCountryID;
    /// <summary>
    /// Created along with the object, so the nested calls below meet a live instance unless the
    /// field is reassigned.
    /// </summary>
    public XGPosition stLeaderPos = new XGPosition();
    /// <summary>
    /// Performs no setup and always reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        return terr;
    }

    /// <summary>
    /// Copies back the buffer and used size only on success; a failed pack leaves the caller's
    /// values untouched.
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

        // Normalizes cutVer: 0 or anything above 1 becomes 1.
        if (0 == cutVer || cutVer > CURRVERSION)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The order here must match unpack and load: role id, map id, country id, then position.
        terr = destBuf.writeUInt64(ullLeaderRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = destBuf.writeInt32(iLeaderMapStaticID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = destBuf.writeInt32(iLeaderCurCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
        // The nested pack receives the already normalized cutVer, so both levels encode the same
        // version.
        terr = stLeaderPos.pack(ref destBuf, cutVer);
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
        // usedSize is set even when unpack fails, reflecting the bytes consumed before the error.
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

        terr = srcBuf.readUInt64(ref ullLeaderRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iLeaderMapStaticID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iLeaderCurCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
        // Decodes into the existing stLeaderPos object rather than creating a new one.
        terr = stLeaderPos.unpack(ref srcBuf, cutVer);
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
        // Calls disableEndian before reading; the nested load below shares this same buffer.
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

        terr = srcBuf.readUInt64(ref ullLeaderRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iLeaderMapStaticID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iLeaderCurCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
        // Uses the nested type's load, keeping the whole record on the load path rather than
        // mixing in unpack.
        terr = stLeaderPos.load(ref srcBuf, cutVer);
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

        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLeaderRoleID]", "{0:d}", ullLeaderRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
                        
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeaderMapStaticID]", "{0:d}", iLeaderMapStaticID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
                
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeaderCurCountryID]", "{0:d}", iLeaderCurCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        // Prints a header line for the nested position before its fields.
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLeaderPos]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
        // A negative indent passes through unchanged; otherwise the position's fields are printed
        // one level deeper.
        if (indent < 0)
        {
            terr = stLeaderPos.visualize(ref destBuf, indent, separator);
        }
        else
        {
            terr = stLeaderPos.visualize(ref destBuf, indent + 1, separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        return terr;
    }

    /// <summary>
    /// Validates the array and size, then delegates to the overload below.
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
    /// No size information is defined for this record, so this error is always returned.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
