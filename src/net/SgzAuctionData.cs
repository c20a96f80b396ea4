/*
 * These classes hold auction records, a list of up to 32 auction records, and a city battle log
 * entry, and convert each one to and from a byte buffer or indented text. Every class has the same
 * entry points. The byte-array overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf,
 * and pass it to the buffer overloads, which read or write the public fields in a fixed order.
 * pack and unpack use the same layout, with a count in front of the auction list and a length
 * prefix in front of each string. load reads a fixed layout instead: it always reads 32 auction
 * slots and a fixed 8 bytes for each string. Both read paths write straight into the object's
 * existing fields and arrays, so an object can be reused across calls.
 */
namespace net {

  /// <summary>
  /// One auction record made of six scalar fields. It is the element type of
  /// DBSgzAuctionData.astAuctionData, which calls pack, unpack and load on each element with the
  /// same cutVer.
  /// </summary>
  public class DBSgzOneAuctionNode : IPackable, IUnpackable, tsf4g_csharp_interface {
    // 拍卖ID
    public ulong ullAuctionID;
    // 发起拍卖的军团ID
    public ulong ullLegionID;
    // 拍卖价格
    public long llAuctionPrice;
    // 拍卖最后时间
    public int iAuctionTm;
    // 发起拍卖的罗马城ID
    public int iLanchCityID;
    public ulong ullForceLegionID;

    /// <summary>
    /// The base and current versions are equal, so this type has a single layout version.
    /// </summary>
    public static readonly uint BASEVERSION = 1u;
    public static readonly uint CURRVERSION = 1u;

    public DBSgzOneAuctionNode() {
    }

    public TdrError.ErrorType construct() {
      return TdrError.ErrorType.TDR_NO_ERROR;
    }

