/*
 * Serializes one team record in three wire forms and renders it as text. pack writes the fields in
 * a fixed order: team ID, country byte, length-prefixed name, creation time and leader ID, then
 * the member list and brief battle data, which pack themselves into the same buffer. unpack reads
 * that same order back and checks the name's length prefix against its terminator. load reads the
 * same order but takes the name as a fixed 48-byte block with no prefix, so its input is not
 * interchangeable with unpack's. The byte-array overloads validate the caller's array, wrap it and
 * delegate, and every step stops at the first error code it meets.
 */
namespace net
{
    public class ClientBattle3v3TeamInfo :IPackable,IUnpackable,tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the 48-byte name and both nested objects up front, so pack, unpack, load and
        /// visualize can call into them without allocating first.
        /// </summary>
        public ClientBattle3v3TeamInfo()
        {
		szBattleTeamName = new byte[48];
		stClientBattle3v3TeamMemberList = new ClientBattle3v3TeamMemberList();
		stBattle3v3TeamBriefBattleData = new Battle3v3TeamBriefBattleData();
            return;
        }
        /// <summary>
        /// Both version bounds are 1, so every method below treats any cutVer other than 1 as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Capacity of the name in bytes, terminator included: unpack rejects a larger size prefix,
        /// and load reads a block of exactly this size.
        /// </summary>
        public static readonly uint LENGTH_szBattleTeamName = 48;
    
