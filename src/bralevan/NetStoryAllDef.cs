/*
 * Decodes fixed-layout records from a byte buffer into public fields, one class per record kind;
 * TaoFaInfo also embeds three TaoFaRecommendPos records. Each class has two load overloads. The
 * byte-array overload checks its arguments, wraps the array in a TdrReadBuf, delegates to the
 * TdrReadBuf overload and reports how much was consumed. The TdrReadBuf overload settles the
 * version, then reads the fields one after another in a fixed sequence, stopping at the first read
 * that does not return TDR_NO_ERROR. Nested records share the parent's TdrReadBuf, so their bytes
 * are taken from where the parent stopped.
 */
namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Holds one record of 23 values read in declaration order: six 32-bit integers, two 64-bit
    /// integers, thirteen more 32-bit integers, then two single bytes. The reads in load must stay
    /// in the same order as the bytes in the buffer, because nothing in the data names a field.
    /// </summary>
    public class C_StoryConf : tsf4g_tdr_csharp.tsf4g_csharp_interface 
    {
        /// <summary>
        /// Both version constants are 1, so the version handling in load admits only version 1 and
        /// every field is read whatever cutVer is passed in.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
		public int iStoryID;
		public int iStoryName;
		public int iTriggerType;
		public int iTriggerPara;
		public int iTriggerCountry;
		public int iUseBuff;
		/// <summary>
		/// iPosX and iPosZ are 64-bit and read with readInt64, unlike the 32-bit iPosX and iPosZ in
		/// TaoFaRecommendPos; changing either type changes how many bytes the record takes from the
		/// buffer.
		/// </summary>
		public long iPosX;
		public long iPosZ;
		public int iPrefabPath;
		public int iPrefabPath1;
		public int iPrefabPath2;
		public int iVideoPath;
		public int iStoryText;
		public int iStoryTextTime;
		public int iStoryType;
		public int iCameraAniPrefabPath;
		public int iQTEPrefabPath1;
		public int iQTEPrefabPath2;
		public int iQTEEffectPrefabPath;
		public int iQTELowEffectPrefabPath;
		public int iChangeCloth;
		/// <summary>
		/// The two flags are single unsigned bytes read with readUInt8 and are the last values in
		/// the record.
		/// </summary>
		public byte bAutoTask;
		public byte bAutoFindPath;
        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, so it does not clear values left by an
        /// earlier load.
        /// </summary>
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Entry point for a raw array: size is the number of valid bytes in buffer and usedSize
        /// receives the count the reader consumed. cutVer goes unchanged to the TdrReadBuf
        /// overload.
        /// </summary>
        public  tsf4g_tdr_csharp.TdrError.ErrorType load (
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array, returning
            // before usedSize is written, so usedSize keeps the caller's value on these errors.
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
 
            // The reader is limited to the first size bytes; the call that follows does the
            // decoding.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // usedSize is written whether or not the decode succeeded, so on an error it reports
            // how far reading got rather than a full record.
            usedSize =  srcBuf.getUsedSize();
 
            return iRet;
        }
        /// <summary>
        /// Decodes from a reader that may already be partway through a larger buffer, which lets a
        /// parent record such as TaoFaInfo pass the same reader down to its children.
        /// </summary>
        public  tsf4g_tdr_csharp.TdrError.ErrorType load ( 
            ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            uint cutVer)
        {
            // Called on the shared reader at the start of every load, including each nested load.
            srcBuf.disableEndian();
 
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 
            // A cutVer of 0 or one above CURRVERSION is pulled back to CURRVERSION. For example, 0
            // becomes 1 and 7 becomes 1, while 1 stays 1.
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }
 
            // The clamped cutVer is compared with BASEVERSION; with both constants at 1, every
            // input ends at 1 and passes.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            // Each read follows the same pattern: it stores into the field by ref and returns on
            // the first error. Fields read before a failure keep their new values, and fields
            // after it keep whatever they held before.
            iRet = srcBuf.readInt32( ref iStoryID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iStoryName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iTriggerType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iTriggerPara);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iTriggerCountry);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iUseBuff);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            // These two reads go through readInt64 to match the long fields.
            iRet = srcBuf.readInt64( ref iPosX);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt64( ref iPosZ);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iPrefabPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iPrefabPath1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iPrefabPath2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iVideoPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iStoryText);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iStoryTextTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iStoryType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iCameraAniPrefabPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iQTEPrefabPath1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iQTEPrefabPath2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iQTEEffectPrefabPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iQTELowEffectPrefabPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iChangeCloth);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            // bAutoTask and bAutoFindPath are read with readUInt8, one byte each.
            iRet = srcBuf.readUInt8( ref bAutoTask);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readUInt8( ref bAutoFindPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            // Reaching here means all 23 reads returned TDR_NO_ERROR, so iRet is TDR_NO_ERROR.
            return iRet;
        }
    }
    /// <summary>
    /// Holds a five-field record, all 32-bit signed integers read in declaration order from
    /// iDialogID to iDialogTime. Its argument checks and version handling are the same as in
    /// C_StoryConf.
    /// </summary>
    public class C_StoryDialogConf : tsf4g_tdr_csharp.tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
		public int iDialogID;
		public int iName;
		public int iDialogStr;
		public int iPortraitPath;
		public int iDialogTime;
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Same wrapper as C_StoryConf's: null, empty or undersized arrays are rejected before
        /// usedSize is touched, and usedSize is set after every decode that gets started.
        /// </summary>
        public  tsf4g_tdr_csharp.TdrError.ErrorType load (
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize =  srcBuf.getUsedSize();
 
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load ( 
            ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
 
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 
            // The version is clamped the same way, so cutVer 0 and any value above 1 both decode
            // as version 1.
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }
 
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            // The five reads run in a fixed order, and a failure at any one stops the decode
            // there.
            iRet = srcBuf.readInt32( ref iDialogID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iDialogStr);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iPortraitPath);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iDialogTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            // All five reads returned TDR_NO_ERROR at this point.
            return iRet;
        }
    }
    /// <summary>
    /// Holds a two-field record: an unsigned 32-bit uNpcNo followed by a signed 32-bit sNpcDesc.
    /// </summary>
    public class C_NearSightNpcConf : tsf4g_tdr_csharp.tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
		public uint uNpcNo;
		public int sNpcDesc;
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load (
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize =  srcBuf.getUsedSize();
 
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load ( 
            ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
 
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }
 
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            // uNpcNo uses readUInt32 to match its uint type, and sNpcDesc is read next with
            // readInt32.
            iRet = srcBuf.readUInt32( ref uNpcNo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref sNpcDesc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            return iRet;
        }
    }
    /// <summary>
    /// Holds a six-field record that has no load of its own to call directly in this code;
    /// TaoFaInfo holds three of these and decodes them in sequence from its own reader. Every field
    /// is 32-bit, and uiMonsterNo is the only unsigned one.
    /// </summary>
    public class TaoFaRecommendPos : tsf4g_tdr_csharp.tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
		public int szShowText;
		public uint uiMonsterNo;
		public int iMonsterLevel;
		public int iMapID;
		/// <summary>
		/// Here iPosX and iPosZ are 32-bit ints, so they take readInt32 rather than the readInt64
		/// used by C_StoryConf.
		/// </summary>
		public int iPosX;
		public int iPosZ;
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load (
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize =  srcBuf.getUsedSize();
 
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load ( 
            ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            uint cutVer)
        {
            // When TaoFaInfo drives this load, the call runs again on the parent's reader before
            // each of the three entries.
            srcBuf.disableEndian();
 
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }
 
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            // szShowText is an int and is read with readInt32 like the other signed fields;
            // uiMonsterNo follows with readUInt32.
            iRet = srcBuf.readInt32( ref szShowText);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readUInt32( ref uiMonsterNo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iMonsterLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iMapID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iPosX);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iPosZ);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            return iRet;
        }
    }
    /// <summary>
    /// Holds a record of 23 scalar values followed by exactly three embedded TaoFaRecommendPos
    /// records. bTaoFaID, bFinishCostMoneyType and bToPurpleCostMoneyType are single bytes and the
    /// rest are 32-bit signed integers, all read in declaration order before the three entries.
    /// </summary>
    public class TaoFaInfo : tsf4g_tdr_csharp.tsf4g_csharp_interface 
    {
        /// <summary>
        /// Allocates the three entries up front because load calls load on each element and does
        /// not create any itself. If a caller replaces the array with a shorter one or leaves a
        /// null element, load throws instead of returning an error code.
        /// </summary>
        public TaoFaInfo() 
        {
    		astTaoFaRecommendPos = new TaoFaRecommendPos[3];
    		for( int i=0; i<3;i++ )
    		{
    			astTaoFaRecommendPos[i] = new TaoFaRecommendPos();
    		}
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// bTaoFaID comes first in the record and is read with readUInt8.
		/// </summary>
		public byte bTaoFaID;
		public int iMonsLevel;
		public byte bFinishCostMoneyType;
		public int iFinishCostWhite;
		public int iFinishCostBlue;
		public int iFinishCostYellow;
		public int iFinishCostGreen;
		public int iFinishCostPurple;
		public byte bToPurpleCostMoneyType;
		public int iWhiteCost;
		public int iBlueCost;
		public int iYellowCost;
		public int iGreenCost;
		public int iPurpleExp;
		public int iWhiteMonsNum;
		public int iWhiteExp;
		public int iBlueMonsNum;
		public int iBlueExp;
		public int iYellowMonsNum;
		public int iYellowExp;
		public int iGreenMonsNum;
		public int iGreenExp;
		public int iPurpleMonsNum;
		/// <summary>
		/// Must keep at least three non-null elements; load reads into indices 0, 1 and 2 whatever
		/// the array's length.
		/// </summary>
		public TaoFaRecommendPos[] astTaoFaRecommendPos;
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load (
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
 
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize =  srcBuf.getUsedSize();
 
            return iRet;
        }
        public  tsf4g_tdr_csharp.TdrError.ErrorType load ( 
            ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            uint cutVer)
        {
            // The version logic is the same as in the other records; the resulting cutVer is also
            // what gets passed to each embedded entry.
            srcBuf.disableEndian();
 
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
 
            if ( (0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }
 
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
 
            // The three byte-sized fields are spread among the int fields in this order: bTaoFaID
            // first, bFinishCostMoneyType third, bToPurpleCostMoneyType ninth. Their read calls
            // must stay in these positions.
            iRet = srcBuf.readUInt8( ref bTaoFaID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iMonsLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            // A one-byte read between two 32-bit reads; moving it would shift every later field.
            iRet = srcBuf.readUInt8( ref bFinishCostMoneyType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iFinishCostWhite);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iFinishCostBlue);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iFinishCostYellow);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iFinishCostGreen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iFinishCostPurple);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readUInt8( ref bToPurpleCostMoneyType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iWhiteCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iBlueCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iYellowCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iGreenCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iPurpleExp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iWhiteMonsNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iWhiteExp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iBlueMonsNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iBlueExp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iYellowMonsNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iYellowExp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iGreenMonsNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            iRet = srcBuf.readInt32( ref iGreenExp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            // iPurpleMonsNum is the last scalar value, so the embedded entries start right after
            // it in the buffer.
            iRet = srcBuf.readInt32( ref iPurpleMonsNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
            // The count of 3 is hard-coded rather than taken from the array's Length. For example,
            // a buffer holding only two full entries stops at index 2 with that entry's read
            // error, and entries 0 and 1 keep their newly decoded values.
            for (int i = 0; i < 3; ++i)
            {
                // Passing srcBuf by ref keeps one reading position across all three entries, so
                // each one starts where the previous one ended. The clamped cutVer is forwarded,
                // so each entry accepts it.
                iRet = astTaoFaRecommendPos[i].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
 
            // Success here means all 23 scalar reads and all three entry loads returned
            // TDR_NO_ERROR.
            return iRet;
        }
    }
}
