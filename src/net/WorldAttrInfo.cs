/*
 * Holds one world-level record chosen by a numeric selector: selector 1 is the plain integer
 * iStartServerTime, and selectors 2 through 30 each map to one nested object field. Every
 * operation takes the selector and touches only that one member, so the caller has to track which
 * selector a blob was written with and pass the same one back when reading it. select is the
 * shared hub that turns a selector into its nested object, creating it on first use. construct,
 * load and visualize route through select, while pack and unpack carry their own explicit selector
 * chains. Serialization is versioned: a cut version is clamped to CURRVERSION, and any member
 * whose VERSION_ constant exceeds it is skipped when packing and default-constructed when
 * unpacking.
 */
using System;

namespace net
{
    /// <summary>
    /// Nothing limits the instance to one populated member. select, unpack and load create members
    /// lazily, so after calls with several selectors many members can be non-null at once, while
    /// pack still writes only the one named by its selector.
    /// </summary>
    public class WorldAttrInfo
    {
        /// <summary>
        /// Selector 1. This is the only member stored inline as a 32-bit integer rather than as a
        /// nested object, so select returns null for it and each method handles it in a separate
        /// explicit branch.
        /// </summary>
        public int iStartServerTime;
        /// <summary>
        /// Selector 2. Selector numbers follow declaration order: each field below is one selector
        /// higher, ending with stWorldLimitDressRecord at 30.
        /// </summary>
        public RankRefreshTime stRankRefreshTime;
        /// <summary>
        /// Selector 3. It has the same type as stWorldLimitDressRecord (selector 30), but each
        /// field gets its own instance from select or unpack, so the two are never the same object.
        /// </summary>
        public WorldLimitItemRecord stWorldLimitItemRecord;
        public ActivePlayerInfo stActivePlayerInfo;
        public LevelSealInfo stLevelSealInfo;
        public FamilyGIDInMemory stFamilyGIDInMemory;
        public EmperorData stEmperorData;
        public BettingData stBettingData;
        public SilverOutputInfo stSilverOutputInfo;
        public WarHistory stWarHistory;
        public RoleNumRecord stRoleNumRecord;
        public WorldAttrDropOutLevel stWorldAttrDropOutLevel;
        public FlowerRankFirstRoleID stYersterdayFlowerHistoryRecvRankFirstRoleID;
        /// <summary>
        /// From this field (selector 14) down, each member has a matching VERSION_ constant and is
        /// gated by the cut version in pack and unpack. The fields above are handled at every
        /// accepted cut version.
        /// </summary>
        public FamilyCupBaseData stFamilyCupBaseData;
        public FamilyCupMemberData stFamilyCupMemberData;
        public FamilyCupHistoryData stFamilyCupHistoryData;
        public WorldNanmanBattleData stWorldNanmanBattleData;
        public QiangWangDBInfo stQiangWangData;
        public TodayLoverTaskData stTodayLoverTaskData;
        public Battle3v3SeasonData stBattle3v3SeasonData;
        public Battle3v3HistoryData stBattle3v3HistoryData;
        public TodayMarriageTaskData stTodayMarriageTaskData;
        public KuafuFamilyCupHistorySeasonData stKuafuFamilyCupHistorySeasonData;
        public FamilyWeekRankData stFamilyWeekRankData;
        public WorldAttrStartFightPowerAward stStartFightPowerAward;
        public KingTreasureActData stKingTreasureActData;
        public NewSvrWarActCountryScoreData stNewSvrWarActCountryScoreData;
        public SgzManorRobMatchData stSgzManorRobMatchData;
        public SgzKingHistData stSgzKingHistData;
        /// <summary>
        /// Selector 30. It was added at version 28 together with selectors 28 and 29.
        /// </summary>
        public WorldLimitItemRecord stWorldLimitDressRecord;

		/// <summary>
		/// Leaves every nested member null and iStartServerTime at 0. select, unpack or load create
		/// members later on demand. pack fails on a selected member that is still null, so call
		/// construct or unpack for that selector before packing it.
		/// </summary>
		public WorldAttrInfo()
		{
		}

