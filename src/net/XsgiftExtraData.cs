/*
 * Serializes a versioned block of int32 counters and flags, including two counted int arrays of up
 * to 10 values, to and from byte buffers, and renders it as text. A field without a VERSION_
 * constant is present in every layout. A field with one is written or read only when the clamped
 * cutVer is at least that value, so the same object gives shorter streams for older versions. pack
 * and unpack honour the counts iRechargeTotalDay and iNewRechargeTotalDay, while load always reads
 * all 10 slots of each array. Fields follow declaration order in the stream, not version order, so
 * a reader must use the writer's cutVer.
 */
namespace net {
  public class XsgiftExtraData : IPackable, IUnpackable, tsf4g_csharp_interface {
    public int iActiveAccumValue; /* 次数 */
    public int iRechargeTotalDay; /* 本季度充值时间 */
    /// <summary>
    /// pack and unpack serialize only the first iRechargeTotalDay values; load always reads all 10.
    /// </summary>
    public int[] aiRechargeValue = new int[10]; /* 充值1：当前充值总量，单位：元宝 */
    public int iRechargeCurrDay; /* 充值当天 */
    public int iRechargeAccumValue; /* 单日充值总量，单位：元宝 */
    /// <summary>
    /// This field and the three that follow it appear in the stream only from version 3.
    /// </summary>
    public int iNewRechargeTotalDay; /* 新服充值天数 */
    public static readonly uint VERSION_iNewRechargeTotalDay = 3;
    /// <summary>
    /// Its length is given by iNewRechargeTotalDay, which has the same 0..10 limit as the count for
    /// aiRechargeValue.
    /// </summary>
    public int[] aiNewRechargeValue = new int[10];
    public static readonly uint VERSION_aiNewRechargeValue = 3;
    public int iNewRechargeCurrDay;
    public static readonly uint VERSION_iNewRechargeCurrDay = 3;
    public int iNewRechargeAccumValue;
    public static readonly uint VERSION_iNewRechargeAccumValue = 3;
    public int iConsumeAccumValue; /* 当日消费总量 */
    /// <summary>
    /// Written and read as a full int32, whereas bBuyNewYearFund below takes a single byte.
    /// </summary>
    public int bBuyGrowthFund; /* 是否购买成长基金 */
    public int iGrowthFundClass; /* 成长基金档次 */
    /// <summary>
    /// This gate of 30 equals CURRVERSION, so only a full-version stream carries the field, even
    /// though it sits before the version-5 and version-10 fields in the stream.
    /// </summary>
    public static readonly uint VERSION_iGrowthFundClass = 30;
    public int iNormalRechargeAccum;
    public static readonly uint VERSION_iNormalRechargeAccum = 5;
    public int iNormalConsumeAccum;
    public static readonly uint VERSION_iNormalConsumeAccum = 5;
    /// <summary>
    /// The only one-byte field. It is written with writeUInt8 and read with readUInt8, and the
    /// int32 after it follows directly.
    /// </summary>
    public byte bBuyNewYearFund; /* 是否购买年终基金 */
    public static readonly uint VERSION_bBuyNewYearFund = 10;
    public int iAfterBuyNewYearFundLoginDays;
    public static readonly uint VERSION_iAfterBuyNewYearFundLoginDays = 10;
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Must stay at least as large as every VERSION_ constant above; otherwise clamping would keep
    /// cutVer below that field's gate and the field could never be written or read.
    /// </summary>
    public static readonly uint CURRVERSION = 30;

