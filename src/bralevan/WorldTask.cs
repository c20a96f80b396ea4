/*
 * Decodes fixed-layout binary task-setting records into plain objects, with one class for each
 * record shape. Every class follows the same path. The constructor pre-builds each array element.
 * The byte-array load checks the buffer, wraps it in a TdrReadBuf and hands it to the reader-based
 * load. That load clamps the requested version, then reads each field in declaration order. Nested
 * array elements decode themselves from the same reader, so the read position carries on from one
 * record into the next. The first read error stops decoding and is returned, and the fields after
 * it are left unchanged.
 */
namespace bralevan
{
using tsf4g_tdr_csharp = net;
using tsf4g_tdr_csharp;


    /// <summary>
    /// Largest record here: a long run of int, uint and byte settings with seven fixed-length
    /// arrays mixed in. One array holds ints (3 slots) and six hold nested records (2, 2, 2, 5, 2
    /// and 2 slots). Each length appears twice, once in the constructor and again as a loop bound
    /// in load.
    /// </summary>
    public class TaskBaseConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Every array is allocated and each slot gets a new element, because load calls load on
        /// arr[i] with no null check. A null slot would throw NullReferenceException, and an array
        /// shorter than the loop bound would throw IndexOutOfRangeException.
        /// </summary>
        public TaskBaseConf ()
        {
            // Three int slots match the three readInt32 calls in load's loop. No element objects
            // are needed because ints start at 0.
            szTaskOpenTime = new int[3];
            arrKillMonsterInfo = new KillMonsterType[2];
            for (int i=0; i<2; i++)
            {
                arrKillMonsterInfo[i] = new KillMonsterType();
            }
            arrCommitDeductItems = new TaskItemType[2];
            for (int i=0; i<2; i++)
            {
                arrCommitDeductItems[i] = new TaskItemType();
            }
            arrCommitAwardMoney = new TaskMoneyType[2];
            for (int i=0; i<2; i++)
            {
                arrCommitAwardMoney[i] = new TaskMoneyType();
            }
            // Five award-item slots, more than the two used by the other record arrays in this
            // class. The bound of 5 in load has to change together with this size.
            arrAwardItems = new TaskItemType[5];
            for (int i=0; i<5; i++)
            {
                arrAwardItems[i] = new TaskItemType();
            }
            arrCommitAwardNumbric = new AwardNumbricType[2];
            for (int i=0; i<2; i++)
            {
                arrCommitAwardNumbric[i] = new AwardNumbricType();
            }
            arrMianZuoDeductMoney = new TaskMoneyType[2];
            for (int i=0; i<2; i++)
            {
                arrMianZuoDeductMoney[i] = new TaskMoneyType();
            }
        }

        /// <summary>
        /// Both constants are 1, so load's clamp always leaves cutVer at 1. The too-small check can
        /// only return an error if these values are changed so that BASEVERSION exceeds
        /// CURRVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iTaskID;
        public int szTaskName;
        public int szTaskDesc;
        public int szTaskFinishDesc;
        public int szTaskFinishDialogue;
        public int szTaskPlayDesc;
        public int iPreTaskID;
        /// <summary>
        /// Byte fields are read with readUInt8, uint fields with readUInt32 and int fields with
        /// readInt32. Each field is passed by ref, so its type must match the reader method's
        /// parameter exactly. Changing a field's type therefore means changing its read call and
        /// the binary layout together.
        /// </summary>
        public byte bTaskType;
        public byte bTaskClassify;
        public int szTaskClassify;
        public int iTaskFuncID;
        public uint uiReleaseNpcNo;
        public byte bDifficulty;
        public byte bAcceptMinLevel;
        public byte bAcceptMaxLevel;
        public byte bAutoCommit;
        public byte bNeedTalkToNPC;
        public byte bAutoShowNextTalk;
        public byte bAutoCommitAfterFinish;
        public byte bAutoAcceptNextTaskAfterCommit;
        public byte bAutoFindPathAfterAcceptTask;
        public byte bCycleTimesNum;
        /// <summary>
        /// Filled by three consecutive reads in index order 0, 1, 2.
        /// </summary>
        public int[] szTaskOpenTime;
        public uint uiCommitNpcNo;
        public int iTaskLastSec;
        public int szCountDownText;
        public int szTaskFinishTalk;
        public int szTaskAcceptTalk;
        public int iFinishDungeonID;
        public KillMonsterType[] arrKillMonsterInfo;
        public int iKillPeopleNum;
        public TaskItemType[] arrCommitDeductItems;
        public int iAwardMoneyID;
        public TaskMoneyType[] arrCommitAwardMoney;
        public TaskItemType[] arrAwardItems;
        public byte bIsSelectableAward;
        public AwardNumbricType[] arrCommitAwardNumbric;
        public int szAwardTextDesc;
        public byte bAcceptCountryLimit;
        public byte bCommitCountryLimit;
        public int iNeedMianZuoNum;
        public TaskMoneyType[] arrMianZuoDeductMoney;
        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field. Array setup happens in the constructor,
        /// not here.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

