/*
 * Serializes one record of a forecast city war between a defence side and an attack side. Each
 * side has a family name, a family GID and a support family GID, a support family name and master
 * name, and a support props value; the record also holds country, city, a bet ID, a 2v2 flag and a
 * start time. pack writes the fields in a fixed order, with each name sent as a 4-byte length, its
 * bytes and a closing zero, and unpack reads that same order back and checks every name length.
 * load reads a second layout in host byte order, where each name fills a fixed 48-byte slot with
 * no length prefix. The byte-array overloads only check the caller's array, wrap it in a
 * TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads, which do the field work;
 * visualize renders the same fields as labelled text. Every step returns the first error code at
 * once, so a failure can leave output half written or this object half filled.
 */
namespace net {
    //封包分解类
    using System;
    
    /// <summary>
    /// The field order declared here is the order that pack, unpack, load and visualize all walk. A
    /// field added to one method must go in at the same place in the others, or the formats stop
    /// lining up.
    /// </summary>
    public class CSForecastCityWar: IPackable, IUnpackable, tsf4g_csharp_interface {
        /// <summary>
        /// Written and read as a signed 32-bit value, like the other int fields.
        /// </summary>
        public int iCountryID;
        public int iCityID;
            /// <summary>
            /// Capacity of each name array, counting its closing zero byte, so a name holds at most
            /// 47 content bytes. pack refuses 48 or more content bytes, and unpack refuses a length
            /// prefix above this value.
            /// </summary>
            public static readonly UInt32 LENGTH_szDefenceFamilyName = 48;
        public byte[] szDefenceFamilyName;
        /// <summary>
        /// GIDs and ullBetID travel as 8-byte unsigned values in every format.
        /// </summary>
        public UInt64 ullDefenceFamilyGID;
        public UInt64 ullDefenceSupportFamilyGID;
            public static readonly UInt32 LENGTH_szDefenceSupportFamilyName = 48;
        public byte[] szDefenceSupportFamilyName;
            public static readonly UInt32 LENGTH_szDefenceSupportMasterName = 48;
        public byte[] szDefenceSupportMasterName;
        public int iDefenceSupportProps;
            public static readonly UInt32 LENGTH_szAttackFamilyName = 48;
        public byte[] szAttackFamilyName;
        public UInt64 ullAttackFamilyGID;
        public UInt64 ullAttackSupportFamilyGID;
            public static readonly UInt32 LENGTH_szAttackSupportFamilyName = 48;
        public byte[] szAttackSupportFamilyName;
            public static readonly UInt32 LENGTH_szAttackSupportMasterName = 48;
        public byte[] szAttackSupportMasterName;
        public int iAttackSupportProps;
        public UInt64 ullBetID;
        /// <summary>
        /// Carried as a single byte; visualize prints it as a decimal number, not as true or false.
        /// </summary>
        public byte bIs2v2;
        public int iWarStartTime;
        /// <summary>
        /// Allocates every name array at full capacity. pack measures each array with cstrlen, and
        /// load replaces only arrays shorter than 48, so the arrays start at their largest size. A
        /// new array is all zeros, which pack sends as an empty name.
        /// </summary>
        public CSForecastCityWar()
        {
            szDefenceFamilyName = new byte[(int)LENGTH_szDefenceFamilyName];
            szDefenceSupportFamilyName = new byte[(int)LENGTH_szDefenceSupportFamilyName];
            szDefenceSupportMasterName = new byte[(int)LENGTH_szDefenceSupportMasterName];
            szAttackFamilyName = new byte[(int)LENGTH_szAttackFamilyName];
            szAttackSupportFamilyName = new byte[(int)LENGTH_szAttackSupportFamilyName];
            szAttackSupportMasterName = new byte[(int)LENGTH_szAttackSupportMasterName];
        }
        /// <summary>
        /// Version window for cutVer. Each pack, unpack and load changes a cutVer of 0, or one
        /// above CURRVERSION, to CURRVERSION and refuses one below BASEVERSION. With both set to 1,
        /// every request becomes version 1, and no field here depends on the version.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    
        /// <summary>
        /// Needs no setup beyond the constructor; it reports success and leaves all fields as they
        /// are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        /// <summary>
        /// Packs into a caller array. size is the number of usable bytes and may not exceed the
        /// array length. On success, buffer is set to the write buffer's start pointer and usedSize
        /// to the number of bytes written; on failure neither is assigned, so usedSize keeps the
        /// caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // A null or empty array, or a size larger than the array, is refused before any buffer
            // object is built.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The write buffer is bounded by size, not by the array length, so a field that
            // crosses size fails inside the buffer overload.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
    
