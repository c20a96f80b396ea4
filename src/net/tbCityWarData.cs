/*
 * Serializes one record of scalar fields plus two bounded arrays of nested records, CityWarFamily
 * and CityWarApplyInfo, to and from TDR buffers, and prints it as text. pack and unpack write and
 * read the fields in one fixed order, and the counts bFamilyCnt and bApplyFamilyCnt choose how
 * many array entries follow them. load reads the same scalars but always reads all 4 family slots
 * and all 10 apply slots, whatever the counts say. Each byte[] overload checks the raw array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload, which stops at
 * the first error code. Nested entries are delegated to their own pack, unpack, load and visualize
 * methods with the same version and buffer.
 */
namespace net
{
    /// <summary>
    ///tbCityWarData
    ///
    ///</summary>
    public class tbCityWarData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Preallocates every slot of both arrays, 4 families and 10 apply entries, so that pack,
        /// load and visualize find non-null elements at each index they touch. unpack also relies
        /// on this, because it only replaces an array that is shorter than the incoming count.
        /// </summary>
        public  tbCityWarData()
        {
        	// The length 4 matches the upper bound that pack and unpack enforce on bFamilyCnt and
        	// the fixed slot count that load reads.
        	stCityWarFamily = new CityWarFamily[4];
			
			for (int i = 0; i < 4; i++)
			{
				stCityWarFamily[i] = new CityWarFamily();
			}
			// The length 10 matches the limit checked on bApplyFamilyCnt and the fixed number of
			// apply entries that load reads.
			astApplyFamilyInfo = new CityWarApplyInfo[10];
			
			for (int i = 0; i < 10; i++)
			{
				astApplyFamilyInfo[i] = new CityWarApplyInfo();
			}
        }
        /// <summary>
        ///iLastBattleTime(null)
        ///</summary>
        public int iLastBattleTime;

        /// <summary>
        ///iLastApplyTime(null)
        ///</summary>
        public int iLastApplyTime;

        /// <summary>
        ///bCountryID(null)
        ///</summary>
        public byte bCountryID;

        /// <summary>
        ///bState(null)
        ///</summary>
        public sbyte bState;

        /// <summary>
        ///iMapID(null)
        ///</summary>
        public uint iMapID;

        /// <summary>
        ///iBidStartTime(null)
        ///</summary>
        public int iBidStartTime;

        /// <summary>
        ///iBidStopTime(null)
        ///</summary>
        public int iBidStopTime;

        /// <summary>
        ///iStartTime(null)
        ///</summary>
        public uint iStartTime;

        /// <summary>
        ///bFamilyCnt(null)
        ///</summary>
        public byte bFamilyCnt;

        /// <summary>
        ///uZoneID(null)
        ///</summary>
        public uint uZoneID;

        /// <summary>
        ///ullPWorldID(null)
        ///</summary>
        public ulong ullPWorldID;

        /// <summary>
        ///ullBetID(null)
        ///</summary>
        public ulong ullBetID;

        /// <summary>
        ///stCityWarFamily(null)
        ///</summary>
        public CityWarFamily[] stCityWarFamily;

        /// <summary>
        ///bApplyFamilyCnt(null)
        ///</summary>
        public byte bApplyFamilyCnt;

        /// <summary>
        ///astApplyFamilyInfo(null)
        ///</summary>
        public CityWarApplyInfo[] astApplyFamilyInfo;

        /// <summary>
        ///ullAttackFamilyGID(null)
        ///</summary>
        public ulong ullAttackFamilyGID;

        /// <summary>
        ///ullDefenceFamilyGID(null)
        ///</summary>
        public ulong ullDefenceFamilyGID;

        /// <summary>
        ///uAttackSocre(null)
        ///</summary>
        public uint uAttackSocre;

        /// <summary>
        ///uDefenceScore(null)
        ///</summary>
        public uint uDefenceScore;


        /// <summary>
        /// This is the lowest version the pack, unpack and load methods accept after they clamp the
        /// requested version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// A requested version of 0, or any version above this one, is replaced by this value
        /// before anything is read or written.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

    	/// <summary>
		///构造函数
		/// </summary>
    	public TdrError.ErrorType construct()
    	{
	    	// This performs no initialization and changes no field, so it reports success
	    	// unconditionally. Callers that need fresh arrays must rely on the constructor
	    	// instead.
	    	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	    	return ret;
		}


