/*
 * Defines two record types with the same pack, unpack, load and visualize shape. One is a
 * per-player entry holding an ID, a length-prefixed name, a country byte, a kill count and a float
 * rate. The other is a container holding a count plus a six-slot array of those entries. The
 * container's pack and unpack handle the count, check that it lies in 0..6, then delegate to the
 * first count entries in order, so the count on the wire decides how many entries follow. Its load
 * instead reads all six slots, each with a fixed 48-byte name. Every method returns the first
 * error code it meets.
 */
namespace net
{
    /// <summary>
    /// The name sits between the ID and the country byte on the wire; pack, unpack, load and
    /// visualize must all keep that order in step.
    /// </summary>
    public class ClientSpecialNpcKillerData :IPackable,IUnpackable,tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the 48-byte name buffer that pack reads from and that unpack and load fill.
        /// </summary>
        public ClientSpecialNpcKillerData()
        {
		szRoleName = new byte[48];
            return;
        }
        /// <summary>
        /// Both bounds are 1, so every method below treats any cutVer other than 1 as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public static readonly uint LENGTH_szRoleName = 48;
    
	    /// <summary>
	    /// Only reports success; the constructor has already allocated the name.
	    /// </summary>
	    public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		    return _error;
	    }
	    /// <summary>
	    /// Validates the caller's array and packs through a TdrWriteBuf. buffer and usedSize change
	    /// only when packing succeeds.
	    /// </summary>
	    public TdrError.ErrorType pack(
		    ref byte[] buffer,
		    int size,
		    ref int usedSize, 
		    uint cutVer)
	    {
		    if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrWriteBuf _buff = new TdrWriteBuf(ref buffer, size);
		    TdrError.ErrorType _ret = this.pack(ref _buff, cutVer);
		    if( TdrError.ErrorType.TDR_NO_ERROR == _ret )
		    {
			    buffer = _buff.getBeginPtr();
			    usedSize = _buff.getUsedSize();
		    }
		    return _ret;
	    }
	    public TdrError.ErrorType pack(
		    ref TdrWriteBuf destBuf,
		    uint cutVer)
	    {
		    TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		    // An out-of-range cutVer such as 0 or 9 is replaced by CURRVERSION (1) instead of
		    // being rejected.
		    if (BASEVERSION > cutVer||CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    error = destBuf.writeUInt64((ulong)this.ullRoleID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // Reserves a 4-byte size slot and measures from just past it. Example: a 47-byte name
		    // plus its zero byte gives count_usedsize_1 = 48, which is written back into the slot
		    // at refer_usedsize_1.
		    int refer_usedsize_1 = destBuf.getUsedSize();
		    error = destBuf.reserve(4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    int acc_used_1 = destBuf.getUsedSize();
		    int num_1 = TdrTypeUtil.cstrlen(this.szRoleName);
		    // The limit is 47 text bytes because the terminator written below must still fit
		    // within 48.
		    if(num_1 >= 48)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    error = destBuf.writeCString(this.szRoleName, num_1);
		    if(TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error; 
		    }
		    error = destBuf.writeUInt8(0);
		    if(TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    int count_usedsize_1 = destBuf.getUsedSize() - acc_used_1;
		    error = destBuf.writeUInt32((uint)count_usedsize_1, refer_usedsize_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = destBuf.writeUInt8((byte)this.bCountryID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = destBuf.writeInt32((int)this.iKillNum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // Last field, written as a 4-byte float; nothing follows it inside this entry.
		    error = destBuf.writeFloat((float)this.fHurtRate);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    return TdrError.ErrorType.TDR_NO_ERROR;
	    }
	    /// <summary>
	    /// Sets usedSize even on failure, so the caller can see where reading stopped.
	    /// </summary>
	    public TdrError.ErrorType unpack(
		    ref byte[] buffer,
		    int size,
		    ref int usedSize,
		    uint cutVer)
	    {
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrReadBuf _buff = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType _ret = this.unpack(ref _buff, cutVer);
		    usedSize = _buff.getUsedSize();
		    return _ret;
	    }
	    public TdrError.ErrorType unpack(
		    ref TdrReadBuf srcBuf,
		    uint cutVer) 
	    {
		    TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		    if (BASEVERSION > cutVer||CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    error = srcBuf.readUInt64(ref this.ullRoleID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // Reads the 4-byte name size, which counts the terminator, and rejects it if fewer
		    // bytes remain in srcBuf.
		    uint str_size_1 = 0;
		    error = srcBuf.readUInt32(ref str_size_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    if (str_size_1 > srcBuf.getLeftSize())
		    {
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }
		    // Grows the array only when the prefix exceeds it, and never past 48 bytes; a prefix
		    // above 48 fails. Otherwise the existing array is reused.
		    if (str_size_1 > this.szRoleName.GetLength(0))
		    {
			    if (str_size_1 <= LENGTH_szRoleName)
			    {
				    this.szRoleName = new byte[str_size_1];
			    }
			    else
			    {
				    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }
		    }
		    // Size 0 is rejected because even an empty name needs its terminator byte.
		    if(1 > str_size_1)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
		    error = srcBuf.readCString(ref this.szRoleName, (int)str_size_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // Example: prefix 4 with bytes "abc\0" passes, since byte 3 is zero and cstrlen 3 + 1
		    // = 4. Bytes "a\0c\0" fail the second check with 2 instead of 4.
		    if(0 != this.szRoleName[str_size_1 - 1])
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    int strlen_1 = TdrTypeUtil.cstrlen(this.szRoleName) + 1;
		    if (str_size_1 != (uint)strlen_1)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    // The remaining fields follow the name in the same order pack wrote them.
		    error = srcBuf.readUInt8(ref this.bCountryID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = srcBuf.readInt32(ref this.iKillNum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = srcBuf.readFloat(ref this.fHurtRate);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    return TdrError.ErrorType.TDR_NO_ERROR;
	    }
	    //mtload interface
	    public TdrError.ErrorType load(
		    ref byte[] buffer,
		    int size,
		    ref int usedSize,
		    uint cutVer)
	    {
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrReadBuf _buff = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType _ret = this.load(ref _buff, cutVer);
		    usedSize = _buff.getUsedSize();
		    return _ret;
	    }
	    /// <summary>
	    /// Same field order as unpack, but the name is a fixed 48-byte block with no size prefix.
	    /// </summary>
	    public TdrError.ErrorType load(
		    ref TdrReadBuf srcBuf,
		    uint cutVer)
	    {
		    // Applied to the shared srcBuf before any read; the container's load makes the same
		    // call before it reaches each entry.
		    srcBuf.disableEndian();
		    TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		    if (BASEVERSION > cutVer||CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    error = srcBuf.readUInt64(ref this.ullRoleID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // Makes sure the array can hold the whole 48-byte block before readCString fills it.
		    int arr_count_1 = 48;
		    if (this.szRoleName.GetLength(0) < arr_count_1)
		    {
			    this.szRoleName = new byte[LENGTH_szRoleName];
		    }
		    error = srcBuf.readCString(ref this.szRoleName, arr_count_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = srcBuf.readUInt8(ref this.bCountryID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = srcBuf.readInt32(ref this.iKillNum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = srcBuf.readFloat(ref this.fHurtRate);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    return TdrError.ErrorType.TDR_NO_ERROR;
	    }
	    //visualize interface
        public TdrError.ErrorType visualize(
	    ref string buffer,
	    int indent,
	    char separator)
        {
	    TdrVisualBuf TVbuf = new TdrVisualBuf();
	    TdrError.ErrorType iRet = visualize(ref TVbuf, indent, separator);
	    buffer = TVbuf.getVisualBuf();
	    return iRet;
        }
        /// <summary>
        /// Prints the fields in wire order, the country as "0x" plus two hex digits and the rate in
        /// general format, for example 0.25 as "0.25".
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		    "[ullRoleID]","{0:d}",this.ullRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, 
		    "[szRoleName]",this.szRoleName);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		    "[bCountryID]","0x{0:x2}",this.bCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		    "[iKillNum]","{0:d}",this.iKillNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		    "[fHurtRate]","{0:g}",this.fHurtRate);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    return iRet;
        }
	/// <summary>
	/// Validates length and size only, then delegates. The overload below always returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never set.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, 
		int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = this.getSizeInfo(inBuf, ref sizeInfo);
		return ret;
	}
	public TdrError.ErrorType getSizeInfo(
		TdrReadBuf srcBuf, 
		ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
		public ulong ullRoleID;//角色Id
		public byte[] szRoleName;//角色名字，以\0结尾
		public byte bCountryID;//所属的国家
		public int iKillNum;//击杀数
		public float fHurtRate;//伤害占比
    }
    /// <summary>
    /// Holds six entry slots, of which only the first iKillerCnt take part in pack, unpack and
    /// visualize.
    /// </summary>
    public class ClientSpecialNpcKillerRankData :IPackable,IUnpackable,tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all six slots so pack, load and visualize can index them without allocating.
        /// </summary>
        public ClientSpecialNpcKillerRankData()
        {
		astSpecialNpcKillerData = new ClientSpecialNpcKillerData[6];
		for (int i=0; i<6; i++)
			astSpecialNpcKillerData[i]=new ClientSpecialNpcKillerData();
            return;
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    
	    public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		    return _error;
	    }
	    /// <summary>
	    /// Wraps the caller's array and packs the count and entries into it. buffer and usedSize
	    /// are updated only on success.
	    /// </summary>
	    public TdrError.ErrorType pack(
		    ref byte[] buffer,
		    int size,
		    ref int usedSize, 
		    uint cutVer)
	    {
		    if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrWriteBuf _buff = new TdrWriteBuf(ref buffer, size);
		    TdrError.ErrorType _ret = this.pack(ref _buff, cutVer);
		    if( TdrError.ErrorType.TDR_NO_ERROR == _ret )
		    {
			    buffer = _buff.getBeginPtr();
			    usedSize = _buff.getUsedSize();
		    }
		    return _ret;
	    }
	    public TdrError.ErrorType pack(
		    ref TdrWriteBuf destBuf,
		    uint cutVer)
	    {
		    TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		    if (BASEVERSION > cutVer||CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    // The count is written before it is validated, so a count outside 0..6 fails only
		    // after its four bytes are already in destBuf.
		    error = destBuf.writeInt32((int)this.iKillerCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    if (0 > this.iKillerCnt)
		    {
			    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		    }
		    if(6 < iKillerCnt)
		    {
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }
		    // The array length must also cover the count. Example: iKillerCnt = 2 writes the count
		    // followed by entries 0 and 1 back to back, and slots 2..5 are not written.
		    if (this.astSpecialNpcKillerData.Length < this.iKillerCnt)
		    {
			    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		    }
		    for (int i1 = 0; i1 < this.iKillerCnt; ++i1)
		    {
			    error = this.astSpecialNpcKillerData[i1].pack(ref destBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != error)
			    {
				    return error;
			    }
		    }
		    return TdrError.ErrorType.TDR_NO_ERROR;
	    }
	    /// <summary>
	    /// usedSize is set whether or not unpacking succeeds.
	    /// </summary>
	    public TdrError.ErrorType unpack(
		    ref byte[] buffer,
		    int size,
		    ref int usedSize,
		    uint cutVer)
	    {
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrReadBuf _buff = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType _ret = this.unpack(ref _buff, cutVer);
		    usedSize = _buff.getUsedSize();
		    return _ret;
	    }
	    public TdrError.ErrorType unpack(
		    ref TdrReadBuf srcBuf,
		    uint cutVer) 
	    {
		    TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		    if (BASEVERSION > cutVer||CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    // The count read from the wire must lie in 0..6 before any entry is read.
		    error = srcBuf.readInt32(ref this.iKillerCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    if (0 > this.iKillerCnt)
		    {
			    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		    }
		    if(6 < iKillerCnt)
		    {
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }
		    // The array is replaced only when it is shorter than the count, by one of exactly
		    // iKillerCnt fresh entries. Otherwise existing objects are reused, and slots past the
		    // count keep whatever they held.
		    if (this.astSpecialNpcKillerData.Length < this.iKillerCnt)
		    {
			    this.astSpecialNpcKillerData = new ClientSpecialNpcKillerData[this.iKillerCnt];
			    for (int i=0; i < this.iKillerCnt; ++i)
			    {
				    this.astSpecialNpcKillerData[i] = new ClientSpecialNpcKillerData();
			    }
		    }
		    // Entries are read back to back in slot order, each consuming its own length-prefixed
		    // name.
		    for (int i1 = 0; i1 < this.iKillerCnt; ++i1)
		    {
			    error = this.astSpecialNpcKillerData[i1].unpack(ref srcBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != error)
			    {
				    return error;
			    }
		    }
		    return TdrError.ErrorType.TDR_NO_ERROR;
	    }
	    //mtload interface
	    public TdrError.ErrorType load(
		    ref byte[] buffer,
		    int size,
		    ref int usedSize,
		    uint cutVer)
	    {
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrReadBuf _buff = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType _ret = this.load(ref _buff, cutVer);
		    usedSize = _buff.getUsedSize();
		    return _ret;
	    }
	    /// <summary>
	    /// Fixed-layout read: the count field is followed by all six entries, whatever the count
	    /// says.
	    /// </summary>
	    public TdrError.ErrorType load(
		    ref TdrReadBuf srcBuf,
		    uint cutVer)
	    {
		    srcBuf.disableEndian();
		    TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		    if (BASEVERSION > cutVer||CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    // Unlike unpack, the count is stored here without a range check, and the six-slot read
		    // below does not depend on it.
		    error = srcBuf.readInt32(ref this.iKillerCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // Ensures six slots exist before the fixed loop indexes them.
		    if (this.astSpecialNpcKillerData.Length < 6)
		    {
			    this.astSpecialNpcKillerData = new ClientSpecialNpcKillerData[6];
			    for (int i=0; i < 6; ++i)
			    {
				    this.astSpecialNpcKillerData[i] = new ClientSpecialNpcKillerData();
			    }
		    }
		    // Each slot's fixed form is an 8-byte ID, the 48-byte name block, a country byte, a
		    // 4-byte kill count and a 4-byte float.
		    for (int i1 = 0; i1 < 6; ++i1)
		    {
			    error = this.astSpecialNpcKillerData[i1].load(ref srcBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != error)
			    {
				    return error;
			    }
		    }
		    return TdrError.ErrorType.TDR_NO_ERROR;
	    }
	    //visualize interface
        public TdrError.ErrorType visualize(
	    ref string buffer,
	    int indent,
	    char separator)
        {
	    TdrVisualBuf TVbuf = new TdrVisualBuf();
	    TdrError.ErrorType iRet = visualize(ref TVbuf, indent, separator);
	    buffer = TVbuf.getVisualBuf();
	    return iRet;
        }
        /// <summary>
        /// Prints the count line first, then rejects a count outside 0..6 with the same errors pack
        /// uses.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		    "[iKillerCnt]","{0:d}",this.iKillerCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    if (0 > this.iKillerCnt)
	    {
		    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	    }
	    if(6 < iKillerCnt)
	    {
		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    }
	    // Visits only the first iKillerCnt slots and skips null ones without printing them. A
	    // negative indent is passed on unchanged; otherwise each entry prints one level deeper.
	    for (int i = 0; i < this.iKillerCnt; ++i )
	    {
		    if (null == this.astSpecialNpcKillerData[i])
		    {
			    continue;
		    }
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
			    "[astSpecialNpcKillerData]", i, true);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
			    return iRet;
		    }
		    if (0 > indent)
		    {
			    iRet = this.astSpecialNpcKillerData[i].visualize(ref destBuf, indent, separator);
		    }
		    else
		    {
			    iRet = this.astSpecialNpcKillerData[i].visualize(ref destBuf, indent + 1, separator);
		    }
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
			    return iRet;
		    }
	    }
	    return iRet;
        }
	/// <summary>
	/// Validates length and size, then delegates to the overload below, which reports that no size
	/// info is defined.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, 
		int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = this.getSizeInfo(inBuf, ref sizeInfo);
		return ret;
	}
	public TdrError.ErrorType getSizeInfo(
		TdrReadBuf srcBuf, 
		ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
		/// <summary>
		/// Must lie in 0..6 for pack, unpack and visualize; load stores it without checking.
		/// </summary>
		public int iKillerCnt;//参与击杀的玩家个数
		/// <summary>
		/// Six entries after construction; unpack and load only ever replace it with a longer
		/// array.
		/// </summary>
		public ClientSpecialNpcKillerData[] astSpecialNpcKillerData;//参与击杀玩家的数据
    }
}