	    /// <summary>
	    /// Only reports success; the constructor has already set up every reference field.
	    /// </summary>
	    public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		    return _error;
	    }
	    /// <summary>
	    /// Validates the caller's array and writes through a TdrWriteBuf. buffer and usedSize are
	    /// updated only on success and are left as passed when packing fails.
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
		    // A cutVer outside BASEVERSION..CURRVERSION, for example 0 or 7, is replaced by
		    // CURRVERSION (1) instead of being rejected.
		    if (BASEVERSION > cutVer||CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    error = destBuf.writeUInt64((ulong)this.ullBattleTeamGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = destBuf.writeUInt8((byte)this.bCountryID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // Records where the 4-byte size slot starts, reserves it, then measures from
		    // acc_used_1 so the slot can be filled in once the name's encoded size is known.
		    int refer_usedsize_1 = destBuf.getUsedSize();
		    error = destBuf.reserve(4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    int acc_used_1 = destBuf.getUsedSize();
		    int num_1 = TdrTypeUtil.cstrlen(this.szBattleTeamName);
		    // At most 47 bytes may come before the first zero, because the terminator written
		    // below takes the 48th byte.
		    if(num_1 >= 48)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    error = destBuf.writeCString(this.szBattleTeamName, num_1);
		    if(TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error; 
		    }
		    error = destBuf.writeUInt8(0);
		    if(TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // Example: the name "abc" gives num_1 = 3, and its three bytes plus the zero byte make
		    // count_usedsize_1 = 4. That 4 is written into the reserved slot at refer_usedsize_1,
		    // not at the current end of the buffer.
		    int count_usedsize_1 = destBuf.getUsedSize() - acc_used_1;
		    error = destBuf.writeUInt32((uint)count_usedsize_1, refer_usedsize_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = destBuf.writeInt32((int)this.iCreateTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = destBuf.writeUInt64((ulong)this.ullLeaderRoleID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // The nested structures append to the same destBuf with the already-clamped cutVer, so
		    // their bytes directly follow the leader ID.
		    error = this.stClientBattle3v3TeamMemberList.pack(ref destBuf, cutVer);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = this.stBattle3v3TeamBriefBattleData.pack(ref destBuf, cutVer);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    return TdrError.ErrorType.TDR_NO_ERROR;
	    }
	    /// <summary>
	    /// Unlike pack, this sets usedSize even when unpacking fails, reporting how far the read
	    /// got.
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
		    error = srcBuf.readUInt64(ref this.ullBattleTeamGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = srcBuf.readUInt8(ref this.bCountryID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // On the wire the name is a 4-byte size that counts the terminator, followed by that
		    // many bytes. The size is compared with the bytes left before anything is allocated or
		    // read.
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
		    // The name array only ever grows, and never beyond 48 bytes. A prefix above 48 is
		    // rejected, and one that fits the current array reuses it.
		    if (str_size_1 > this.szBattleTeamName.GetLength(0))
		    {
			    if (str_size_1 <= LENGTH_szBattleTeamName)
			    {
				    this.szBattleTeamName = new byte[str_size_1];
			    }
			    else
			    {
				    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }
		    }
		    // A size of 0 is rejected because even an empty name carries its zero terminator.
		    if(1 > str_size_1)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
		    error = srcBuf.readCString(ref this.szBattleTeamName, (int)str_size_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // Two checks tie the prefix to the content: the last byte read must be zero, and the
		    // first zero must be that byte. Example: prefix 4 with bytes "ab\0\0" passes the first
		    // check, but cstrlen + 1 = 3 differs from 4, so it fails with
		    // TDR_ERR_STR_LEN_CONFLICT.
		    if(0 != this.szBattleTeamName[str_size_1 - 1])
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    int strlen_1 = TdrTypeUtil.cstrlen(this.szBattleTeamName) + 1;
		    if (str_size_1 != (uint)strlen_1)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    error = srcBuf.readInt32(ref this.iCreateTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = srcBuf.readUInt64(ref this.ullLeaderRoleID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = this.stClientBattle3v3TeamMemberList.unpack(ref srcBuf, cutVer);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = this.stBattle3v3TeamBriefBattleData.unpack(ref srcBuf, cutVer);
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
	    /// Reads the same field order as unpack, but takes the name as a fixed block without a size
	    /// prefix; the nested structures use their own load.
	    /// </summary>
	    public TdrError.ErrorType load(
		    ref TdrReadBuf srcBuf,
		    uint cutVer)
	    {
		    // Called before any read, so every field of this record is read under that buffer
		    // setting.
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
		    error = srcBuf.readUInt64(ref this.ullBattleTeamGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = srcBuf.readUInt8(ref this.bCountryID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    // Enlarges the name array to 48 bytes if it is smaller, so readCString has room for
		    // the whole fixed-size block.
		    int arr_count_1 = 48;
		    if (this.szBattleTeamName.GetLength(0) < arr_count_1)
		    {
			    this.szBattleTeamName = new byte[LENGTH_szBattleTeamName];
		    }
		    error = srcBuf.readCString(ref this.szBattleTeamName, arr_count_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = srcBuf.readInt32(ref this.iCreateTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = srcBuf.readUInt64(ref this.ullLeaderRoleID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = this.stClientBattle3v3TeamMemberList.load(ref srcBuf, cutVer);
		    if (TdrError.ErrorType.TDR_NO_ERROR != error)
		    {
			    return error;
		    }
		    error = this.stBattle3v3TeamBriefBattleData.load(ref srcBuf, cutVer);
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
	    // Renders into a fresh TdrVisualBuf and returns its text even when an error stopped
	    // rendering partway.
	    TdrVisualBuf TVbuf = new TdrVisualBuf();
	    TdrError.ErrorType iRet = visualize(ref TVbuf, indent, separator);
	    buffer = TVbuf.getVisualBuf();
	    return iRet;
        }
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
	    // Prints each scalar with its label and format string, the country as two hex digits. Each
	    // nested structure gets a header line before its own fields.
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		    "[ullBattleTeamGID]","{0:d}",this.ullBattleTeamGID);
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
	    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, 
		    "[szBattleTeamName]",this.szBattleTeamName);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		    "[iCreateTime]","{0:d}",this.iCreateTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		    "[ullLeaderRoleID]","{0:d}",this.ullLeaderRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		    "[stClientBattle3v3TeamMemberList]",true);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
	    // A negative indent is passed to nested structures unchanged; otherwise they print one
	    // level deeper.
	    if (0 > indent)
	    {
		    iRet = this.stClientBattle3v3TeamMemberList.visualize(ref destBuf, indent, separator);
	    }
	    else
	    {
		    iRet = this.stClientBattle3v3TeamMemberList.visualize(ref destBuf, indent + 1, separator);
	    }
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		    "[stBattle3v3TeamBriefBattleData]",true);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
	    if (0 > indent)
	    {
		    iRet = this.stBattle3v3TeamBriefBattleData.visualize(ref destBuf, indent, separator);
	    }
	    else
	    {
		    iRet = this.stBattle3v3TeamBriefBattleData.visualize(ref destBuf, indent + 1, separator);
	    }
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    {
		    return iRet;
	    }
	    return iRet;
        }
	/// <summary>
	/// Checks only the array's length against size and then delegates. The overload below returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case, so sizeInfo is never set.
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
		public ulong ullBattleTeamGID;//战队ID
		public byte bCountryID;//所属的国家ID
		/// <summary>
		/// pack accepts at most 47 bytes before the first zero. unpack and load only ever replace
		/// this array with a larger one.
		/// </summary>
		public byte[] szBattleTeamName;//战队名称
		public int iCreateTime;//创建时间
		public ulong ullLeaderRoleID;//队长的人物ID
		/// <summary>
		/// Created by the constructor; pack, unpack, load and visualize all handle it after the
		/// leader ID and before the brief battle data.
		/// </summary>
		public ClientBattle3v3TeamMemberList stClientBattle3v3TeamMemberList;//战队队员信息
		public Battle3v3TeamBriefBattleData stBattle3v3TeamBriefBattleData;//战队速记战报
    }
}
