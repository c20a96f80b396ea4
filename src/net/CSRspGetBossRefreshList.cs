/*
 * Holds a result code and a counted list of up to 100 ClientBossRefreshInfo records, and converts
 * it to and from TDR buffers. pack and unpack use a variable-length layout: iResult, then iCount,
 * then only the first iCount records, each encoded by the record's own pack or unpack. load
 * instead reads a fixed layout of iResult, iCount and all 100 records after calling disableEndian
 * on the reader, and it does not range-check iCount. The byte-array overloads only check the
 * caller's array and delegate to the buffer overloads. visualize prints the same fields, with
 * nested records indented one level deeper.
 */
namespace net
{
  public class CSRspGetBossRefreshList : IPackable, IUnpackable, tsf4g_csharp_interface 
  {
    public CSRspGetBossRefreshList()
    {
      // All 100 slots are filled up front, so the fixed-size load and any iCount up to 100 find a
      // record already in place.
      astBossRefreshInfoList = new ClientBossRefreshInfo[100];
      for (int iIndex0 = 0; iIndex0 < 100; ++iIndex0)
      {
        astBossRefreshInfoList[iIndex0] = new ClientBossRefreshInfo();
      }
    }

    public static readonly uint BASEVERSION = 1U;
    public static readonly uint CURRVERSION = 1U;

    /// <summary>
    /// iResult is carried through unchanged; this code places no range on it.
    /// </summary>
    public int iResult;
    /// <summary>
    /// iCount is the number of leading entries of astBossRefreshInfoList that pack and unpack
    /// transfer; the accepted range is 0 to 100 inclusive.
    /// </summary>
    public int iCount;
    public ClientBossRefreshInfo[] astBossRefreshInfoList;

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

      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // iResult and iCount are written before iCount is range-checked, so a failing call has
      // already put these two values into destBuf.
      iRet = destBuf.writeInt32(iResult);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = destBuf.writeInt32(iCount);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      if (0 > iCount)
      {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }

      if (100 < iCount)
      {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }

      // Catches an array that was replaced by a shorter one: for example, iCount 10 with a
      // 5-element array fails here instead of indexing past the end.
      if (astBossRefreshInfoList.Length < iCount)
      {
        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
      }

      // Entries at index iCount and above are not written, so their contents have no effect on the
      // output.
      for (int iIndex0 = 0; iIndex0 < iCount; ++iIndex0)
      {
        iRet = astBossRefreshInfoList[iIndex0].pack(ref destBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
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

      iRet = srcBuf.readInt32(ref iCount);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The count read from the wire is checked before it is used to size or walk the array; -1 or
      // 101 are rejected, with iResult and iCount already overwritten.
      if (0 > iCount)
      {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }

      if (100 < iCount)
      {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }

      // The array is only grown here: a 100-element array stays as it is, and a shorter one is
      // replaced by exactly iCount fresh records.
      if (astBossRefreshInfoList.Length < iCount)
      {
        astBossRefreshInfoList = new ClientBossRefreshInfo[iCount];
        for (int iIndex0 = 0; iIndex0 < iCount; ++iIndex0)
        {
          astBossRefreshInfoList[iIndex0] = new ClientBossRefreshInfo();
        }
      }

      // Records past iCount keep whatever values they held before, because only the first iCount
      // are unpacked into.
      for (int iIndex0 = 0; iIndex0 < iCount; ++iIndex0)
      {
        iRet = astBossRefreshInfoList[iIndex0].unpack(ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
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

      iRet = srcBuf.readInt32(ref iResult);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readInt32(ref iCount);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // load always reads 100 records whatever iCount says, so the array must have at least 100
      // slots; a shorter one is replaced by 100 new records.
      if (astBossRefreshInfoList.Length < 100)
      {
        astBossRefreshInfoList = new ClientBossRefreshInfo[100];
        for (int iIndex0 = 0; iIndex0 < 100; ++iIndex0)
        {
          astBossRefreshInfoList[iIndex0] = new ClientBossRefreshInfo();
        }
      }

      // Each record is read through its own load, which reads that record's fixed layout,
      // including a 48-byte name block.
      for (int iIndex0 = 0; iIndex0 < 100; ++iIndex0)
      {
        iRet = astBossRefreshInfoList[iIndex0].load(ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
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

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The count is validated after iResult and iCount are printed, so an out-of-range count
      // leaves those two lines in destBuf and prints no records.
      if (0 > iCount)
      {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }

      if (100 < iCount)
      {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }

      for (int iIndex0 = 0; iIndex0 < iCount; ++iIndex0)
      {
        // Null slots are skipped, so the printed indices can have gaps.
        if (null == astBossRefreshInfoList[iIndex0])
        {
          continue;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astBossRefreshInfoList]",iIndex0, true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        // A negative indent is passed through unchanged; otherwise nested records go one level
        // deeper, so indent 2 prints the records at 3.
        if (0 > indent)
        {
          iRet = astBossRefreshInfoList[iIndex0].visualize(ref destBuf, indent, separator);
        }
        else
        {
          iRet = astBossRefreshInfoList[iIndex0].visualize(ref destBuf, indent + 1, separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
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
      // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is left as the caller passed it.
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }//end of getSizeInfo

  }//end of CSRspGetBossRefreshList

}//end of namespace