        /// <summary>
        /// Writes the fields in declaration order. For each name it records the offset, reserves 4
        /// bytes, writes the content bytes and a zero, and then fills the reserved slot with the
        /// byte count. With every name empty, 61 bytes of numbers plus 6 × (4 + 1) bytes of names
        /// gives 91 bytes. With every name at the 47-byte limit it gives 61 + 6 × 52 = 373 bytes,
        /// the most any valid object needs.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and a request newer than this type knows is
            // lowered to it.
            if(0 == cutVer || CSForecastCityWar.CURRVERSION < cutVer) {
                cutVer = CSForecastCityWar.CURRVERSION;
            }
    
            // After the clamp, cutVer lies between 1 and CURRVERSION, so while BASEVERSION is 1
            // this return cannot be reached.
            if(CSForecastCityWar.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // Country and city lead the record, and unpack and load read them first.
            iRet = destBuf.writeInt32((Int32)this.iCountryID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = destBuf.writeInt32((Int32)this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Offset of this name's 4-byte length prefix, kept so the slot can be filled once the
            // string size is known.
            int pos_szDefenceFamilyName = destBuf.getUsedSize();
            // Moves past 4 bytes for the prefix; the positioned writeUInt32 below fills them in.
            iRet = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Start of the string bytes. The prefix value is measured from here, so it counts only
            // the string, not the prefix itself.
            int origPos_szDefenceFamilyName = destBuf.getUsedSize();
            // cstrlen gives the content length that is sent; writeCString below is given this
            // count, not the array length.
            int iStrLen_szDefenceFamilyName = (int)TdrTypeUtil.cstrlen(this.szDefenceFamilyName);
            // 47 is the largest length accepted: 47 content bytes plus the zero written below make
            // a prefix of 48, the most unpack will take.
            if (iStrLen_szDefenceFamilyName >= 48) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szDefenceFamilyName, iStrLen_szDefenceFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
                    // The closing zero is written separately so that the count below includes it;
                    // unpack requires the last counted byte to be zero.
                    iRet = destBuf.writeUInt8((byte)0);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
    
            // Bytes written since the prefix. For the name "Ab" this is 2 content bytes plus 1
            // zero, giving 3.
            int iLen_szDefenceFamilyName = destBuf.getUsedSize() - origPos_szDefenceFamilyName;
            // Fills the reserved slot at its recorded offset. The GID writes that follow rely on
            // this positioned write leaving the append position at the end of the string.
            iRet = destBuf.writeUInt32((UInt32)iLen_szDefenceFamilyName, pos_szDefenceFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Both defence GIDs sit between the defence family name and the defence support family
            // name.
            iRet = destBuf.writeUInt64(this.ullDefenceFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = destBuf.writeUInt64(this.ullDefenceSupportFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Same reserve, measure, write, terminate and fill sequence as for the defence family
            // name; each of the six names uses it.
            int pos_szDefenceSupportFamilyName = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            int origPos_szDefenceSupportFamilyName = destBuf.getUsedSize();
            int iStrLen_szDefenceSupportFamilyName = (int)TdrTypeUtil.cstrlen(this.szDefenceSupportFamilyName);
            if (iStrLen_szDefenceSupportFamilyName >= 48) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szDefenceSupportFamilyName, iStrLen_szDefenceSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
                    iRet = destBuf.writeUInt8((byte)0);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
    
            int iLen_szDefenceSupportFamilyName = destBuf.getUsedSize() - origPos_szDefenceSupportFamilyName;
            iRet = destBuf.writeUInt32((UInt32)iLen_szDefenceSupportFamilyName, pos_szDefenceSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // The master name follows the support family name directly, with no other field
            // between them.
            int pos_szDefenceSupportMasterName = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            int origPos_szDefenceSupportMasterName = destBuf.getUsedSize();
            int iStrLen_szDefenceSupportMasterName = (int)TdrTypeUtil.cstrlen(this.szDefenceSupportMasterName);
            if (iStrLen_szDefenceSupportMasterName >= 48) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szDefenceSupportMasterName, iStrLen_szDefenceSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
                    iRet = destBuf.writeUInt8((byte)0);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
    
            int iLen_szDefenceSupportMasterName = destBuf.getUsedSize() - origPos_szDefenceSupportMasterName;
            iRet = destBuf.writeUInt32((UInt32)iLen_szDefenceSupportMasterName, pos_szDefenceSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Written between the defence master name and the attack family name, the same place
            // unpack and load read it from.
            iRet = destBuf.writeInt32((Int32)this.iDefenceSupportProps);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // The attack side repeats the defence layout: family name, two GIDs, support family
            // name, master name, then props.
            int pos_szAttackFamilyName = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            int origPos_szAttackFamilyName = destBuf.getUsedSize();
            int iStrLen_szAttackFamilyName = (int)TdrTypeUtil.cstrlen(this.szAttackFamilyName);
            if (iStrLen_szAttackFamilyName >= 48) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szAttackFamilyName, iStrLen_szAttackFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
                    iRet = destBuf.writeUInt8((byte)0);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
    
            int iLen_szAttackFamilyName = destBuf.getUsedSize() - origPos_szAttackFamilyName;
            iRet = destBuf.writeUInt32((UInt32)iLen_szAttackFamilyName, pos_szAttackFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Attack GIDs, 8 bytes each, in the same position relative to the attack names as the
            // defence GIDs.
            iRet = destBuf.writeUInt64(this.ullAttackFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = destBuf.writeUInt64(this.ullAttackSupportFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Same length-prefix handling, with its own 48-byte limit.
            int pos_szAttackSupportFamilyName = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            int origPos_szAttackSupportFamilyName = destBuf.getUsedSize();
            int iStrLen_szAttackSupportFamilyName = (int)TdrTypeUtil.cstrlen(this.szAttackSupportFamilyName);
            if (iStrLen_szAttackSupportFamilyName >= 48) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szAttackSupportFamilyName, iStrLen_szAttackSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
                    iRet = destBuf.writeUInt8((byte)0);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
    
            int iLen_szAttackSupportFamilyName = destBuf.getUsedSize() - origPos_szAttackSupportFamilyName;
            iRet = destBuf.writeUInt32((UInt32)iLen_szAttackSupportFamilyName, pos_szAttackSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Last of the six length-prefixed names.
            int pos_szAttackSupportMasterName = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            int origPos_szAttackSupportMasterName = destBuf.getUsedSize();
            int iStrLen_szAttackSupportMasterName = (int)TdrTypeUtil.cstrlen(this.szAttackSupportMasterName);
            if (iStrLen_szAttackSupportMasterName >= 48) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szAttackSupportMasterName, iStrLen_szAttackSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
                    iRet = destBuf.writeUInt8((byte)0);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
    
            int iLen_szAttackSupportMasterName = destBuf.getUsedSize() - origPos_szAttackSupportMasterName;
            iRet = destBuf.writeUInt32((UInt32)iLen_szAttackSupportMasterName, pos_szAttackSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = destBuf.writeInt32((Int32)this.iAttackSupportProps);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // ullBetID, bIs2v2 and iWarStartTime close the record in this order in all three
            // formats.
            iRet = destBuf.writeUInt64(this.ullBetID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8(this.bIs2v2);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = destBuf.writeInt32((Int32)this.iWarStartTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Reaching this point means every write succeeded, so iRet holds TDR_NO_ERROR.
            return iRet;
        }
    
        /// <summary>
        /// Unpacks from a caller array after the same argument checks as pack. Unlike pack,
        /// usedSize is assigned even when unpacking fails, giving the read buffer's used size at
        /// the point where it stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The read buffer is bounded by size, so the length checks below compare against bytes
            // left within size.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
    
        /// <summary>
        /// Reads the fields in the order pack writes them, directly into this object's fields. On
        /// failure, the fields before the failing one already hold new values and the rest keep
        /// their old ones. Each name is a 4-byte length followed by that many bytes, and it must
        /// pass the checks shown here for szDefenceFamilyName.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Same version clamp as pack.
            if(0 == cutVer || CSForecastCityWar.CURRVERSION < cutVer) {
                cutVer = CSForecastCityWar.CURRVERSION;
            }
    
            if(CSForecastCityWar.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // Fixed-width fields need no checks beyond the buffer's own read result.
            iRet = srcBuf.readInt32(ref this.iCountryID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Count of string bytes including the closing zero, as filled in by pack.
            UInt32 iLen_szDefenceFamilyName = 0;
            iRet = srcBuf.readUInt32(ref iLen_szDefenceFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // The claimed length must fit in what is left of the input, or the string read would
            // run past size.
            if ((int)iLen_szDefenceFamilyName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is replaced only when it is too short. An existing longer array is reused,
            // so after reading a short name the array can stay 48 bytes long.
            if ((int)iLen_szDefenceFamilyName > this.szDefenceFamilyName.GetLength(0))
            {
                // A length up to 48 gets an array of exactly that length. Anything larger fails
                // before any string bytes are read, which matches pack's limit of 47 bytes plus
                // the zero.
                if ((int)iLen_szDefenceFamilyName <= LENGTH_szDefenceFamilyName)
                {
                    this.szDefenceFamilyName = new byte[(int)iLen_szDefenceFamilyName];
                }
                else{
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A zero length is refused, because a valid name always carries at least its zero byte
            // and the index iLen - 1 below needs a length of at least 1.
            if (1 > iLen_szDefenceFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads the prefixed number of bytes into the name array.
            iRet = srcBuf.readCString(ref this.szDefenceFamilyName, (int)iLen_szDefenceFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // The last counted byte must be the closing zero that pack appends.
            if (this.szDefenceFamilyName[iLen_szDefenceFamilyName-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Refuses a zero inside the name. For "Ab" sent as 3 bytes, cstrlen is 2 and 2 + 1 =
            // 3, which matches; the bytes "A", 0, 0 would give 1 + 1 = 2, which does not match 3.
            int iCStrLen_szDefenceFamilyName = (int)TdrTypeUtil.cstrlen(this.szDefenceFamilyName) + 1;
            if (iLen_szDefenceFamilyName != iCStrLen_szDefenceFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            // The two defence GIDs follow the first name exactly as pack wrote them.
            iRet = srcBuf.readUInt64(ref this.ullDefenceFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readUInt64(ref this.ullDefenceSupportFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Same length, capacity, terminator and inner-zero checks as above, repeated for each
            // of the remaining five names.
            UInt32 iLen_szDefenceSupportFamilyName = 0;
            iRet = srcBuf.readUInt32(ref iLen_szDefenceSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if ((int)iLen_szDefenceSupportFamilyName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iLen_szDefenceSupportFamilyName > this.szDefenceSupportFamilyName.GetLength(0))
            {
                if ((int)iLen_szDefenceSupportFamilyName <= LENGTH_szDefenceSupportFamilyName)
                {
                    this.szDefenceSupportFamilyName = new byte[(int)iLen_szDefenceSupportFamilyName];
                }
                else{
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > iLen_szDefenceSupportFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szDefenceSupportFamilyName, (int)iLen_szDefenceSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if (this.szDefenceSupportFamilyName[iLen_szDefenceSupportFamilyName-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCStrLen_szDefenceSupportFamilyName = (int)TdrTypeUtil.cstrlen(this.szDefenceSupportFamilyName) + 1;
            if (iLen_szDefenceSupportFamilyName != iCStrLen_szDefenceSupportFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            // The master name gets its own prefix read; nothing is shared with the previous name.
            UInt32 iLen_szDefenceSupportMasterName = 0;
            iRet = srcBuf.readUInt32(ref iLen_szDefenceSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if ((int)iLen_szDefenceSupportMasterName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iLen_szDefenceSupportMasterName > this.szDefenceSupportMasterName.GetLength(0))
            {
                if ((int)iLen_szDefenceSupportMasterName <= LENGTH_szDefenceSupportMasterName)
                {
                    this.szDefenceSupportMasterName = new byte[(int)iLen_szDefenceSupportMasterName];
                }
                else{
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > iLen_szDefenceSupportMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szDefenceSupportMasterName, (int)iLen_szDefenceSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if (this.szDefenceSupportMasterName[iLen_szDefenceSupportMasterName-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCStrLen_szDefenceSupportMasterName = (int)TdrTypeUtil.cstrlen(this.szDefenceSupportMasterName) + 1;
            if (iLen_szDefenceSupportMasterName != iCStrLen_szDefenceSupportMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            // Defence props sit between the defence master name and the attack family name.
            iRet = srcBuf.readInt32(ref this.iDefenceSupportProps);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Attack side: the same name checks with the attack field limits.
            UInt32 iLen_szAttackFamilyName = 0;
            iRet = srcBuf.readUInt32(ref iLen_szAttackFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if ((int)iLen_szAttackFamilyName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iLen_szAttackFamilyName > this.szAttackFamilyName.GetLength(0))
            {
                if ((int)iLen_szAttackFamilyName <= LENGTH_szAttackFamilyName)
                {
                    this.szAttackFamilyName = new byte[(int)iLen_szAttackFamilyName];
                }
                else{
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > iLen_szAttackFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szAttackFamilyName, (int)iLen_szAttackFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if (this.szAttackFamilyName[iLen_szAttackFamilyName-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCStrLen_szAttackFamilyName = (int)TdrTypeUtil.cstrlen(this.szAttackFamilyName) + 1;
            if (iLen_szAttackFamilyName != iCStrLen_szAttackFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            // Attack GIDs are read in the same place pack writes them.
            iRet = srcBuf.readUInt64(ref this.ullAttackFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readUInt64(ref this.ullAttackSupportFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Support family name of the attack side, with the same checks.
            UInt32 iLen_szAttackSupportFamilyName = 0;
            iRet = srcBuf.readUInt32(ref iLen_szAttackSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if ((int)iLen_szAttackSupportFamilyName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iLen_szAttackSupportFamilyName > this.szAttackSupportFamilyName.GetLength(0))
            {
                if ((int)iLen_szAttackSupportFamilyName <= LENGTH_szAttackSupportFamilyName)
                {
                    this.szAttackSupportFamilyName = new byte[(int)iLen_szAttackSupportFamilyName];
                }
                else{
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > iLen_szAttackSupportFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szAttackSupportFamilyName, (int)iLen_szAttackSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if (this.szAttackSupportFamilyName[iLen_szAttackSupportFamilyName-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCStrLen_szAttackSupportFamilyName = (int)TdrTypeUtil.cstrlen(this.szAttackSupportFamilyName) + 1;
            if (iLen_szAttackSupportFamilyName != iCStrLen_szAttackSupportFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            // Last length-prefixed name; after it only fixed-width fields remain.
            UInt32 iLen_szAttackSupportMasterName = 0;
            iRet = srcBuf.readUInt32(ref iLen_szAttackSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if ((int)iLen_szAttackSupportMasterName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iLen_szAttackSupportMasterName > this.szAttackSupportMasterName.GetLength(0))
            {
                if ((int)iLen_szAttackSupportMasterName <= LENGTH_szAttackSupportMasterName)
                {
                    this.szAttackSupportMasterName = new byte[(int)iLen_szAttackSupportMasterName];
                }
                else{
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > iLen_szAttackSupportMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szAttackSupportMasterName, (int)iLen_szAttackSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if (this.szAttackSupportMasterName[iLen_szAttackSupportMasterName-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCStrLen_szAttackSupportMasterName = (int)TdrTypeUtil.cstrlen(this.szAttackSupportMasterName) + 1;
            if (iLen_szAttackSupportMasterName != iCStrLen_szAttackSupportMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            // Remaining fields are fixed width: 4, 8, 1 and 4 bytes.
            iRet = srcBuf.readInt32(ref this.iAttackSupportProps);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readUInt64(ref this.ullBetID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readUInt8(ref this.bIs2v2);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref this.iWarStartTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            return iRet;
        }
        /// <summary>
        /// Loads the fixed-slot, host-order layout from a caller array. The argument checks and the
        /// way usedSize is reported match the unpack overload.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The read buffer is built the same way as for unpack; the buffer overload then
            // changes how it reads byte order.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the same fields in the same order as unpack, but each name is a fixed 48-byte slot
        /// with no length prefix, and none of unpack's terminator or length checks are made. If
        /// each read consumes the count it is given, the layout takes 61 bytes of numbers plus 6 ×
        /// 48 bytes of names, 349 bytes in all.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // 二进制载入按照主机序解释
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Same version clamp as pack and unpack.
            if(0 == cutVer || CSForecastCityWar.CURRVERSION < cutVer) {
                cutVer = CSForecastCityWar.CURRVERSION;
            }
    
            if(CSForecastCityWar.BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // Numbers are read at the same widths as in pack: 4 bytes for int, 8 for UInt64, 1 for
            // the flag.
            iRet = srcBuf.readInt32(ref this.iCountryID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // The slot width is fixed at 48 bytes, whatever the length of the name it holds.
            int iLen_szDefenceFamilyName = 48;
            // A public field may have been set to a shorter array; it is replaced with a
            // full-capacity one so the 48-byte read fits. A longer array is kept.
            if (this.szDefenceFamilyName.GetLength(0) < iLen_szDefenceFamilyName)
            {
                this.szDefenceFamilyName = new byte[(int)LENGTH_szDefenceFamilyName];
            }
            // Unlike unpack, whatever the slot holds is accepted as it is.
            iRet = srcBuf.readCString(ref this.szDefenceFamilyName, iLen_szDefenceFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readUInt64(ref this.ullDefenceFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readUInt64(ref this.ullDefenceSupportFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Each remaining name uses the same 48-byte slot handling.
            int iLen_szDefenceSupportFamilyName = 48;
            if (this.szDefenceSupportFamilyName.GetLength(0) < iLen_szDefenceSupportFamilyName)
            {
                this.szDefenceSupportFamilyName = new byte[(int)LENGTH_szDefenceSupportFamilyName];
            }
            iRet = srcBuf.readCString(ref this.szDefenceSupportFamilyName, iLen_szDefenceSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            int iLen_szDefenceSupportMasterName = 48;
            if (this.szDefenceSupportMasterName.GetLength(0) < iLen_szDefenceSupportMasterName)
            {
                this.szDefenceSupportMasterName = new byte[(int)LENGTH_szDefenceSupportMasterName];
            }
            iRet = srcBuf.readCString(ref this.szDefenceSupportMasterName, iLen_szDefenceSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref this.iDefenceSupportProps);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // The attack side begins at the same offset relative to the defence side as in the
            // other layouts, with 48-byte slots in place of prefixed names.
            int iLen_szAttackFamilyName = 48;
            if (this.szAttackFamilyName.GetLength(0) < iLen_szAttackFamilyName)
            {
                this.szAttackFamilyName = new byte[(int)LENGTH_szAttackFamilyName];
            }
            iRet = srcBuf.readCString(ref this.szAttackFamilyName, iLen_szAttackFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readUInt64(ref this.ullAttackFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readUInt64(ref this.ullAttackSupportFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Attack support family name, a fixed slot.
            int iLen_szAttackSupportFamilyName = 48;
            if (this.szAttackSupportFamilyName.GetLength(0) < iLen_szAttackSupportFamilyName)
            {
                this.szAttackSupportFamilyName = new byte[(int)LENGTH_szAttackSupportFamilyName];
            }
            iRet = srcBuf.readCString(ref this.szAttackSupportFamilyName, iLen_szAttackSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // Attack master name, the last fixed slot.
            int iLen_szAttackSupportMasterName = 48;
            if (this.szAttackSupportMasterName.GetLength(0) < iLen_szAttackSupportMasterName)
            {
                this.szAttackSupportMasterName = new byte[(int)LENGTH_szAttackSupportMasterName];
            }
            iRet = srcBuf.readCString(ref this.szAttackSupportMasterName, iLen_szAttackSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // After the last slot come props, bet ID, flag and start time, as in pack.
            iRet = srcBuf.readInt32(ref this.iAttackSupportProps);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readUInt64(ref this.ullBetID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readUInt8(ref this.bIs2v2);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref this.iWarStartTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            return iRet;
        }
    
    
    
    
        /// <summary>
        /// Renders this object into a new TdrVisualBuf and returns its text through buffer. The
        /// text is assigned whatever the result, so on failure it holds what was printed before the
        /// failing field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
    
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
    
            // Called after the buffer overload returns, so the visual buffer is fully built or
            // stopped at its first error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints one labelled entry per field in wire order through TdrBufUtil, using the given
        /// indent and separator. Numbers use the {0:d} format; names go through printString, which
        /// receives the whole array.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            // Each label is the field name in brackets, so output lines can be matched to fields
            // directly.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountryID]", "{0:d}", new object[] { this.iCountryID });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCityID]", "{0:d}", new object[] { this.iCityID });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // The full array is passed, not a measured length; how many bytes appear depends on
            // printString.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDefenceFamilyName]",  this.szDefenceFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullDefenceFamilyGID]", "{0:d}", new object[] { this.ullDefenceFamilyGID });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullDefenceSupportFamilyGID]", "{0:d}", new object[] { this.ullDefenceSupportFamilyGID });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDefenceSupportFamilyName]",  this.szDefenceSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDefenceSupportMasterName]",  this.szDefenceSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDefenceSupportProps]", "{0:d}", new object[] { this.iDefenceSupportProps });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAttackFamilyName]",  this.szAttackFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAttackFamilyGID]", "{0:d}", new object[] { this.ullAttackFamilyGID });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAttackSupportFamilyGID]", "{0:d}", new object[] { this.ullAttackSupportFamilyGID });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAttackSupportFamilyName]",  this.szAttackSupportFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAttackSupportMasterName]",  this.szAttackSupportMasterName);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackSupportProps]", "{0:d}", new object[] { this.iAttackSupportProps });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBetID]", "{0:d}", new object[] { this.ullBetID });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            // The byte flag is boxed and printed as a decimal number, like the other integers.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIs2v2]", "{0:d}", new object[] { this.bIs2v2 });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWarStartTime]", "{0:d}", new object[] { this.iWarStartTime });
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
    
            return iRet;
        }
    
    
        /// <summary>
        /// Checks the array and wraps it like the other byte-array overloads, then passes it to the
        /// buffer overload, whose result it returns unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // An empty array, or a size larger than the array, is refused before the read buffer
            // is built.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and leaves sizeInfo
        /// unchanged, so both overloads report this code whenever the array check passes.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return (TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
        }
    }
    }