        /// <summary>
        /// The lowest cut version accepted by pack, unpack and load. Anything still below it after
        /// clamping is rejected with TDR_ERR_CUTVER_TOO_SMALL before any byte is touched.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// The newest layout this class understands. A cut version of 0, or one above 28, is
        /// replaced by 28 before use, so passing 0 means "use the newest layout"; a caller passing
        /// 35 also gets 28.
        /// </summary>
        public static readonly uint CURRVERSION = 28;
        /// <summary>
        /// Each VERSION_ constant is the lowest cut version at which its member is written or read.
        /// For example, with cutVer 11 the members at versions 4, 6, 8 and 11 are handled, while
        /// those at 14, 20, 25 and 28 are skipped.
        /// </summary>
        public static readonly uint VERSION_stFamilyCupBaseData = 4;
        public static readonly uint VERSION_stFamilyCupMemberData = 4;
        public static readonly uint VERSION_stFamilyCupHistoryData = 4;
        public static readonly uint VERSION_stWorldNanmanBattleData = 4;
        public static readonly uint VERSION_stQiangWangData = 4;
        public static readonly uint VERSION_stTodayLoverTaskData = 6;
        public static readonly uint VERSION_stBattle3v3SeasonData = 8;
        public static readonly uint VERSION_stBattle3v3HistoryData = 8;
        public static readonly uint VERSION_stTodayMarriageTaskData = 11;
        public static readonly uint VERSION_stKuafuFamilyCupHistorySeasonData = 11;
        public static readonly uint VERSION_stFamilyWeekRankData = 14;
        public static readonly uint VERSION_stStartFightPowerAward = 14;
        public static readonly uint VERSION_stKingTreasureActData = 20;
        public static readonly uint VERSION_stNewSvrWarActCountryScoreData = 25;
        /// <summary>
        /// The last three members share version 28, which equals CURRVERSION. They are only written
        /// or read when the cut version is exactly 28, or when it is 0 or above 28 and gets clamped
        /// to 28.
        /// </summary>
        public static readonly uint VERSION_stSgzManorRobMatchData = 28;
        public static readonly uint VERSION_stSgzKingHistData = 28;
        public static readonly uint VERSION_stWorldLimitDressRecord = 28;
		