        /// <summary>
        ///pack函数
        /// </summary>
        /// <param name="buffer">需要打包的目标缓冲</param>
        /// <param name="size">需要打包的长度</param>
        /// <param name="usedSize">该次打包使用的缓冲长度</param>
        /// <param name="cutVer">需要打包的版本</param>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    		// A null or empty array is rejected, and so is a size larger than the array. For
    		// example, size 100 on a 64-byte array returns the invalid-parameter error before any
    		// buffer object is created.
    		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// The writer is limited to the first size bytes, so the field writes below fail with
			// an error code rather than run past that limit.
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			// The buffer overload does the actual encoding. This wrapper only adapts the raw array
			// to it and copies the results back.
			TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
			// buffer and usedSize are updated only on success. On any error the caller's array
			// reference and usedSize keep whatever they held before the call.
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
			    buffer = srcBuf.getBeginPtr();
			    usedSize = srcBuf.getUsedSize();
			}
			return ret;
    	}
        /// <summary>
        ///pack函数
        /// </summary>
        /// <param name="destBuf">需要打包的目标缓冲</param>
        /// <param name="cutVer">需要打包的版本</param>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Version clamping example: cutVer 0 becomes 1, cutVer 7 becomes 1, and cutVer 1 stays
            // 1. With both constants equal to 1, the check after it passes for every input.
            if (0 == cutVer || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Scalars are written in declaration order. unpack and load read them back in exactly
            // this sequence, so reordering or inserting a write here must be mirrored in both
            // readers.
            ret = destBuf.writeInt32(this.iLastBattleTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeInt32(this.iLastApplyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt8(this.bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeInt8(this.bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt32(this.iMapID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeInt32(this.iBidStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeInt32(this.iBidStopTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt32(this.iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // The family count sits in the middle of the scalars. uZoneID, ullPWorldID and
            // ullBetID are written between it and the family entries it governs.
            ret = destBuf.writeUInt8(this.bFamilyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt32(this.uZoneID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt64(this.ullPWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt64(this.ullBetID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // This check runs only after the count byte and everything before it are already in
            // destBuf. For example, a bFamilyCnt of 5 returns this error with 47 bytes' worth of
            // preceding field writes already made by the calls above.
            if (4 < this.bFamilyCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            // This guards the loop below against indexing past the array. A count of 3 with a
            // 2-element array returns the conflict error instead of throwing.
            if (this.stCityWarFamily.Length < this.bFamilyCnt)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

            // Only the first bFamilyCnt entries are encoded. A count of 0 writes no family data at
            // all, and the next field follows the ullBetID value directly.
            for(int i = 0; i < this.bFamilyCnt; i++)
            {
                 // Each family entry is packed with the same clamped version and shared writer, so
                 // its bytes follow the previous entry's bytes with no separator or length prefix.
                 ret = stCityWarFamily[i].pack(ref destBuf, cutVer);
                 if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            // The apply count is written immediately before its entries. As with the family count,
            // the byte is already in the buffer when the range check below fails.
            ret = destBuf.writeUInt8(this.bApplyFamilyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // The limit of 10 matches the constructor's array size and the fixed slot count used
            // by load.
            if (10 < this.bApplyFamilyCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            if (this.astApplyFamilyInfo.Length < this.bApplyFamilyCnt)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

            // For example, a count of 2 encodes only astApplyFamilyInfo[0] and [1]. Slots 2 to 9
            // are left out of the output even if they hold data.
            for(int i = 0; i < this.bApplyFamilyCnt; i++)
            {
                 ret = astApplyFamilyInfo[i].pack(ref destBuf, cutVer);
                 if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            // The four trailing fields follow the variable-length apply section, so their byte
            // offset depends on both counts and on the encoded sizes of the nested entries.
            ret = destBuf.writeUInt64(this.ullAttackFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt64(this.ullDefenceFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt32(this.uAttackSocre);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt32(this.uDefenceScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            return ret;
        }

        /// <summary>
        ///unpack函数
        /// </summary>
        /// <param name="buffer">需要解包的缓冲</param>
        /// <param name="size">需要解包的长度</param>
        /// <param name="usedSize">该次解包使用的缓冲长度</param>
        /// <param name="cutVer">需要解包的版本</param>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The same validation as pack: a null array, an empty array, or a size above the array
            // length is refused before any reading starts.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is assigned whether or not decoding succeeded. After an error it reports
			// how far the reader got before stopping.
			usedSize = srcBuf.getUsedSize();
			return ret;
        }
        /// <summary>
        ///unpack函数
        /// </summary>
        /// <param name="srcBuf">需要解包的缓冲</param>
        /// <param name="cutVer">需要解包的版本</param>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The clamping and base check mirror pack, so data packed with any requested version
            // is read back as version 1.
            if (0 == cutVer || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iLastBattleTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readInt32(ref this.iLastApplyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt8(ref this.bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readInt8(ref this.bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt32(ref this.iMapID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readInt32(ref this.iBidStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readInt32(ref this.iBidStopTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt32(ref this.iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // The count is stored into the field before it is validated, so a failing range check
            // below leaves an out-of-range bFamilyCnt in this object.
            ret = srcBuf.readUInt8(ref this.bFamilyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt32(ref this.uZoneID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt64(ref this.ullPWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt64(ref this.ullBetID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // Counts 0 to 4 pass. A count byte of 9 returns the surpass-count error, and none of
            // the family entries that follow in the stream are read.
            if (4 < this.bFamilyCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            // The array is replaced only when it is too short. It is then sized to exactly the
            // count with fresh entries, so an array of length 2 and a count of 3 becomes a new
            // 3-element array and the old entries are dropped.
            if (this.stCityWarFamily.Length < this.bFamilyCnt)
            {
            	this.stCityWarFamily = new CityWarFamily[this.bFamilyCnt];
			
				for (int i = 0; i < this.bFamilyCnt; i++)
				{
					this.stCityWarFamily[i] = new CityWarFamily();
				}
            }

            // Only the first bFamilyCnt entries are overwritten. Entries beyond the count keep
            // whatever values they held before this call.
            for(int i = 0; i < this.bFamilyCnt; i++)
            {
                 ret = stCityWarFamily[i].unpack(ref srcBuf, cutVer);
                 if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            ret = srcBuf.readUInt8(ref this.bApplyFamilyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (10 < this.bApplyFamilyCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            // The same grow-only rule applies here: a longer existing array is kept, and its
            // unused tail entries are not cleared.
            if (this.astApplyFamilyInfo.Length < this.bApplyFamilyCnt)
            {
				astApplyFamilyInfo = new CityWarApplyInfo[this.bApplyFamilyCnt];
			
				for (int i = 0; i < this.bApplyFamilyCnt; i++)
				{
					this.astApplyFamilyInfo[i] = new CityWarApplyInfo();
				}
            }

            // Each apply entry reads from the shared reader in sequence. A failure in entry i
            // leaves entries 0 to i-1 already updated.
            for(int i = 0; i < this.bApplyFamilyCnt; i++)
            {
                 ret = astApplyFamilyInfo[i].unpack(ref srcBuf, cutVer);
                 if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            ret = srcBuf.readUInt64(ref this.ullAttackFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt64(ref this.ullDefenceFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt32(ref this.uAttackSocre);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt32(ref this.uDefenceScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            return ret;
        }
 
        /// <summary>
        ///load函数
        /// </summary>
        /// <param name="buffer">需要解包的缓冲</param>
        /// <param name="size">需要解包的长度</param>
        /// <param name="usedSize">该次解包使用的缓冲长度</param>
        /// <param name="cutVer">需要解包的版本</param>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // This has the same validation and usedSize handling as the byte[] unpack overload,
            // but it routes into the fixed-layout load path.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        	TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        	usedSize = srcBuf.getUsedSize();
        	return ret;
        }

        /// <summary>
        ///load函数
        /// </summary>
        /// <param name="srcBuf">需要解包的缓冲</param>
        /// <param name="cutVer">需要解包的版本</param>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the reader before any field is read. Every read below,
            // including the nested load calls that share this reader, happens after that call.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iLastBattleTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readInt32(ref this.iLastApplyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt8(ref this.bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readInt8(ref this.bState);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt32(ref this.iMapID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readInt32(ref this.iBidStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readInt32(ref this.iBidStopTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt32(ref this.iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt8(ref this.bFamilyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt32(ref this.uZoneID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt64(ref this.ullPWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt64(ref this.ullBetID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // load ignores bFamilyCnt when it reads the family data. It ensures there are 4 slots
            // and reads all of them, so the stream is expected to hold exactly 4 family records
            // here.
            if (this.stCityWarFamily.Length < 4)
            {
            	this.stCityWarFamily = new CityWarFamily[4];
			
				for (int i = 0; i < 4; i++)
				{
					this.stCityWarFamily[i] = new CityWarFamily();
				}
            }

            // Example: with bFamilyCnt read as 1, this loop still loads 4 consecutive family
            // records. The later fields are taken from the bytes after the fourth record.
            for(int i = 0; i < 4; i++)
            {
                 ret = stCityWarFamily[i].load(ref srcBuf, cutVer);
                 if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            // The apply count is read and stored but not validated here. It does not limit the
            // loop below.
            ret = srcBuf.readUInt8(ref this.bApplyFamilyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // An array shorter than 10 is replaced by 10 fresh entries. A longer one is kept, and
            // only its first 10 slots are loaded.
            if (this.astApplyFamilyInfo.Length < 10)
            {
				astApplyFamilyInfo = new CityWarApplyInfo[10];
			
				for (int i = 0; i < 10; i++)
				{
					this.astApplyFamilyInfo[i] = new CityWarApplyInfo();
				}
            }

            // Exactly 10 apply records are consumed from the stream before the trailing attack and
            // defence fields are read.
            for(int i = 0; i < 10; i++)
            {
                 ret = astApplyFamilyInfo[i].load(ref srcBuf, cutVer);
                 if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            ret = srcBuf.readUInt64(ref this.ullAttackFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt64(ref this.ullDefenceFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt32(ref this.uAttackSocre);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = srcBuf.readUInt32(ref this.uDefenceScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            return ret;
        }
        /// <summary>
        ///visualize函数
        /// </summary>
        /// <param name="buffer">打印信息的目标缓冲</param>
        /// <param name="indent">打印信息前面的tab符数量</param>
        /// <param name="separator">变量之间的分隔符</param>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is created on every call, so the text does not accumulate
            // across calls.
            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref buf, indent, separator);
            // buffer receives whatever text was produced, even when ret is an error code. In that
            // case the text holds only the fields printed before the failure.
            buffer = buf.getVisualBuf();
            return ret;
        }

        /// <summary>
        ///visualize函数
        /// </summary>
        /// <param name="destBuf">打印信息的目标缓冲</param>
        /// <param name="indent">打印信息前面的tab符数量</param>
        /// <param name="separator">变量之间的分隔符</param>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Signed and unsigned integers use the decimal format. The byte-sized fields further
            // down use the hex format instead.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastBattleTime]", "{0:d}",this.iLastBattleTime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastApplyTime]", "{0:d}",this.iLastApplyTime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The "0x{0:x2}" format renders a byte in two-digit hex, so a bCountryID of 12 prints
            // as 0x0c.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}",this.bCountryID);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]", "0x{0:x2}",this.bState);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}",this.iMapID);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBidStartTime]", "{0:d}",this.iBidStartTime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBidStopTime]", "{0:d}",this.iBidStopTime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}",this.iStartTime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFamilyCnt]", "0x{0:x2}",this.bFamilyCnt);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uZoneID]", "{0:d}",this.uZoneID);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullPWorldID]", "{0:d}",this.ullPWorldID);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBetID]", "{0:d}",this.ullBetID);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // The same upper bound as pack is applied here, so a bFamilyCnt above 4 stops the text
            // right after the count line.
            if (4 < this.bFamilyCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            for (int i = 0; i < this.bFamilyCnt; i++)
            {
                // Null slots are skipped silently. They produce neither the index header nor
                // nested output, so printed indices can have gaps.
                if (null == this.stCityWarFamily[i])
                    continue;

                // The index line is printed before the nested record, and the nested record's
                // fields follow it at the deeper indent chosen below.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCityWarFamily]", i, true);
            	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

                // A negative indent is passed through unchanged rather than incremented.
                // Otherwise, nested entries go one tab deeper, so indent 0 prints the family
                // fields at indent 1.
                if (0 > indent)
                {
                    ret = stCityWarFamily[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = stCityWarFamily[i].visualize(ref destBuf, indent+1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bApplyFamilyCnt]", "0x{0:x2}",this.bApplyFamilyCnt);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // The same bound of 10 applies as in pack and unpack. Exceeding it ends the output
            // after the bApplyFamilyCnt line, before any apply entries or trailing fields.
            if (10 < this.bApplyFamilyCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            for (int i = 0; i < this.bApplyFamilyCnt; i++)
            {
                if (null == this.astApplyFamilyInfo[i])
                    continue;

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astApplyFamilyInfo]", i, true);
            	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;

                // The indent handling matches the family loop, so both arrays nest their entries
                // at the same depth.
                if (0 > indent)
                {
                    ret = astApplyFamilyInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astApplyFamilyInfo[i].visualize(ref destBuf, indent+1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAttackFamilyGID]", "{0:d}",this.ullAttackFamilyGID);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullDefenceFamilyGID]", "{0:d}",this.ullDefenceFamilyGID);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uAttackSocre]", "{0:d}",this.uAttackSocre);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uDefenceScore]", "{0:d}",this.uDefenceScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            return ret;
        }
    	/// <summary>
		///getSizeInfo 函数
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    // The buffer is validated first, so a bad array returns the invalid-parameter error
		    // instead of the size-info error returned by the overload below.
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	    	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	    	TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	    	return ret;
		}
    	/// <summary>
		///getSizeInfo 函数
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
	    	// This record defines no size-info field. This overload returns
	    	// TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally and leaves sizeInfo unchanged.
	    	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	   }
    }
}
