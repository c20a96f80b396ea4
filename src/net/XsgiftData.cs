/*
 * Serializes one record of up to 80 OneBenefitAward entries, an int32 iLastZeroProcTime and a
 * nested XsgiftExtraData to and from byte buffers, and renders it as text. pack and unpack use a
 * counted layout: an int32 count, exactly that many entries, then iLastZeroProcTime, then the
 * nested record. load instead reads all 80 entry slots whatever the count. Each byte[] overload
 * checks the buffer, wraps it in a Tdr read or write buffer and calls the buffer overload. The
 * buffer overload clamps cutVer and passes that same cutVer and buffer to every nested object, so
 * their fields line up in one stream.
 */
namespace net {
  public class XsgiftData : IPackable, IUnpackable, tsf4g_csharp_interface {
    /// <summary>
    /// Number of leading astAwardEntry slots that pack, unpack and visualize process. Each of them
    /// rejects values below 0 or above 80.
    /// </summary>
    public int iAwardEntryCnt; /* 放物品的人数 */
    /// <summary>
    /// Fixed pool of 80 entries. Only the first iAwardEntryCnt are serialized by pack and unpack;
    /// the remaining slots stay in memory untouched.
    /// </summary>
    public OneBenefitAward[] astAwardEntry = new OneBenefitAward[80];
    public int iLastZeroProcTime;
    public XsgiftExtraData stExtraData = new XsgiftExtraData();
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Newest layout version. A cutVer of 0, or any value above this, is treated as 30 by every
    /// pack, unpack and load here.
    /// </summary>
    public static readonly uint CURRVERSION = 30;

    /// <summary>
    /// Fills every slot with a fresh entry, so the loops below can call pack, unpack and load on a
    /// slot without a null check.
    /// </summary>
    public XsgiftData() {
      for (int pos0 = 0; pos0 < 80; ++pos0) {
        this.astAwardEntry[pos0] = new OneBenefitAward();
      }
    }

    public TdrError.ErrorType construct() {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }
    /// <summary>
    /// Rejects a null or empty buffer, or a size larger than the array, then packs into the first
    /// size bytes. buffer and usedSize change only on success; on an error they keep the caller's
    /// values.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR == ret) {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return ret;
    }
    /// <summary>
    /// Writes the fields in declaration order and stops at the first failing write or check,
    /// returning its error. Bytes already written stay in destBuf.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      // Example: cutVer 0 and cutVer 45 both become 30, while 12 stays 12. The clamped value is
      // passed on to each entry and to stExtraData, which then writes only its fields of version
      // 12 or below.
      if (0 == cutVer || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // The count is written before it is range-checked, so a count outside 0..80 fails with its 4
      // bytes already in destBuf.
      ret = destBuf.writeInt32(this.iAwardEntryCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      if (0 > this.iAwardEntryCnt) {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }

      const int iAwardEntryCnt_max_value = 80;
      if (this.iAwardEntryCnt > iAwardEntryCnt_max_value) {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }

      // astAwardEntry is public, so a caller may have replaced it with a shorter array; in that
      // case the count would index past its end.
      if (this.iAwardEntryCnt > this.astAwardEntry.Length) {
        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
      }

      for (int pos0 = 0; pos0 < this.iAwardEntryCnt; pos0++) {
        ret = this.astAwardEntry[pos0].pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      ret = destBuf.writeInt32(this.iLastZeroProcTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = this.stExtraData.pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      return ret;
    }
    /// <summary>
    /// Unlike pack, usedSize is set even when unpacking fails, and it shows how far the read got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }
    /// <summary>
    /// Reads in the order pack writes. On an error, the fields read so far keep their new values
    /// and the rest keep their old ones.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret = srcBuf.readInt32(ref this.iAwardEntryCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      if (0 > this.iAwardEntryCnt) {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }

      const int iAwardEntryCnt_max_value = 80;
      if (this.iAwardEntryCnt > iAwardEntryCnt_max_value) {
        /* 变长数组的引用计数字段取值太大导致越界 */
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }

      // The array only grows. With the default 80 slots and a count of at most 80 this branch does
      // not run. Slots past the count keep their previous contents; for example, a count of 5
      // overwrites only slots 0 to 4.
      if (this.astAwardEntry.Length < this.iAwardEntryCnt) {
        this.astAwardEntry = new OneBenefitAward[this.iAwardEntryCnt];
        for (int pos0 = 0; pos0 < this.iAwardEntryCnt; ++pos0) {
          this.astAwardEntry[pos0] = new OneBenefitAward();
        }
      }

      for (int pos0 = 0; pos0 < this.iAwardEntryCnt; pos0++) {
        ret = this.astAwardEntry[pos0].unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      ret = srcBuf.readInt32(ref this.iLastZeroProcTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = this.stExtraData.unpack(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      return ret;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }
    /// <summary>
    /// Fixed-size layout. The count is read but is neither range-checked nor used to bound the
    /// loop, which always reads all 80 slots.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
      // Set on the shared buffer before any read. XsgiftExtraData.load makes the same call on this
      // buffer when it is reached below.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret = srcBuf.readInt32(ref this.iAwardEntryCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      // Restores a full 80-slot array if a caller left a shorter one, because the loop below
      // indexes all 80 slots.
      if (this.astAwardEntry.Length < 80) {
        this.astAwardEntry = new OneBenefitAward[80];
        for (int pos0 = 0; pos0 < 80; ++pos0) {
          this.astAwardEntry[pos0] = new OneBenefitAward();
        }
      }

      for (int pos0 = 0; pos0 < 80; pos0++) {
        ret = this.astAwardEntry[pos0].load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      ret = srcBuf.readInt32(ref this.iLastZeroProcTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = this.stExtraData.load(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      return ret;
    }
    /// <summary>
    /// Collects the text in a fresh buffer and hands it back through buffer even when rendering
    /// stops on an error, so partial text may be returned.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
      TdrVisualBuf destBuf = new TdrVisualBuf();

      TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return ret;
    }
    /// <summary>
    /// The count is printed before it is range-checked, so a bad count still appears in the output
    /// just before the error return.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardEntryCnt]", "{0:d}", this.iAwardEntryCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      if (0 > this.iAwardEntryCnt) {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }

      const int iAwardEntryCnt_max_value = 80;
      if (this.iAwardEntryCnt > iAwardEntryCnt_max_value) {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }

      for (int pos0 = 0; pos0 < this.iAwardEntryCnt; pos0++) {
        // Null slots are skipped rather than dereferenced.
        if (null != this.astAwardEntry[pos0]) {
          ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardEntry]", pos0, true);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
            return ret;
          }

          // A negative indent is passed to nested records unchanged; otherwise each nesting level
          // adds one.
          if (0 > indent) {
            ret = this.astAwardEntry[pos0].visualize(ref destBuf, indent, separator);
          } else {
            ret = this.astAwardEntry[pos0].visualize(ref destBuf, indent + 1, separator);
          }
          if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
            return ret;
          }
        }
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastZeroProcTime]", "{0:d}", this.iLastZeroProcTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExtraData]", true);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      if (0 > indent) {
        ret = this.stExtraData.visualize(ref destBuf, indent, separator);
      } else {
        ret = this.stExtraData.visualize(ref destBuf, indent + 1, separator);
      }
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      return ret;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
      if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
      return ret;
    }
    /// <summary>
    /// No size field is defined for this record, so this always returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO. The byte[] overload only adds buffer checks before calling
    /// it.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }
}