		/// <summary>
		/// Maps a selector to its nested object, creates it with its default constructor on first
		/// access, and returns it through the common interface. Selector 1 and any value outside 2
		/// to 30 give null, which callers treat as "handle the integer member or do nothing".
		/// Because this method allocates, even read-only callers such as visualize leave the
		/// selected member non-null afterwards.
		/// </summary>
		public tsf4g_csharp_interface select(Int64 selector)
		{
            // Values are tested one at a time in ascending order, so a call with selector 30 makes
            // 29 failed comparisons before it reaches its branch.
            if (selector == 2)
            {
                if (null == stRankRefreshTime)
                {
                    stRankRefreshTime = new RankRefreshTime();
                }

                // The cast to the common interface lets construct, load and visualize treat every
                // nested member the same way without per-type code.
                return (tsf4g_csharp_interface)stRankRefreshTime;
            }

            if (selector == 3)
            {
                if (null == stWorldLimitItemRecord)
                {
                    stWorldLimitItemRecord = new WorldLimitItemRecord();
                }

                return (tsf4g_csharp_interface)stWorldLimitItemRecord;
            }

            if (selector == 4)
            {
                if (null == stActivePlayerInfo)
                {
                    stActivePlayerInfo = new ActivePlayerInfo();
                }

                return (tsf4g_csharp_interface)stActivePlayerInfo;
            }

            if (selector == 5)
            {
                if (null == stLevelSealInfo)
                {
                    stLevelSealInfo = new LevelSealInfo();
                }

                return (tsf4g_csharp_interface)stLevelSealInfo;
            }

            if (selector == 6)
            {
                if (null == stFamilyGIDInMemory)
                {
                    stFamilyGIDInMemory = new FamilyGIDInMemory();
                }

                return (tsf4g_csharp_interface)stFamilyGIDInMemory;
            }

            if (selector == 7)
            {
                if (null == stEmperorData)
                {
                    stEmperorData = new EmperorData();
                }

                return (tsf4g_csharp_interface)stEmperorData;
            }

            if (selector == 8)
            {
                if (null == stBettingData)
                {
                    stBettingData = new BettingData();
                }

                return (tsf4g_csharp_interface)stBettingData;
            }

            if (selector == 9)
            {
                if (null == stSilverOutputInfo)
                {
                    stSilverOutputInfo = new SilverOutputInfo();
                }

                return (tsf4g_csharp_interface)stSilverOutputInfo;
            }

            if (selector == 10)
            {
                if (null == stWarHistory)
                {
                    stWarHistory = new WarHistory();
                }

                return (tsf4g_csharp_interface)stWarHistory;
            }

            if (selector == 11)
            {
                if (null == stRoleNumRecord)
                {
                    stRoleNumRecord = new RoleNumRecord();
                }

                return (tsf4g_csharp_interface)stRoleNumRecord;
            }

            if (selector == 12)
            {
                if (null == stWorldAttrDropOutLevel)
                {
                    stWorldAttrDropOutLevel = new WorldAttrDropOutLevel();
                }

                return (tsf4g_csharp_interface)stWorldAttrDropOutLevel;
            }

            if (selector == 13)
            {
                if (null == stYersterdayFlowerHistoryRecvRankFirstRoleID)
                {
                    stYersterdayFlowerHistoryRecvRankFirstRoleID = new FlowerRankFirstRoleID();
                }

                return (tsf4g_csharp_interface)stYersterdayFlowerHistoryRecvRankFirstRoleID;
            }

            if (selector == 14)
            {
                if (null == stFamilyCupBaseData)
                {
                    stFamilyCupBaseData = new FamilyCupBaseData();
                }

                return (tsf4g_csharp_interface)stFamilyCupBaseData;
            }

            if (selector == 15)
            {
                if (null == stFamilyCupMemberData)
                {
                    stFamilyCupMemberData = new FamilyCupMemberData();
                }

                return (tsf4g_csharp_interface)stFamilyCupMemberData;
            }

            if (selector == 16)
            {
                if (null == stFamilyCupHistoryData)
                {
                    stFamilyCupHistoryData = new FamilyCupHistoryData();
                }

                return (tsf4g_csharp_interface)stFamilyCupHistoryData;
            }

            if (selector == 17)
            {
                if (null == stWorldNanmanBattleData)
                {
                    stWorldNanmanBattleData = new WorldNanmanBattleData();
                }

                return (tsf4g_csharp_interface)stWorldNanmanBattleData;
            }

            if (selector == 18)
            {
                if (null == stQiangWangData)
                {
                    stQiangWangData = new QiangWangDBInfo();
                }

                return (tsf4g_csharp_interface)stQiangWangData;
            }

            if (selector == 19)
            {
                if (null == stTodayLoverTaskData)
                {
                    stTodayLoverTaskData = new TodayLoverTaskData();
                }

                return (tsf4g_csharp_interface)stTodayLoverTaskData;
            }

            if (selector == 20)
            {
                if (null == stBattle3v3SeasonData)
                {
                    stBattle3v3SeasonData = new Battle3v3SeasonData();
                }

                return (tsf4g_csharp_interface)stBattle3v3SeasonData;
            }

            if (selector == 21)
            {
                if (null == stBattle3v3HistoryData)
                {
                    stBattle3v3HistoryData = new Battle3v3HistoryData();
                }

                return (tsf4g_csharp_interface)stBattle3v3HistoryData;
            }

            if (selector == 22)
            {
                if (null == stTodayMarriageTaskData)
                {
                    stTodayMarriageTaskData = new TodayMarriageTaskData();
                }

                return (tsf4g_csharp_interface)stTodayMarriageTaskData;
            }

            if (selector == 23)
            {
                if (null == stKuafuFamilyCupHistorySeasonData)
                {
                    stKuafuFamilyCupHistorySeasonData = new KuafuFamilyCupHistorySeasonData();
                }

                return (tsf4g_csharp_interface)stKuafuFamilyCupHistorySeasonData;
            }

            if (selector == 24)
            {
                if (null == stFamilyWeekRankData)
                {
                    stFamilyWeekRankData = new FamilyWeekRankData();
                }

                return (tsf4g_csharp_interface)stFamilyWeekRankData;
            }

            if (selector == 25)
            {
                if (null == stStartFightPowerAward)
                {
                    stStartFightPowerAward = new WorldAttrStartFightPowerAward();
                }

                return (tsf4g_csharp_interface)stStartFightPowerAward;
            }

            if (selector == 26)
            {
                if (null == stKingTreasureActData)
                {
                    stKingTreasureActData = new KingTreasureActData();
                }

                return (tsf4g_csharp_interface)stKingTreasureActData;
            }

            if (selector == 27)
            {
                if (null == stNewSvrWarActCountryScoreData)
                {
                    stNewSvrWarActCountryScoreData = new NewSvrWarActCountryScoreData();
                }

                return (tsf4g_csharp_interface)stNewSvrWarActCountryScoreData;
            }

            if (selector == 28)
            {
                if (null == stSgzManorRobMatchData)
                {
                    stSgzManorRobMatchData = new SgzManorRobMatchData();
                }

                return (tsf4g_csharp_interface)stSgzManorRobMatchData;
            }

            if (selector == 29)
            {
                if (null == stSgzKingHistData)
                {
                    stSgzKingHistData = new SgzKingHistData();
                }

                return (tsf4g_csharp_interface)stSgzKingHistData;
            }

            if (selector == 30)
            {
                if (null == stWorldLimitDressRecord)
                {
                    // Creates a separate WorldLimitItemRecord instead of reusing the selector 3
                    // instance, so changes made through one selector do not appear under the
                    // other.
                    stWorldLimitDressRecord = new WorldLimitItemRecord();
                }

                return (tsf4g_csharp_interface)stWorldLimitDressRecord;
            }

            // Reached for selector 1 and for any number outside 2 to 30, including negative ones,
            // because the selector is a signed 64-bit value.
            return null;
		}
		