    /// <summary>
    /// On success the caller's buffer and usedSize are updated from the write buffer. On any error
    /// neither is changed, so usedSize keeps whatever value the caller passed in.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType ret = pack(ref writeBuf, cutVer);
      if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
        // The array is taken back from the write buffer, not assumed to be the one passed in, so
        // the caller ends up holding whatever array the writer used.
        buffer = writeBuf.getBeginPtr();
        usedSize = writeBuf.getUsedSize();
      }
      return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
      // Example: a cutVer of 0 or 7 becomes 1 here, and 1 stays 1. Only a result below BASEVERSION
      // is rejected.
      if (cutVer == 0u || cutVer > CURRVERSION) {
        cutVer = CURRVERSION;
      }
      if (cutVer < BASEVERSION) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      // The field order here must match readFields exactly, because the format has no tags. Each
      // write stops at the first error, so a failure can leave earlier fields already written to
      // destBuf.
      TdrError.ErrorType ret = destBuf.writeUInt64(ullAuctionID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = destBuf.writeUInt64(ullLegionID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = destBuf.writeInt64(llAuctionPrice);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = destBuf.writeInt32(iAuctionTm);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = destBuf.writeInt32(iLanchCityID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      return destBuf.writeUInt64(ullForceLegionID);
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = unpack(ref readBuf, cutVer);
      // Unlike pack, usedSize is set even on failure, so it shows how far reading got before the
      // error.
      usedSize = readBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
      if (cutVer == 0u || cutVer > CURRVERSION) {
        cutVer = CURRVERSION;
      }
      if (cutVer < BASEVERSION) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      return readFields(ref srcBuf);
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = load(ref readBuf, cutVer);
      usedSize = readBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
      // Endian handling is switched off on the caller's buffer before the version check. This
      // setting stays on the buffer after the call returns, even if the call fails early.
      srcBuf.disableEndian();
      if (cutVer == 0u || cutVer > CURRVERSION) {
        cutVer = CURRVERSION;
      }
      if (cutVer < BASEVERSION) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      return readFields(ref srcBuf);
    }

    /// <summary>
    /// unpack and load share this reader, so for this type the two paths differ only in the endian
    /// setting. Each value goes directly into its field, so an error partway leaves the earlier
    /// fields overwritten and the later ones unchanged.
    /// </summary>
    private TdrError.ErrorType readFields(ref TdrReadBuf srcBuf) {
      TdrError.ErrorType ret = srcBuf.readUInt64(ref ullAuctionID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readUInt64(ref ullLegionID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readInt64(ref llAuctionPrice);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readInt32(ref iAuctionTm);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readInt32(ref iLanchCityID);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      return srcBuf.readUInt64(ref ullForceLegionID);
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
      TdrVisualBuf visualBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
      // The text is copied out even when a field fails to print, so the caller can receive partial
      // output along with the error.
      buffer = visualBuf.getVisualBuf();
      return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
      TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAuctionID]", "{0:d}", new object[] { ullAuctionID });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLegionID]", "{0:d}", new object[] { ullLegionID });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llAuctionPrice]", "{0:d}", new object[] { llAuctionPrice });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAuctionTm]", "{0:d}", new object[] { iAuctionTm });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLanchCityID]", "{0:d}", new object[] { iLanchCityID });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      return TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullForceLegionID]", "{0:d}", new object[] { ullForceLegionID });
    }

    /// <summary>
    /// An invalid buffer returns TDR_ERR_INVALID_BUFFER_PARAMETER. Any valid buffer reaches the
    /// overload below, which never fills in sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
      return getSizeInfo(readBuf, ref sizeInfo);
    }

    /// <summary>
    /// This always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }

  /// <summary>
  /// A counted list of auction records. iAuctionCnt selects how many leading entries of
  /// astAuctionData pack, unpack and visualize handle.
  /// </summary>
  public class DBSgzAuctionData : IPackable, IUnpackable, tsf4g_csharp_interface {
    /// <summary>
    /// This is the upper limit on iAuctionCnt, the constructor's array size, and the number of
    /// slots that load always reads.
    /// </summary>
    private const int MaxAuctionCount = 32;

    // 拍卖方案的数量
    public short iAuctionCnt;
    // 拍卖方案表
    public DBSgzOneAuctionNode[] astAuctionData;

    public static readonly uint BASEVERSION = 1u;
    public static readonly uint CURRVERSION = 1u;

    public DBSgzAuctionData() {
      // All 32 slots are created up front, so any count up to the limit can be packed or unpacked
      // without allocating.
      astAuctionData = createNodes(MaxAuctionCount);
    }

    private static DBSgzOneAuctionNode[] createNodes(int count) {
      DBSgzOneAuctionNode[] nodes = new DBSgzOneAuctionNode[count];
      for (int i = 0; i < count; i++) {
        nodes[i] = new DBSgzOneAuctionNode();
      }
      return nodes;
    }

    public TdrError.ErrorType construct() {
      return TdrError.ErrorType.TDR_NO_ERROR;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType ret = pack(ref writeBuf, cutVer);
      if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
        buffer = writeBuf.getBeginPtr();
        usedSize = writeBuf.getUsedSize();
      }
      return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
      if (cutVer == 0u || cutVer > CURRVERSION) {
        cutVer = CURRVERSION;
      }
      if (cutVer < BASEVERSION) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      // The count is written before it is checked. If it is rejected, the two count bytes are
      // already in destBuf when the error is returned.
      TdrError.ErrorType ret = destBuf.writeInt16(iAuctionCnt);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      if (iAuctionCnt < 0) {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }
      if (iAuctionCnt > MaxAuctionCount) {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }
      // The array is public and can be replaced with a shorter one. This check stops pack from
      // indexing past its end.
      if (astAuctionData.Length < iAuctionCnt) {
        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
      }
      // Example: with a count of 3, the output is the count followed by the records of slots 0, 1
      // and 2, and slots 3 to 31 are left out.
      for (int i = 0; i < iAuctionCnt; i++) {
        ret = astAuctionData[i].pack(ref destBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      }
      // With a count of 0 the loop is skipped, and this returns the result of the count write.
      return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = unpack(ref readBuf, cutVer);
      usedSize = readBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
      if (cutVer == 0u || cutVer > CURRVERSION) {
        cutVer = CURRVERSION;
      }
      if (cutVer < BASEVERSION) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      TdrError.ErrorType ret = srcBuf.readInt16(ref iAuctionCnt);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      // On a rejected count, iAuctionCnt already holds the value that was read, and no record has
      // been touched.
      if (iAuctionCnt < 0) {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }
      if (iAuctionCnt > MaxAuctionCount) {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }
      // The array is only replaced when it is too short, and then at exactly the count's length. A
      // longer array is kept, so slots past the count keep their old contents.
      if (astAuctionData.Length < iAuctionCnt) {
        astAuctionData = createNodes(iAuctionCnt);
      }
      for (int i = 0; i < iAuctionCnt; i++) {
        ret = astAuctionData[i].unpack(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      }
      return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = load(ref readBuf, cutVer);
      usedSize = readBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
      srcBuf.disableEndian();
      if (cutVer == 0u || cutVer > CURRVERSION) {
        cutVer = CURRVERSION;
      }
      if (cutVer < BASEVERSION) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      // The count is read but not range-checked here. In this layout it does not control how many
      // records follow.
      TdrError.ErrorType ret = srcBuf.readInt16(ref iAuctionCnt);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      // load always reads all 32 records whatever iAuctionCnt says, so the array must have at
      // least 32 slots. A shorter array is replaced by 32 fresh nodes.
      if (astAuctionData.Length < MaxAuctionCount) {
        astAuctionData = createNodes(MaxAuctionCount);
      }
      for (int i = 0; i < MaxAuctionCount; i++) {
        // Each node's load also switches off endian handling on the same buffer before reading its
        // fields.
        ret = astAuctionData[i].load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      }
      return ret;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
      TdrVisualBuf visualBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
      buffer = visualBuf.getVisualBuf();
      return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
      TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAuctionCnt]", "{0:d}", new object[] { iAuctionCnt });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      // visualize applies the same count limits as pack, after the count line has already been
      // printed.
      if (iAuctionCnt < 0) {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }
      if (iAuctionCnt > MaxAuctionCount) {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }
      // A negative indent is passed to the children unchanged. Otherwise they go one level deeper,
      // so an indent of 2 prints the records at 3.
      int childIndent = indent < 0 ? indent : indent + 1;
      for (int i = 0; i < iAuctionCnt; i++) {
        // A null slot is skipped completely, with neither its index header nor its fields printed.
        if (astAuctionData[i] == null) {
          continue;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAuctionData]", i, true);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
        ret = astAuctionData[i].visualize(ref destBuf, childIndent, separator);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      }
      return ret;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
      return getSizeInfo(readBuf, ref sizeInfo);
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }

  /// <summary>
  /// A single battle result with three scalar IDs and three names, where each name is a
  /// zero-terminated byte array.
  /// </summary>
  public class DBSgzCityBattleLogEntry : IPackable, IUnpackable, tsf4g_csharp_interface {
    // 战斗时间
    public int iResultTime;
    // 攻击方是否胜利
    public int bAttackWin;
    // 攻击方军团ID
    public ulong ullAttackLegion;
    // 攻击方军团名称
    public byte[] szAttackLegion;
    // 防守方军团ID
    public ulong ullDefendLegion;
    // 防守方军团名称
    public byte[] szDefendLegion;
    // 攻击方势力ID
    public ulong ullAttackForce;
    // 攻击方势力名称
    public byte[] szAttackForce;

    public static readonly uint BASEVERSION = 1u;
    public static readonly uint CURRVERSION = 1u;
    /// <summary>
    /// Each name array holds at most 8 bytes, terminator included. The literal 8 used by pack and
    /// the arrays created in the constructor match these values.
    /// </summary>
    public static readonly uint LENGTH_szAttackLegion = 8u;
    public static readonly uint LENGTH_szDefendLegion = 8u;
    public static readonly uint LENGTH_szAttackForce = 8u;

    /// <summary>
    /// The arrays start zero-filled, so a new entry packs each name as an empty string: a length of
    /// 1 and a single zero byte.
    /// </summary>
    public DBSgzCityBattleLogEntry() {
      szAttackLegion = new byte[8];
      szDefendLegion = new byte[8];
      szAttackForce = new byte[8];
    }

    public TdrError.ErrorType construct() {
      return TdrError.ErrorType.TDR_NO_ERROR;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType ret = pack(ref writeBuf, cutVer);
      if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
        buffer = writeBuf.getBeginPtr();
        usedSize = writeBuf.getUsedSize();
      }
      return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
      if (cutVer == 0u || cutVer > CURRVERSION) {
        cutVer = CURRVERSION;
      }
      if (cutVer < BASEVERSION) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      TdrError.ErrorType ret = destBuf.writeInt32(iResultTime);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = destBuf.writeInt32(bAttackWin);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = destBuf.writeUInt64(ullAttackLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      // Each name goes out as a length prefix and then its bytes. Scalars and strings alternate in
      // the same order that unpack and load read them.
      ret = packString(ref destBuf, szAttackLegion, 8);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = destBuf.writeUInt64(ullDefendLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = packString(ref destBuf, szDefendLegion, 8);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = destBuf.writeUInt64(ullAttackForce);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      return packString(ref destBuf, szAttackForce, 8);
    }

    /// <summary>
    /// This writes a string with a length prefix. It reserves 4 bytes for the length, writes the
    /// text and a zero terminator, then goes back and fills in the reserved length. Example: "abc"
    /// gives a length of 4 followed by 'a', 'b', 'c', 0.
    /// </summary>
    private static TdrError.ErrorType packString(ref TdrWriteBuf destBuf, byte[] text, int maxLength) {
      int sizePosition = destBuf.getUsedSize();
      TdrError.ErrorType ret = destBuf.reserve(4);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      int startPosition = destBuf.getUsedSize();
      int textLength = TdrTypeUtil.cstrlen(text);
      // There has to be room for the terminator, so a maxLength of 8 allows at most 7 text bytes.
      // An 8-byte array with no zero byte fails here, after the 4 length bytes have been reserved.
      if (textLength >= maxLength) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      ret = destBuf.writeCString(text, textLength);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = destBuf.writeUInt8((byte)0);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      // The written size counts the text plus its terminator. It is measured from the buffer
      // position rather than computed.
      int writtenSize = destBuf.getUsedSize() - startPosition;
      return destBuf.writeUInt32((uint)writtenSize, sizePosition);
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = unpack(ref readBuf, cutVer);
      usedSize = readBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
      if (cutVer == 0u || cutVer > CURRVERSION) {
        cutVer = CURRVERSION;
      }
      if (cutVer < BASEVERSION) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      TdrError.ErrorType ret = srcBuf.readInt32(ref iResultTime);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readInt32(ref bAttackWin);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readUInt64(ref ullAttackLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = unpackString(ref srcBuf, ref szAttackLegion, LENGTH_szAttackLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readUInt64(ref ullDefendLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = unpackString(ref srcBuf, ref szDefendLegion, LENGTH_szDefendLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readUInt64(ref ullAttackForce);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      return unpackString(ref srcBuf, ref szAttackForce, LENGTH_szAttackForce);
    }

    /// <summary>
    /// This reads a length-prefixed string and checks that it is well formed: the declared length
    /// must fit in the remaining input, be at least 1, end in a zero byte, and contain no earlier
    /// zero byte.
    /// </summary>
    private static TdrError.ErrorType unpackString(ref TdrReadBuf srcBuf, ref byte[] text, uint maxLength) {
      uint length = 0u;
      TdrError.ErrorType ret = srcBuf.readUInt32(ref length);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      // The declared length is checked against the remaining input before any bytes are read, so a
      // prefix that claims more data than is left fails without touching the text array.
      if ((int)length > srcBuf.getLeftSize()) {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }
      // The array is only reallocated, and maxLength only checked, when the declared length is
      // larger than the current array. A replacement array has exactly that length.
      if ((int)length > text.GetLength(0)) {
        if ((int)length > maxLength) {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        text = new byte[length];
      }
      // A length of 0 is rejected because a valid string always has at least its terminator byte.
      if (length < 1u) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }
      ret = srcBuf.readCString(ref text, (int)length);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      // Example: a length of 4 with bytes "ab\0\0" passes the last-byte check but fails the next
      // one, because the text before the first zero is 2 bytes, and 2 plus 1 is not 4.
      if (text[(int)length - 1] != 0) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      if (length != TdrTypeUtil.cstrlen(text) + 1) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = load(ref readBuf, cutVer);
      usedSize = readBuf.getUsedSize();
      return ret;
    }

    /// <summary>
    /// This uses the fixed layout: the scalars come in the same order as in unpack, but each name
    /// is a fixed 8-byte field with no length prefix.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
      srcBuf.disableEndian();
      if (cutVer == 0u || cutVer > CURRVERSION) {
        cutVer = CURRVERSION;
      }
      if (cutVer < BASEVERSION) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      TdrError.ErrorType ret = srcBuf.readInt32(ref iResultTime);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readInt32(ref bAttackWin);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readUInt64(ref ullAttackLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = loadString(ref srcBuf, ref szAttackLegion, LENGTH_szAttackLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readUInt64(ref ullDefendLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = loadString(ref srcBuf, ref szDefendLegion, LENGTH_szDefendLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = srcBuf.readUInt64(ref ullAttackForce);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      return loadString(ref srcBuf, ref szAttackForce, LENGTH_szAttackForce);
    }

    /// <summary>
    /// This always reads exactly length bytes and grows the array to that size if it is smaller. It
    /// does not check for a terminator or an embedded zero.
    /// </summary>
    private static TdrError.ErrorType loadString(ref TdrReadBuf srcBuf, ref byte[] text, uint length) {
      if (text.GetLength(0) < length) {
        text = new byte[length];
      }
      return srcBuf.readCString(ref text, (int)length);
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
      TdrVisualBuf visualBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
      buffer = visualBuf.getVisualBuf();
      return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
      TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResultTime]", "{0:d}", new object[] { iResultTime });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackWin]", "{0:d}", new object[] { bAttackWin });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAttackLegion]", "{0:d}", new object[] { ullAttackLegion });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      // The name fields are printed with printString instead of the numeric format used for the
      // IDs.
      ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAttackLegion]", szAttackLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullDefendLegion]", "{0:d}", new object[] { ullDefendLegion });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDefendLegion]", szDefendLegion);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAttackForce]", "{0:d}", new object[] { ullAttackForce });
      if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
      return TdrBufUtil.printString(ref destBuf, indent, separator, "[szAttackForce]", szAttackForce);
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
      return getSizeInfo(readBuf, ref sizeInfo);
    }

    /// <summary>
    /// Like the other record types, this always reports that size information is not set.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }
}