		/// <summary>
		/// Entry point for a raw byte array. It rejects a null array, an empty array, or a size
		/// larger than the array, and in those cases returns before usedSize is touched. Example: a
		/// 100-byte array with size 120 returns TDR_ERR_INVALID_BUFFER_PARAMETER and usedSize keeps
		/// the caller's value. A size smaller than the array passes this check.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			
			// Assigned after decoding whether or not it succeeded, so the caller gets the reader's
			// used size on failure too.
			usedSize = hsb.getUsedSize();
			
			return iRet;
		}

        /// <summary>
        /// Decodes from the reader's current position. The same reader is passed to each nested
        /// load, so every nested record continues where the previous read stopped. The order of
        /// reads is the binary layout: inserting, removing or reordering one read shifts every
        /// field after it.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the reader before the first read of this record. Nested loads then receive
            // this same reader object.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 selects the current layout, and any value above CURRVERSION is lowered
            // to it. Traced: 0 becomes 1, 7 becomes 1, and 1 stays 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // Rejects a version below the oldest supported layout. With the current constants no
            // clamped value reaches this return.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
			// Every read returns an error code, and the method returns at the first failure.
			// Fields read before the failure keep their new values and later ones keep whatever
			// they held. An instance loaded a second time can therefore end up holding parts of
			// two records.
			iRet = srcBuf.readInt32(ref this.iTaskID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.szTaskName);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.szTaskDesc);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.szTaskFinishDesc);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.szTaskFinishDialogue);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.szTaskPlayDesc);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.iPreTaskID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bTaskType);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bTaskClassify);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.szTaskClassify);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.iTaskFuncID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt32(ref this.uiReleaseNpcNo);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bDifficulty);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bAcceptMinLevel);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bAcceptMaxLevel);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bAutoCommit);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bNeedTalkToNPC);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bAutoShowNextTalk);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bAutoCommitAfterFinish);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bAutoAcceptNextTaskAfterCommit);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bAutoFindPathAfterAcceptTask);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bCycleTimesNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// Bound 3 matches the int[3] allocated in the constructor.
			for (int i = 0; i < 3; i++)
                    {
                        iRet = srcBuf.readInt32(ref this.szTaskOpenTime[i]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				
			iRet = srcBuf.readUInt32(ref this.uiCommitNpcNo);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.iTaskLastSec);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.szCountDownText);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.szTaskFinishTalk);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.szTaskAcceptTalk);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.iFinishDungeonID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// Nested records decode in place on the pre-built elements and receive the clamped
			// cutVer, so they decode with the same version as this record.
			for (int i = 0; i < 2; i++)
                    {
                        iRet = arrKillMonsterInfo[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				
			iRet = srcBuf.readInt32(ref this.iKillPeopleNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			for (int i = 0; i < 2; i++)
                    {
                        iRet = arrCommitDeductItems[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				
			iRet = srcBuf.readInt32(ref this.iAwardMoneyID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			for (int i = 0; i < 2; i++)
                    {
                        iRet = arrCommitAwardMoney[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				
			// Five items here, while the arrays around it hold two. Example: if item index 2
			// fails, items 0 and 1 hold new data, items 3 and 4 keep their previous contents, and
			// that item's error code is returned.
			for (int i = 0; i < 5; i++)
                    {
                        iRet = arrAwardItems[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				
			// A single byte between the award items and the numeric awards. Its position must stay
			// between those two loops for both to line up.
			iRet = srcBuf.readUInt8(ref this.bIsSelectableAward);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			for (int i = 0; i < 2; i++)
                    {
                        iRet = arrCommitAwardNumbric[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				
			iRet = srcBuf.readInt32(ref this.szAwardTextDesc);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bAcceptCountryLimit);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bCommitCountryLimit);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.iNeedMianZuoNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// Final field group of the record. Nothing is read after these two money records.
			for (int i = 0; i < 2; i++)
                    {
                        iRet = arrMianZuoDeductMoney[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				

            // Reached only when every read returned TDR_NO_ERROR, so iRet holds TDR_NO_ERROR here.
            return iRet;
        }
    
    }

    /// <summary>
    /// Small record: one int ID followed by ten nested cost records.
    /// </summary>
    public class ExtraTaskConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Ten cost slots are pre-built so load can call load on each element without allocating.
        /// The loop bound of 10 in load depends on this size.
        /// </summary>
        public ExtraTaskConf ()
        {
            arrExtraTaskCost = new TaskMoneyType[10];
            for (int i=0; i<10; i++)
            {
                arrExtraTaskCost[i] = new TaskMoneyType();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iExtraTaskID;
        public TaskMoneyType[] arrExtraTaskCost;
        /// <summary>
        /// Does not touch iExtraTaskID or the cost array, and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

		/// <summary>
		/// Same buffer checks and usedSize handling as the other byte-array loads in this file. A
		/// negative or oversized size fails only through the size-versus-length comparison.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			
			usedSize = hsb.getUsedSize();
			
			return iRet;
		}

        /// <summary>
        /// Reads the ID first, then all ten cost records in index order from the shared reader.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
			iRet = srcBuf.readInt32(ref this.iExtraTaskID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// Example: if element 3 fails, iExtraTaskID and elements 0 to 2 hold new data,
			// elements 4 to 9 keep their previous values, and element 3's error code is returned.
			for (int i = 0; i < 10; i++)
                    {
                        iRet = arrExtraTaskCost[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				

            return iRet;
        }
    
    }

    /// <summary>
    /// Record that starts with iLevelStage and two step counters, followed by money, item and
    /// numeric award arrays of 2, 5 and 2 elements.
    /// </summary>
    public class EmperorTaskExtraAward : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Pre-builds all nine nested elements (2 + 5 + 2) so that the three loops in load never
        /// meet a null slot.
        /// </summary>
        public EmperorTaskExtraAward ()
        {
            arrAwardMoney = new TaskMoneyType[2];
            for (int i=0; i<2; i++)
            {
                arrAwardMoney[i] = new TaskMoneyType();
            }
            arrAwardItems = new TaskItemType[5];
            for (int i=0; i<5; i++)
            {
                arrAwardItems[i] = new TaskItemType();
            }
            arrAwardNumbric = new AwardNumbricType[2];
            for (int i=0; i<2; i++)
            {
                arrAwardNumbric[i] = new AwardNumbricType();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iLevelStage;
        public byte bExtraAwardStep;
        /// <summary>
        /// Stored as an int and read with readInt32. TravelTaskExtraAward's bTotalStep is a single
        /// byte, so the two layouts are not interchangeable even though their field lists look
        /// alike.
        /// </summary>
        public int iTotalStep;
        public TaskMoneyType[] arrAwardMoney;
        public TaskItemType[] arrAwardItems;
        public AwardNumbricType[] arrAwardNumbric;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			
			usedSize = hsb.getUsedSize();
			
			return iRet;
		}

        /// <summary>
        /// Layout order is int, byte, int, then 2 money, 5 item and 2 numeric records. Each nested
        /// load consumes its own bytes before the next begins.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
			iRet = srcBuf.readInt32(ref this.iLevelStage);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// Held in a byte, so this step value ranges from 0 to 255, while iTotalStep can hold
			// any int.
			iRet = srcBuf.readUInt8(ref this.bExtraAwardStep);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.iTotalStep);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			for (int i = 0; i < 2; i++)
                    {
                        iRet = arrAwardMoney[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				
			// Bound 5 matches this class's own arrAwardItems allocation, not the 3-slot item
			// arrays of the travel award records.
			for (int i = 0; i < 5; i++)
                    {
                        iRet = arrAwardItems[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				
			for (int i = 0; i < 2; i++)
                    {
                        iRet = arrAwardNumbric[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				

            return iRet;
        }
    
    }

    /// <summary>
    /// Flat record with no arrays: iLevelStage followed by two cost pairs, each a byte type
    /// followed by an int amount.
    /// </summary>
    public class EmperorTaskChangeCost : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Empty because every field is a value type that starts at zero, so there is nothing to
        /// pre-build.
        /// </summary>
        public EmperorTaskChangeCost ()
        {
            
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iLevelStage;
        public byte ToPurpleCostType;
        public int ToPurpleCostNum;
        public byte FinishCostType;
        public int FinishCostNum;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			
			usedSize = hsb.getUsedSize();
			
			return iRet;
		}

        /// <summary>
        /// Performs five direct reads and no nested loads, so only these reads move the reader
        /// forward.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
			iRet = srcBuf.readInt32(ref this.iLevelStage);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// Each pair is read type first, then amount. Swapping the two reads would misread both
			// values and every field after them.
			iRet = srcBuf.readUInt8(ref this.ToPurpleCostType);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.ToPurpleCostNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// Second pair, in the same byte-then-int shape as the first.
			iRet = srcBuf.readUInt8(ref this.FinishCostType);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.FinishCostNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				

            return iRet;
        }
    
    }

    /// <summary>
    /// Three-field record: iLevelStage, a byte bColor and an int iAwardID, read in that order.
    /// </summary>
    public class EmperorTaskAward : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public EmperorTaskAward ()
        {
            
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iLevelStage;
        /// <summary>
        /// A single byte, so its values lie in 0 to 255.
        /// </summary>
        public byte bColor;
        public int iAwardID;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			
			usedSize = hsb.getUsedSize();
			
			return iRet;
		}

        /// <summary>
        /// With no arrays there are no nested loads. A read error here can only come from one of
        /// the three direct reads.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
			iRet = srcBuf.readInt32(ref this.iLevelStage);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bColor);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.iAwardID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				

            return iRet;
        }
    
    }

    /// <summary>
    /// Record of two ints followed by three nested item records.
    /// </summary>
    public class TravelTaskAward : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public TravelTaskAward ()
        {
            // Three item slots, against five in TaskBaseConf and EmperorTaskExtraAward. Each
            // class's loop bound follows its own allocation, so sizes must not be copied between
            // classes.
            arrAwardItems = new TaskItemType[3];
            for (int i=0; i<3; i++)
            {
                arrAwardItems[i] = new TaskItemType();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iLevelStage;
        public int iAwardMoney;
        public TaskItemType[] arrAwardItems;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			
			usedSize = hsb.getUsedSize();
			
			return iRet;
		}

        /// <summary>
        /// Reads iLevelStage and iAwardMoney, then decodes the three items in place.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
			iRet = srcBuf.readInt32(ref this.iLevelStage);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.iAwardMoney);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// Any failing item returns at once. The items after it and their earlier contents stay
			// as they were.
			for (int i = 0; i < 3; i++)
                    {
                        iRet = arrAwardItems[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				

            return iRet;
        }
    
    }

    /// <summary>
    /// Shares its first two field names with EmperorTaskExtraAward, but bTotalStep is a byte here
    /// and only three item records follow, with no money or numeric arrays.
    /// </summary>
    public class TravelTaskExtraAward : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public TravelTaskExtraAward ()
        {
            arrAwardItems = new TaskItemType[3];
            for (int i=0; i<3; i++)
            {
                arrAwardItems[i] = new TaskItemType();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iLevelStage;
        public byte bExtraAwardStep;
        public byte bTotalStep;
        public TaskItemType[] arrAwardItems;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			
			usedSize = hsb.getUsedSize();
			
			return iRet;
		}

        /// <summary>
        /// Layout order is int, byte, byte, then three item records.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
			iRet = srcBuf.readInt32(ref this.iLevelStage);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readUInt8(ref this.bExtraAwardStep);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// Read with readUInt8 to match the byte field. Reading four-byte-style with readInt32
			// instead would not compile against a byte ref, and changing the field to an int would
			// shift the three item records.
			iRet = srcBuf.readUInt8(ref this.bTotalStep);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			for (int i = 0; i < 3; i++)
                    {
                        iRet = arrAwardItems[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
				

            return iRet;
        }
    
    }

    /// <summary>
    /// Flat record: iLevelStage, a byte money type and an int cost, with no nested records.
    /// </summary>
    public class TravelTaskQuickFinishConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public TravelTaskQuickFinishConf ()
        {
            
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iLevelStage;
        public byte bMoneyType;
        public int iMoneyCost;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			
			usedSize = hsb.getUsedSize();
			
			return iRet;
		}

        /// <summary>
        /// Three direct reads in declaration order. On failure, the fields read before it keep
        /// their new values.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
			iRet = srcBuf.readInt32(ref this.iLevelStage);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// The byte type comes before the int cost, in the same type-then-amount shape as the
			// cost pairs in EmperorTaskChangeCost.
			iRet = srcBuf.readUInt8(ref this.bMoneyType);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			iRet = srcBuf.readInt32(ref this.iMoneyCost);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				

            return iRet;
        }
    
    }

    /// <summary>
    /// Smallest record in the file: two ints, iLevelStage then iExp.
    /// </summary>
    public class TravelTaskExpAward : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public TravelTaskExpAward ()
        {
            
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iLevelStage;
        public int iExp;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

		/// <summary>
		/// Example: a null buffer returns TDR_ERR_INVALID_BUFFER_PARAMETER before any TdrReadBuf is
		/// created, so usedSize stays as the caller passed it.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			
			usedSize = hsb.getUsedSize();
			
			return iRet;
		}

        /// <summary>
        /// The version clamp runs even though nothing here depends on cutVer, because no nested
        /// load receives it.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			
			iRet = srcBuf.readInt32(ref this.iLevelStage);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				
			// Last read of the record. If it fails, iLevelStage already holds the new value while
			// iExp keeps its old one.
			iRet = srcBuf.readInt32(ref this.iExp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
				

            return iRet;
        }
    
    }

}