    public TdrError.ErrorType construct() {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }
    /// <summary>
    /// Same buffer checks as XsgiftData.pack, and buffer and usedSize are likewise updated only on
    /// success.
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
    /// Example sizes: with cutVer 30, iRechargeTotalDay 2 and iNewRechargeTotalDay 0, this writes
    /// 61 bytes. That is 4+4+8+4+4, then 4+0+4+4 for the version-3 fields, 4+4 for consume and
    /// growth fund, 4 for the class, 4+4 for the version-5 fields and 1+4 for the version-10
    /// fields. With cutVer 1, only the 32 bytes of unversioned fields are written.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      // 0, or anything above 30, selects the newest layout. For example, cutVer 4 stays 4: it
      // writes the version-3 fields and none of those gated at 5, 10 or 30.
      if (0 == cutVer || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret = destBuf.writeInt32(this.iActiveAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      // iRechargeTotalDay is both a value and the length of the following array. It is therefore
      // limited to 0..10, and it is written before its elements.
      ret = destBuf.writeInt32(this.iRechargeTotalDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      if (0 > this.iRechargeTotalDay) {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }

      const int iRechargeTotalDay_max_value = 10;
      if (this.iRechargeTotalDay > iRechargeTotalDay_max_value) {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }

      // Protects against a caller-assigned array that is shorter than the count.
      if (this.iRechargeTotalDay > this.aiRechargeValue.Length) {
        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
      }

      for (int pos0 = 0; pos0 < this.iRechargeTotalDay; pos0++) {
        ret = destBuf.writeInt32(this.aiRechargeValue[pos0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      ret = destBuf.writeInt32(this.iRechargeCurrDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = destBuf.writeInt32(this.iRechargeAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      // The count uses the same version gate, 3, as the array it describes, so a stream never
      // contains the array without its count.
      if (cutVer >= VERSION_iNewRechargeTotalDay) {
        ret = destBuf.writeInt32(this.iNewRechargeTotalDay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      // The range checks on iNewRechargeTotalDay run only when the array is written; below version
      // 3, whatever value it holds is not examined.
      if (cutVer >= VERSION_aiNewRechargeValue) {
        if (0 > this.iNewRechargeTotalDay) {
          return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        const int iNewRechargeTotalDay_max_value = 10;
        if (this.iNewRechargeTotalDay > iNewRechargeTotalDay_max_value) {
          return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        if (this.iNewRechargeTotalDay > this.aiNewRechargeValue.Length) {
          return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }

        for (int pos0 = 0; pos0 < this.iNewRechargeTotalDay; pos0++) {
          ret = destBuf.writeInt32(this.aiNewRechargeValue[pos0]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
            return ret;
          }
        }
      }

      if (cutVer >= VERSION_iNewRechargeCurrDay) {
        ret = destBuf.writeInt32(this.iNewRechargeCurrDay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      if (cutVer >= VERSION_iNewRechargeAccumValue) {
        ret = destBuf.writeInt32(this.iNewRechargeAccumValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      ret = destBuf.writeInt32(this.iConsumeAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = destBuf.writeInt32(this.bBuyGrowthFund);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      // Whether this field appears is decided by its gate of 30, not by its position before the
      // version-5 fields.
      if (cutVer >= VERSION_iGrowthFundClass) {
        ret = destBuf.writeInt32(this.iGrowthFundClass);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      if (cutVer >= VERSION_iNormalRechargeAccum) {
        ret = destBuf.writeInt32(this.iNormalRechargeAccum);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      if (cutVer >= VERSION_iNormalConsumeAccum) {
        ret = destBuf.writeInt32(this.iNormalConsumeAccum);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      if (cutVer >= VERSION_bBuyNewYearFund) {
        ret = destBuf.writeUInt8(this.bBuyNewYearFund);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      if (cutVer >= VERSION_iAfterBuyNewYearFundLoginDays) {
        ret = destBuf.writeInt32(this.iAfterBuyNewYearFundLoginDays);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      return ret;
    }
    /// <summary>
    /// Like XsgiftData.unpack, this sets usedSize even when the read fails.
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
    /// Reads the fields in the order pack writes them. Each versioned field that is absent at this
    /// cutVer is reset to its default, so a value from an earlier read does not carry over.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret = srcBuf.readInt32(ref this.iActiveAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      // The count is validated before any element is read, so a count of 11 or -1 fails without
      // touching aiRechargeValue.
      ret = srcBuf.readInt32(ref this.iRechargeTotalDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      if (0 > this.iRechargeTotalDay) {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }

      const int iRechargeTotalDay_max_value = 10;
      if (this.iRechargeTotalDay > iRechargeTotalDay_max_value) {
        /* 变长数组的引用计数字段取值太大导致越界 */
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }

      // The array only grows. With the default 10 slots this never runs for a valid count, and
      // slots past the count keep earlier values. For example, after reading a count of 7 and then
      // a count of 3, slots 3 to 6 still hold the first read's values.
      if (this.aiRechargeValue.Length < this.iRechargeTotalDay) {
        this.aiRechargeValue = new int[this.iRechargeTotalDay];
      }

      for (int pos0 = 0; pos0 < this.iRechargeTotalDay; pos0++) {
        ret = srcBuf.readInt32(ref this.aiRechargeValue[pos0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      ret = srcBuf.readInt32(ref this.iRechargeCurrDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = srcBuf.readInt32(ref this.iRechargeAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      if (cutVer >= VERSION_iNewRechargeTotalDay) {
        ret = srcBuf.readInt32(ref this.iNewRechargeTotalDay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        // Set to 0 so the count checks in the else branch below see a valid value when the stream
        // has no version-3 fields.
        this.iNewRechargeTotalDay = default(int);
      }

      // Below version 3, aiNewRechargeValue keeps whatever it held; only its count was reset.
      if (cutVer >= VERSION_aiNewRechargeValue) {
        if (0 > this.iNewRechargeTotalDay) {
          return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        const int iNewRechargeTotalDay_max_value = 10;
        if (this.iNewRechargeTotalDay > iNewRechargeTotalDay_max_value) {
          /* 变长数组的引用计数字段取值太大导致越界 */
          return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        if (this.aiNewRechargeValue.Length < this.iNewRechargeTotalDay) {
          this.aiNewRechargeValue = new int[this.iNewRechargeTotalDay];
        }

        for (int pos0 = 0; pos0 < this.iNewRechargeTotalDay; pos0++) {
          ret = srcBuf.readInt32(ref this.aiNewRechargeValue[pos0]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
            return ret;
          }
        }
      } else {
        if (0 > this.iNewRechargeTotalDay) {
          return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        const int iNewRechargeTotalDay_max_value = 10;
        if (this.iNewRechargeTotalDay > iNewRechargeTotalDay_max_value) {
          /* 变长数组的引用计数字段取值太大导致越界 */
          return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
      }

      if (cutVer >= VERSION_iNewRechargeCurrDay) {
        ret = srcBuf.readInt32(ref this.iNewRechargeCurrDay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iNewRechargeCurrDay = default(int);
      }

      if (cutVer >= VERSION_iNewRechargeAccumValue) {
        ret = srcBuf.readInt32(ref this.iNewRechargeAccumValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iNewRechargeAccumValue = default(int);
      }

      ret = srcBuf.readInt32(ref this.iConsumeAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      // Read as a full int32 to match pack.
      ret = srcBuf.readInt32(ref this.bBuyGrowthFund);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      if (cutVer >= VERSION_iGrowthFundClass) {
        ret = srcBuf.readInt32(ref this.iGrowthFundClass);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iGrowthFundClass = default(int);
      }

      if (cutVer >= VERSION_iNormalRechargeAccum) {
        ret = srcBuf.readInt32(ref this.iNormalRechargeAccum);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iNormalRechargeAccum = default(int);
      }

      if (cutVer >= VERSION_iNormalConsumeAccum) {
        ret = srcBuf.readInt32(ref this.iNormalConsumeAccum);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iNormalConsumeAccum = default(int);
      }

      // Read as one byte to match writeUInt8 in pack; reading an int32 here would shift every
      // later field by 3 bytes.
      if (cutVer >= VERSION_bBuyNewYearFund) {
        ret = srcBuf.readUInt8(ref this.bBuyNewYearFund);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.bBuyNewYearFund = default(byte);
      }

      if (cutVer >= VERSION_iAfterBuyNewYearFundLoginDays) {
        ret = srcBuf.readInt32(ref this.iAfterBuyNewYearFundLoginDays);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iAfterBuyNewYearFundLoginDays = default(int);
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
    /// Fixed layout. Both counts are read, but neither is range-checked nor used to bound its loop,
    /// and each loop always reads 10 values. With cutVer 30, this consumes 133 bytes whatever the
    /// counts are.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
      // Applied to the shared buffer, as XsgiftData.load does before it reaches this call.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      ret = srcBuf.readInt32(ref this.iActiveAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = srcBuf.readInt32(ref this.iRechargeTotalDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      // Restores a 10-slot array if a caller set a shorter one, since the loop indexes slots 0 to
      // 9.
      if (this.aiRechargeValue.Length < 10) {
        this.aiRechargeValue = new int[10];
      }

      for (int pos0 = 0; pos0 < 10; pos0++) {
        ret = srcBuf.readInt32(ref this.aiRechargeValue[pos0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      ret = srcBuf.readInt32(ref this.iRechargeCurrDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = srcBuf.readInt32(ref this.iRechargeAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      if (cutVer >= VERSION_iNewRechargeTotalDay) {
        ret = srcBuf.readInt32(ref this.iNewRechargeTotalDay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iNewRechargeTotalDay = default(int);
      }

      // Below version 3 this block is skipped, and the array keeps its contents while its count
      // was zeroed above.
      if (cutVer >= VERSION_aiNewRechargeValue) {
        if (this.aiNewRechargeValue.Length < 10) {
          this.aiNewRechargeValue = new int[10];
        }

        for (int pos0 = 0; pos0 < 10; pos0++) {
          ret = srcBuf.readInt32(ref this.aiNewRechargeValue[pos0]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
            return ret;
          }
        }
      }

      if (cutVer >= VERSION_iNewRechargeCurrDay) {
        ret = srcBuf.readInt32(ref this.iNewRechargeCurrDay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iNewRechargeCurrDay = default(int);
      }

      if (cutVer >= VERSION_iNewRechargeAccumValue) {
        ret = srcBuf.readInt32(ref this.iNewRechargeAccumValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iNewRechargeAccumValue = default(int);
      }

      ret = srcBuf.readInt32(ref this.iConsumeAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = srcBuf.readInt32(ref this.bBuyGrowthFund);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      if (cutVer >= VERSION_iGrowthFundClass) {
        ret = srcBuf.readInt32(ref this.iGrowthFundClass);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iGrowthFundClass = default(int);
      }

      if (cutVer >= VERSION_iNormalRechargeAccum) {
        ret = srcBuf.readInt32(ref this.iNormalRechargeAccum);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iNormalRechargeAccum = default(int);
      }

      if (cutVer >= VERSION_iNormalConsumeAccum) {
        ret = srcBuf.readInt32(ref this.iNormalConsumeAccum);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iNormalConsumeAccum = default(int);
      }

      if (cutVer >= VERSION_bBuyNewYearFund) {
        ret = srcBuf.readUInt8(ref this.bBuyNewYearFund);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.bBuyNewYearFund = default(byte);
      }

      if (cutVer >= VERSION_iAfterBuyNewYearFundLoginDays) {
        ret = srcBuf.readInt32(ref this.iAfterBuyNewYearFundLoginDays);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      } else {
        this.iAfterBuyNewYearFundLoginDays = default(int);
      }

      return ret;
    }
    /// <summary>
    /// Returns whatever text was produced, even when rendering stops early on an error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
      TdrVisualBuf destBuf = new TdrVisualBuf();

      TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return ret;
    }
    /// <summary>
    /// Prints every field regardless of version. A field that a version-1 stream lacks is shown
    /// with whatever value the object currently holds.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActiveAccumValue]", "{0:d}", this.iActiveAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRechargeTotalDay]", "{0:d}", this.iRechargeTotalDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      // An out-of-range count ends output here, after the count itself has been printed.
      if (0 > this.iRechargeTotalDay) {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }

      const int iRechargeTotalDay_max_value = 10;
      if (this.iRechargeTotalDay > iRechargeTotalDay_max_value) {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }

      // Each array is printed as a header built from its label and count, then the first count
      // values each followed by a space, then the separator. For example, a count of 2 with values
      // 5 and 7 gives the header, then "5 7 ", then the separator.
      ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiRechargeValue]", this.iRechargeTotalDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      for (int pos0 = 0; pos0 < this.iRechargeTotalDay; pos0++) {
        ret = destBuf.sprintf("{0:d} ", this.aiRechargeValue[pos0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      ret = destBuf.sprintf("{0}", separator);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRechargeCurrDay]", "{0:d}", this.iRechargeCurrDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRechargeAccumValue]", "{0:d}", this.iRechargeAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewRechargeTotalDay]", "{0:d}", this.iNewRechargeTotalDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      // The same 0..10 check as in pack guards the loop over aiNewRechargeValue below.
      if (0 > this.iNewRechargeTotalDay) {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }

      const int iNewRechargeTotalDay_max_value = 10;
      if (this.iNewRechargeTotalDay > iNewRechargeTotalDay_max_value) {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }

      ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiNewRechargeValue]", this.iNewRechargeTotalDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      for (int pos0 = 0; pos0 < this.iNewRechargeTotalDay; pos0++) {
        ret = destBuf.sprintf("{0:d} ", this.aiNewRechargeValue[pos0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
          return ret;
        }
      }

      ret = destBuf.sprintf("{0}", separator);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewRechargeCurrDay]", "{0:d}", this.iNewRechargeCurrDay);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewRechargeAccumValue]", "{0:d}", this.iNewRechargeAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeAccumValue]", "{0:d}", this.iConsumeAccumValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuyGrowthFund]", "{0:d}", this.bBuyGrowthFund);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrowthFundClass]", "{0:d}", this.iGrowthFundClass);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNormalRechargeAccum]", "{0:d}", this.iNormalRechargeAccum);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNormalConsumeAccum]", "{0:d}", this.iNormalConsumeAccum);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      // Printed as two hex digits with a 0x prefix, so 1 prints as 0x01, while the int fields use
      // decimal.
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuyNewYearFund]", "0x{0:x2}", this.bBuyNewYearFund);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAfterBuyNewYearFundLoginDays]", "{0:d}", this.iAfterBuyNewYearFundLoginDays);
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
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }
}
