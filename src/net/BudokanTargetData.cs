/*
 * Serializes a ranking list of up to five BudokanTargetNode entries behind a 32-bit count. pack
 * writes the count and then that many nodes into a TdrWriteBuf, and unpack reads them back with
 * the same range checks. load reads the count and then always five nodes. visualize prints the
 * count and each present node. The byte[] overloads wrap the caller's array in a read or write
 * buffer and delegate to the buffer overloads, which hand each node to its own method of the same
 * name, so the node layout decides the rest of the stream.
 */
namespace net
{
public class BudokanTargetData: tsf4g_csharp_interface, IPackable, IUnpackable
{
    /// <summary>
    /// Fills all five slots so that pack, unpack and load can call into any index up to the count
    /// without a null check.
    /// </summary>
    public BudokanTargetData()
    {
        for (int i = 0; i < 5; ++i )
        {
            astTargetInfo[i] = new BudokanTargetNode();
        }
    }
    /// <summary>
    /// Bounds used to normalize cutVer; with both at 1, every accepted cutVer ends up as 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Number of leading entries of astTargetInfo in use; pack and unpack accept only 0 through 5.
    /// </summary>
    public int iTargetCnt;
    /// <summary>
    /// Fixed capacity of five. unpack replaces the array only when it is shorter than the count
    /// read, and load only when it is shorter than five.
    /// </summary>
    public BudokanTargetNode[] astTargetInfo = new BudokanTargetNode[5];
    /// <summary>
    /// Performs no setup and always reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        return terr;
    }

    /// <summary>
    /// On success, hands back the write buffer's array and the number of bytes written; on failure,
    /// buffer and usedSize keep their old values.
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

        // Zero or anything above CURRVERSION means the latest version, so 0 and 7 both become 1.
        if (0 == cutVer || cutVer > CURRVERSION)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The count goes out first, and the range checks below run only after it has been written.
        terr = destBuf.writeInt32(iTargetCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
        if (0 > iTargetCnt)
        {
          return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (5 < iTargetCnt)
        {
          return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        if(astTargetInfo.Length < iTargetCnt)
        {
          return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }

        // Only the first iTargetCnt nodes are written. A count of 2 writes the four-byte count and
        // then nodes 0 and 1, and slots 2 to 4 are not sent.
        for (int h = 0; h < iTargetCnt; h++)
        {
            terr = astTargetInfo[h].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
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
        // usedSize is set even on failure, so it shows how far reading got before the error.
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

        terr = srcBuf.readInt32(ref iTargetCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
        if (0 > iTargetCnt)
        {
          return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (5 < iTargetCnt)
        {
          return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Reallocates to exactly the count, filled with fresh nodes. Because the constructor makes
        // five slots and counts above five are rejected, this runs only after astTargetInfo has
        // been replaced by a shorter array.
        if(astTargetInfo.Length < iTargetCnt)
        {         
          astTargetInfo = new BudokanTargetNode[iTargetCnt];
          for (int j = 0; j < iTargetCnt; ++j)
          {
            astTargetInfo[j] = new BudokanTargetNode();
          }                  
        }

        // Nodes are decoded into the existing objects, so slots beyond the count keep whatever
        // they held before.
        for (int h = 0; h < iTargetCnt; h++)
        {
            terr = astTargetInfo[h].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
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
        // Calls disableEndian on the shared read buffer before any read, which unpack never does.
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

        // The count is stored but not range-checked here, and it does not limit the loop below.
        terr = srcBuf.readInt32(ref iTargetCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        if(astTargetInfo.Length < 5)
        {
          astTargetInfo = new BudokanTargetNode[5];
          for (int j = 0; j < 5; ++j)
          {
            astTargetInfo[j] = new BudokanTargetNode();
          }                  
        }

        // Always loads five node records, so a stored count of 2 still consumes five.
        for (int h = 0; h < 5; h++)
        {
            terr = astTargetInfo[h].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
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

        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTargetCnt]", "{0:d}", iTargetCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
                
        // The count is printed before it is checked, so an out-of-range value appears in the
        // output before the error returns.
        if (0 > iTargetCnt)
        {
          return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (5 < iTargetCnt)
        {
          return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int h = 0; h < iTargetCnt; h++)
        {
            // Null slots are skipped and produce no output.
            if (null == astTargetInfo[h])
            {
                continue;
            }

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTargetInfo]", h, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
              
            // A negative indent is passed through unchanged; otherwise each child is printed one
            // level deeper.
            if (indent < 0)
            {
                terr = astTargetInfo[h].visualize(ref destBuf, indent, separator);
            }
            else
            {
                terr = astTargetInfo[h].visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
        }

        return terr;
    }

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
    /// No size information is defined for this type, so both overloads end in this error without
    /// reading srcBuf.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