        /// <summary>
        /// 初始化
        /// </summary>
        public TdrError.ErrorType construct(Int64 selector)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Going through select allocates the nested member if needed before its own construct
            // resets it. The member's error code is returned as it is.
            tsf4g_csharp_interface instance = select(selector);
            if (instance != null)
	        {
                return instance.construct();
	        }
	
	        // Only the integer member is reset directly, because select has no object for selector
	        // 1. Any other selector that select does not know falls through and returns success
	        // without changing anything.
	        if (selector == 1)
	        {
		        iStartServerTime = 0;
	        }

	        return iRet ;
        }

        /// <summary>
        /// Byte-array wrapper around the write-buffer overload. On success the caller's array
        /// reference is replaced by the write buffer's start pointer, and usedSize receives the
        /// number of bytes written. On any error both are left as they were.
        /// </summary>
        public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			// Refuses an empty array, or a declared size larger than the array, before any write.
			// The size may be smaller than the array, so a 64-byte array accepts size 64 or 40 but
			// not 65.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// Wraps the caller's array with the declared size as the write limit. The overload
			// below does all the selector and version handling.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The array is reassigned from the write buffer, so callers must read the result
				// through the ref parameter rather than keep the array they passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
        }
		
        /// <summary>
        /// Writes only the selected member, with no selector value or length prefix of its own. The
        /// reader must therefore learn the selector some other way and pass the same selector and a
        /// compatible cut version to unpack.
        /// </summary>
        public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
        {
            // After this step cutVer lies between 1 and 28. Packing and unpacking both clamp the
            // same way, so the two sides settle on the same layout when they are given the same
            // argument.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
	            cutVer = CURRVERSION;
            }
	
            if( BASEVERSION > cutVer )
            {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
	        // Selector 1 writes the integer through writeInt32 at every accepted cut version.
	        if( selector == 1)
	        {
		        iRet = destBuf.writeInt32(iStartServerTime);

                // Each branch stops at the first error from the buffer or from a nested pack. The
                // array wrapper then reports neither a used size nor a new array.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 2 )
            {
		        // Packing never creates a missing member: a null selected object returns
		        // TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. Selectors 2 to 13 apply this check at every
		        // accepted cut version.
		        if (null == stRankRefreshTime)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        // The cut version is passed down so the nested type can apply the same versioning
		        // to its own fields.
		        iRet = stRankRefreshTime.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 3 )
            {
		        if (null == stWorldLimitItemRecord)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stWorldLimitItemRecord.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 4 )
            {
		        if (null == stActivePlayerInfo)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stActivePlayerInfo.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 5 )
            {
		        if (null == stLevelSealInfo)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stLevelSealInfo.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 6 )
            {
		        if (null == stFamilyGIDInMemory)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stFamilyGIDInMemory.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 7 )
            {
		        if (null == stEmperorData)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stEmperorData.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 8 )
            {
		        if (null == stBettingData)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stBettingData.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 9 )
            {
		        if (null == stSilverOutputInfo)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stSilverOutputInfo.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 10 )
            {
		        if (null == stWarHistory)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stWarHistory.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 11 )
            {
		        if (null == stRoleNumRecord)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stRoleNumRecord.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 12 )
            {
		        if (null == stWorldAttrDropOutLevel)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stWorldAttrDropOutLevel.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 13 )
            {
		        if (null == stYersterdayFlowerHistoryRecvRankFirstRoleID)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        iRet = stYersterdayFlowerHistoryRecvRankFirstRoleID.pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        else if( selector == 14 )
            {
		        // For selectors 14 to 30, the member is written only when its version is at or
		        // below the cut version. With cutVer 3 this branch writes nothing and returns
		        // success, and the null check is also skipped, so a null member is not an error at
		        // old versions.
		        if (VERSION_stFamilyCupBaseData <= cutVer)
		        {
			        if (null == stFamilyCupBaseData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stFamilyCupBaseData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 15 )
            {
		        if (VERSION_stFamilyCupMemberData <= cutVer)
		        {
			        if (null == stFamilyCupMemberData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stFamilyCupMemberData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 16 )
            {
		        if (VERSION_stFamilyCupHistoryData <= cutVer)
		        {
			        if (null == stFamilyCupHistoryData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stFamilyCupHistoryData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 17 )
            {
		        if (VERSION_stWorldNanmanBattleData <= cutVer)
		        {
			        if (null == stWorldNanmanBattleData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stWorldNanmanBattleData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 18 )
            {
		        if (VERSION_stQiangWangData <= cutVer)
		        {
			        if (null == stQiangWangData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stQiangWangData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 19 )
            {
		        if (VERSION_stTodayLoverTaskData <= cutVer)
		        {
			        if (null == stTodayLoverTaskData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stTodayLoverTaskData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 20 )
            {
		        // Selector 20 at cutVer 7: 8 <= 7 is false, so no bytes are written and
		        // TDR_NO_ERROR is returned. At cutVer 8 or higher the member is written.
		        if (VERSION_stBattle3v3SeasonData <= cutVer)
		        {
			        if (null == stBattle3v3SeasonData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stBattle3v3SeasonData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 21 )
            {
		        if (VERSION_stBattle3v3HistoryData <= cutVer)
		        {
			        if (null == stBattle3v3HistoryData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stBattle3v3HistoryData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 22 )
            {
		        if (VERSION_stTodayMarriageTaskData <= cutVer)
		        {
			        if (null == stTodayMarriageTaskData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stTodayMarriageTaskData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 23 )
            {
		        // Selector 23 takes this branch from cutVer 11 up. Below that the member is
		        // omitted, and unpack at the same cut version expects no bytes for it.
		        if (VERSION_stKuafuFamilyCupHistorySeasonData <= cutVer)
		        {
			        if (null == stKuafuFamilyCupHistorySeasonData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stKuafuFamilyCupHistorySeasonData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 24 )
            {
		        if (VERSION_stFamilyWeekRankData <= cutVer)
		        {
			        if (null == stFamilyWeekRankData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stFamilyWeekRankData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 25 )
            {
		        if (VERSION_stStartFightPowerAward <= cutVer)
		        {
			        if (null == stStartFightPowerAward)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stStartFightPowerAward.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 26 )
            {
		        if (VERSION_stKingTreasureActData <= cutVer)
		        {
			        if (null == stKingTreasureActData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stKingTreasureActData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 27 )
            {
		        // Selector 27 at cutVer 24 writes nothing. At cutVer 25 it requires a non-null
		        // member and writes it.
		        if (VERSION_stNewSvrWarActCountryScoreData <= cutVer)
		        {
			        if (null == stNewSvrWarActCountryScoreData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stNewSvrWarActCountryScoreData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 28 )
            {
		        if (VERSION_stSgzManorRobMatchData <= cutVer)
		        {
			        if (null == stSgzManorRobMatchData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stSgzManorRobMatchData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 29 )
            {
		        if (VERSION_stSgzKingHistData <= cutVer)
		        {
			        if (null == stSgzKingHistData)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stSgzKingHistData.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	        else if( selector == 30 )
            {
		        // Selector 30 is written only at cutVer 28, whether passed directly or reached by
		        // clamping 0 or a larger value.
		        if (VERSION_stWorldLimitDressRecord <= cutVer)
		        {
			        if (null == stWorldLimitDressRecord)
			        {
				        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			        }

			        iRet = stWorldLimitDressRecord.pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			        {
				        return iRet;
			        }
		        }
	        }
	
            // Also reached for selectors outside 1 to 30. These write nothing and report success,
            // so a wrong selector is not reported by this method.
            return iRet;
		}
		
        /// <summary>
        /// Byte-array wrapper around the read-buffer overload. The array is never reassigned.
        /// usedSize is set after every read attempt, failed or not, so on an error it shows how far
        /// the read buffer advanced.
        /// </summary>
        public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			// Uses the same limits as pack. An empty array or a size beyond the array length is
			// refused before any read, and in that case usedSize is left untouched.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			// The declared size, not the array length, bounds the read buffer.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
        }
		
        /// <summary>
        /// Reads the selected member in place, allocating it first if it is null, so after a
        /// successful call the matching member is non-null. Branch order and cut-version gating
        /// mirror pack, so the writer's selector and cut version must be reused here.
        /// </summary>
        public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Uses the same clamping as pack, so 0 or any value above 28 reads the newest layout.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (selector == 1)
            {
                // Reads the integer straight into the field through its ref parameter. No object
                // is involved for selector 1.
                iRet = srcBuf.readInt32(ref iStartServerTime);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 2)
            {
                // Creates the object only when absent. An existing member is reused and
                // overwritten by its own unpack rather than replaced.
                if (null == stRankRefreshTime)
                {
                    stRankRefreshTime = new RankRefreshTime();
                }

                iRet = stRankRefreshTime.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 3)
            {
                if (null == stWorldLimitItemRecord)
                {
                    stWorldLimitItemRecord = new WorldLimitItemRecord();
                }

                iRet = stWorldLimitItemRecord.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 4)
            {
                if (null == stActivePlayerInfo)
                {
                    stActivePlayerInfo = new ActivePlayerInfo();
                }

                iRet = stActivePlayerInfo.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 5)
            {
                if (null == stLevelSealInfo)
                {
                    stLevelSealInfo = new LevelSealInfo();
                }

                iRet = stLevelSealInfo.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 6)
            {
                if (null == stFamilyGIDInMemory)
                {
                    stFamilyGIDInMemory = new FamilyGIDInMemory();
                }

                iRet = stFamilyGIDInMemory.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 7)
            {
                if (null == stEmperorData)
                {
                    stEmperorData = new EmperorData();
                }

                iRet = stEmperorData.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 8)
            {
                if (null == stBettingData)
                {
                    stBettingData = new BettingData();
                }

                iRet = stBettingData.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 9)
            {
                if (null == stSilverOutputInfo)
                {
                    stSilverOutputInfo = new SilverOutputInfo();
                }

                iRet = stSilverOutputInfo.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 10)
            {
                if (null == stWarHistory)
                {
                    stWarHistory = new WarHistory();
                }

                iRet = stWarHistory.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 11)
            {
                if (null == stRoleNumRecord)
                {
                    stRoleNumRecord = new RoleNumRecord();
                }

                iRet = stRoleNumRecord.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 12)
            {
                if (null == stWorldAttrDropOutLevel)
                {
                    stWorldAttrDropOutLevel = new WorldAttrDropOutLevel();
                }

                iRet = stWorldAttrDropOutLevel.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 13)
            {
                if (null == stYersterdayFlowerHistoryRecvRankFirstRoleID)
                {
                    stYersterdayFlowerHistoryRecvRankFirstRoleID = new FlowerRankFirstRoleID();
                }

                iRet = stYersterdayFlowerHistoryRecvRankFirstRoleID.unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (selector == 14)
            {
                if (VERSION_stFamilyCupBaseData <= cutVer)
                {
                    if (null == stFamilyCupBaseData)
                    {
                        stFamilyCupBaseData = new FamilyCupBaseData();
                    }

                    // The cut version is forwarded so the nested reader uses the same layout the
                    // writer chose for the inner fields.
                    iRet = stFamilyCupBaseData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    // A blob written at an older cut version has no bytes for this member.
                    // Instead, select creates the member if needed and its construct resets it, so
                    // the caller sees defaults rather than values left from earlier use. For
                    // example, selector 14 at cutVer 3 reads nothing and leaves a freshly
                    // constructed FamilyCupBaseData.
                    iRet = select(14).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 15)
            {
                if (VERSION_stFamilyCupMemberData <= cutVer)
                {
                    if (null == stFamilyCupMemberData)
                    {
                        stFamilyCupMemberData = new FamilyCupMemberData();
                    }

                    iRet = stFamilyCupMemberData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(15).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 16)
            {
                if (VERSION_stFamilyCupHistoryData <= cutVer)
                {
                    if (null == stFamilyCupHistoryData)
                    {
                        stFamilyCupHistoryData = new FamilyCupHistoryData();
                    }

                    iRet = stFamilyCupHistoryData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(16).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 17)
            {
                if (VERSION_stWorldNanmanBattleData <= cutVer)
                {
                    if (null == stWorldNanmanBattleData)
                    {
                        stWorldNanmanBattleData = new WorldNanmanBattleData();
                    }

                    iRet = stWorldNanmanBattleData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(17).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 18)
            {
                if (VERSION_stQiangWangData <= cutVer)
                {
                    if (null == stQiangWangData)
                    {
                        stQiangWangData = new QiangWangDBInfo();
                    }

                    iRet = stQiangWangData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(18).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 19)
            {
                if (VERSION_stTodayLoverTaskData <= cutVer)
                {
                    if (null == stTodayLoverTaskData)
                    {
                        stTodayLoverTaskData = new TodayLoverTaskData();
                    }

                    iRet = stTodayLoverTaskData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(19).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 20)
            {
                if (VERSION_stBattle3v3SeasonData <= cutVer)
                {
                    if (null == stBattle3v3SeasonData)
                    {
                        stBattle3v3SeasonData = new Battle3v3SeasonData();
                    }

                    iRet = stBattle3v3SeasonData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    // Selector 20 at cutVer 7 takes this path: 8 > 7, so nothing is read from
                    // srcBuf and the season data is reset to its constructed defaults.
                    iRet = select(20).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 21)
            {
                if (VERSION_stBattle3v3HistoryData <= cutVer)
                {
                    if (null == stBattle3v3HistoryData)
                    {
                        stBattle3v3HistoryData = new Battle3v3HistoryData();
                    }

                    iRet = stBattle3v3HistoryData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(21).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 22)
            {
                if (VERSION_stTodayMarriageTaskData <= cutVer)
                {
                    if (null == stTodayMarriageTaskData)
                    {
                        stTodayMarriageTaskData = new TodayMarriageTaskData();
                    }

                    iRet = stTodayMarriageTaskData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(22).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 23)
            {
                // Selector 23 reads from the buffer only at cutVer 11 and above. At cutVer 10 it
                // falls to the reset below.
                if (VERSION_stKuafuFamilyCupHistorySeasonData <= cutVer)
                {
                    if (null == stKuafuFamilyCupHistorySeasonData)
                    {
                        stKuafuFamilyCupHistorySeasonData = new KuafuFamilyCupHistorySeasonData();
                    }

                    iRet = stKuafuFamilyCupHistorySeasonData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(23).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 24)
            {
                if (VERSION_stFamilyWeekRankData <= cutVer)
                {
                    if (null == stFamilyWeekRankData)
                    {
                        stFamilyWeekRankData = new FamilyWeekRankData();
                    }

                    iRet = stFamilyWeekRankData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(24).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 25)
            {
                if (VERSION_stStartFightPowerAward <= cutVer)
                {
                    if (null == stStartFightPowerAward)
                    {
                        stStartFightPowerAward = new WorldAttrStartFightPowerAward();
                    }

                    iRet = stStartFightPowerAward.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(25).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 26)
            {
                if (VERSION_stKingTreasureActData <= cutVer)
                {
                    if (null == stKingTreasureActData)
                    {
                        stKingTreasureActData = new KingTreasureActData();
                    }

                    iRet = stKingTreasureActData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(26).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 27)
            {
                if (VERSION_stNewSvrWarActCountryScoreData <= cutVer)
                {
                    if (null == stNewSvrWarActCountryScoreData)
                    {
                        stNewSvrWarActCountryScoreData = new NewSvrWarActCountryScoreData();
                    }

                    iRet = stNewSvrWarActCountryScoreData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(27).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 28)
            {
                if (VERSION_stSgzManorRobMatchData <= cutVer)
                {
                    if (null == stSgzManorRobMatchData)
                    {
                        stSgzManorRobMatchData = new SgzManorRobMatchData();
                    }

                    iRet = stSgzManorRobMatchData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    // All three version-28 members take this default path for every cut version
                    // from 1 to 27.
                    iRet = select(28).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 29)
            {
                if (VERSION_stSgzKingHistData <= cutVer)
                {
                    if (null == stSgzKingHistData)
                    {
                        stSgzKingHistData = new SgzKingHistData();
                    }

                    iRet = stSgzKingHistData.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    iRet = select(29).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            else if (selector == 30)
            {
                if (VERSION_stWorldLimitDressRecord <= cutVer)
                {
                    if (null == stWorldLimitDressRecord)
                    {
                        stWorldLimitDressRecord = new WorldLimitItemRecord();
                    }

                    iRet = stWorldLimitDressRecord.unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    // select(30) yields its own WorldLimitItemRecord, so this reset does not touch
                    // the selector 3 record.
                    iRet = select(30).construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            // Selectors outside 1 to 30 read nothing from srcBuf and return success.
            return iRet;
        }
		
        /// <summary>
        /// Wrapper for load with the same argument checks, the same usedSize reporting and no
        /// reassignment of the array, matching the unpack wrapper.
        /// </summary>
        public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();

			return iRet;
        }
		
        /// <summary>
        /// A second read path that hands the whole member to its own load method. It has no
        /// per-member version gating: every selector from 2 to 30 calls the nested load with the
        /// clamped cut version, so any version handling is left to the nested type.
        /// </summary>
        public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
	        // Called first, before the cut-version check, so it has already been applied to srcBuf
	        // even when the method then returns TDR_ERR_CUTVER_TOO_SMALL.
	        srcBuf.disableEndian();

            if( 0 == cutVer || CURRVERSION < cutVer )
            {
	            cutVer = CURRVERSION;
            }
	
            if( BASEVERSION > cutVer )
            {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        // select allocates the member if needed, so load works on a fresh instance, and an
	        // existing member is loaded in place.
	        tsf4g_csharp_interface instance = select(selector);
	        if (instance != null)
	        {
                // The nested result is returned directly. iStartServerTime is only touched when
                // select gives no object.
                return instance.load(ref srcBuf, cutVer);
	        }

	        // Reached only when select returned null. Selector 1 reads the integer; any other
	        // selector reads nothing and returns success.
	        if (selector == 1)
	        {
		        iRet = srcBuf.readInt32(ref iStartServerTime);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
		
	        return iRet;
        }
		
        /// <summary>
        /// Renders the selected member as text. The output string is assigned from the visual
        /// buffer even when rendering fails, so callers should check the returned error before
        /// trusting it.
        /// </summary>
        public TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
	        TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
	
	        return iRet;
        }
		
        /// <summary>
        /// Nested members render through their own visualize with the caller's indent and
        /// separator. Because this goes through select, a member that was null is created and
        /// printed with default values rather than skipped.
        /// </summary>
        public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        tsf4g_csharp_interface instance = select(selector);
	        if (instance != null)
	        {
                return instance.visualize(ref destBuf, indent, separator);
	        }

	        if (selector == 1)
	        {
                // Prints the label "[iStartServerTime]" with the decimal format "{0:d}", placed
                // using the caller's indent and separator.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartServerTime]", "{0:d}", iStartServerTime);

		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
		
	        // Selectors outside 1 to 30 add nothing to the buffer and report success.
	        return iRet;
        }
    }
}
