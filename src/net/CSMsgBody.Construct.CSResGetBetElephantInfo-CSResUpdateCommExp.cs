/*
 * Gives CSMsgBody one static helper per member field that makes sure that member holds an object
 * and then runs that object's own construct() step, passing the resulting TdrError.ErrorType back
 * to the caller. Each helper reads and writes exactly one field of the body it is given. If that
 * field is null, it first receives a fresh instance of its type; otherwise the existing instance
 * is kept and reused. No helper calls another and they share no state, so they can run in any
 * order; the only precondition is a non-null body. Every method is named construct_ plus its field
 * name, and each field name is st plus its type name, which is the pattern a new member should
 * follow.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Makes sure obj.stCSResGetBetElephantInfo exists, then initialises it through its own
        /// construct() and returns that call's code. Nothing checks obj, so a null body throws
        /// NullReferenceException on the first field read.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetBetElephantInfo(CSMsgBody obj)
        {
            // Declared without a value. It is always assigned from construct() before any read, so
            // definite assignment holds on every path.
            TdrError.ErrorType buff;
            // An instance is allocated only when the field is null. An instance already present
            // keeps its identity, so any other reference to it sees what construct() does to it.
            if (obj.stCSResGetBetElephantInfo == null)
            {
                // The new instance is stored on obj before construct() runs. If construct() then
                // reports an error, the instance stays attached to the body rather than being
                // dropped.
                obj.stCSResGetBetElephantInfo = new CSResGetBetElephantInfo();
            }
            // Runs on fresh and reused instances alike. Calling this helper twice on one body
            // allocates once and runs construct() twice on the same object.
            buff = obj.stCSResGetBetElephantInfo.construct();
            // This branch and the fall-through both return buff, so the result is exactly
            // construct()'s code: TDR_NO_ERROR on success, or the nested type's own error passed
            // up unchanged.
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            // Reaching this line means buff equals TDR_NO_ERROR, because any other value already
            // left through the branch above.
            return buff;
        }

        /// <summary>
        /// Same lazy create-then-construct step for stCSReqBetElephant: a null field gets a new
        /// CSReqBetElephant, and the code from its construct() is the return value.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqBetElephant(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqBetElephant == null)
            {
                obj.stCSReqBetElephant = new CSReqBetElephant();
            }
            buff = obj.stCSReqBetElephant.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// Targets stCSResBetElephant only; no other member of obj is read or written, so
        /// constructing one message member never disturbs another.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResBetElephant(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResBetElephant == null)
            {
                obj.stCSResBetElephant = new CSResBetElephant();
            }
            buff = obj.stCSResBetElephant.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqGetEggAwardInfo. Worked case: on a body whose field is null, the first call
        /// allocates and returns construct()'s code; a second call skips allocation and reuses that
        /// object.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetEggAwardInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqGetEggAwardInfo == null)
            {
                obj.stCSReqGetEggAwardInfo = new CSReqGetEggAwardInfo();
            }
            buff = obj.stCSReqGetEggAwardInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// Fills stCSRspGetEggAwardInfo with a CSRspGetEggAwardInfo when null. The error comparison
        /// leaves the returned code unchanged, so callers see construct()'s own result.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRspGetEggAwardInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSRspGetEggAwardInfo == null)
            {
                obj.stCSRspGetEggAwardInfo = new CSRspGetEggAwardInfo();
            }
            buff = obj.stCSRspGetEggAwardInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqOpenEgg. Being static with the body passed in, this helper matches a
        /// Func&lt;CSMsgBody, TdrError.ErrorType&gt; delegate shape.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqOpenEgg(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqOpenEgg == null)
            {
                obj.stCSReqOpenEgg = new CSReqOpenEgg();
            }
            buff = obj.stCSReqOpenEgg.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSRspOpenEgg. A failing construct() still leaves the freshly assigned CSRspOpenEgg
        /// in place on obj, because the assignment happens first.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRspOpenEgg(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSRspOpenEgg == null)
            {
                obj.stCSRspOpenEgg = new CSRspOpenEgg();
            }
            buff = obj.stCSRspOpenEgg.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }


        /// <summary>
        /// Ensures stCSReqOpenPWorld is non-null and constructed. An instance already set by
        /// earlier code is kept, not replaced.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqOpenPWorld(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqOpenPWorld == null)
            {
                obj.stCSReqOpenPWorld = new CSReqOpenPWorld();
            }
            buff = obj.stCSReqOpenPWorld.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSResOpenPWorld. The return value is whatever CSResOpenPWorld.construct() returns,
        /// with TDR_NO_ERROR meaning success.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResOpenPWorld(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResOpenPWorld == null)
            {
                obj.stCSResOpenPWorld = new CSResOpenPWorld();
            }
            buff = obj.stCSResOpenPWorld.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyPWorldOpen. Only this one field changes on obj, and only when it was null
        /// beforehand.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyPWorldOpen(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyPWorldOpen == null)
            {
                obj.stCSNotifyPWorldOpen = new CSNotifyPWorldOpen();
            }
            buff = obj.stCSNotifyPWorldOpen.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// Lazily creates stCSReqEnterPWorld and constructs it. A null obj is not guarded and
        /// raises NullReferenceException.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqEnterPWorld(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqEnterPWorld == null)
            {
                obj.stCSReqEnterPWorld = new CSReqEnterPWorld();
            }
            buff = obj.stCSReqEnterPWorld.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqLeavePWorld. Repeated calls run construct() again on the same
        /// CSReqLeavePWorld object rather than allocating another.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqLeavePWorld(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqLeavePWorld == null)
            {
                obj.stCSReqLeavePWorld = new CSReqLeavePWorld();
            }
            buff = obj.stCSReqLeavePWorld.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyPWorldLeftSec. Both return statements hand back the same buff, so the code
        /// from construct() is passed through as is.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyPWorldLeftSec(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyPWorldLeftSec == null)
            {
                obj.stCSNotifyPWorldLeftSec = new CSNotifyPWorldLeftSec();
            }
            buff = obj.stCSNotifyPWorldLeftSec.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }


        /// <summary>
        /// Uses the field name stCSReqSaodangPWorldLevel as it stands; the helper name is
        /// construct_ plus that field name, following the file's pattern.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqSaodangPWorldLevel(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqSaodangPWorldLevel == null)
            {
                obj.stCSReqSaodangPWorldLevel = new CSReqSaodangPWorldLevel();
            }
            buff = obj.stCSReqSaodangPWorldLevel.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSResSaodangPWorldLevel. A new instance is created only on null; otherwise the
        /// present object is constructed in place.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResSaodangPWorldLevel(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResSaodangPWorldLevel == null)
            {
                obj.stCSResSaodangPWorldLevel = new CSResSaodangPWorldLevel();
            }
            buff = obj.stCSResSaodangPWorldLevel.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// Field and type keep the spelling ConversationTrrigerID exactly, so renaming one without
        /// the other would break this helper.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyPWorldConversationTrrigerID(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyPWorldConversationTrrigerID == null)
            {
                obj.stCSNotifyPWorldConversationTrrigerID = new CSNotifyPWorldConversationTrrigerID();
            }
            buff = obj.stCSNotifyPWorldConversationTrrigerID.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyPWorldEventInfo. The assignment precedes construct(), so obj holds the
        /// instance even if an error code comes back.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyPWorldEventInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyPWorldEventInfo == null)
            {
                obj.stCSNotifyPWorldEventInfo = new CSNotifyPWorldEventInfo();
            }
            buff = obj.stCSNotifyPWorldEventInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyPWorldIndicatePos. Example: with the field already set, no allocation
        /// happens and only construct() runs; its code is returned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyPWorldIndicatePos(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyPWorldIndicatePos == null)
            {
                obj.stCSNotifyPWorldIndicatePos = new CSNotifyPWorldIndicatePos();
            }
            buff = obj.stCSNotifyPWorldIndicatePos.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyPWorldStatisticsInfo. Only TDR_NO_ERROR signals success; any other code is
        /// forwarded without translation.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyPWorldStatisticsInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyPWorldStatisticsInfo == null)
            {
                obj.stCSNotifyPWorldStatisticsInfo = new CSNotifyPWorldStatisticsInfo();
            }
            buff = obj.stCSNotifyPWorldStatisticsInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// Lazily creates stCSReqChooseFamousPWorld and returns the code from its construct().
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqChooseFamousPWorld(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqChooseFamousPWorld == null)
            {
                obj.stCSReqChooseFamousPWorld = new CSReqChooseFamousPWorld();
            }
            buff = obj.stCSReqChooseFamousPWorld.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSResChooseFamousPWorld. Other fields of obj, including the matching request
        /// member, are left untouched.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResChooseFamousPWorld(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResChooseFamousPWorld == null)
            {
                obj.stCSResChooseFamousPWorld = new CSResChooseFamousPWorld();
            }
            buff = obj.stCSResChooseFamousPWorld.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }


        /// <summary>
        /// For stCSNotifyPWorldPowerInfo. The helper has no side effects beyond possibly assigning
        /// this one field and whatever construct() itself does.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyPWorldPowerInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyPWorldPowerInfo == null)
            {
                obj.stCSNotifyPWorldPowerInfo = new CSNotifyPWorldPowerInfo();
            }
            buff = obj.stCSNotifyPWorldPowerInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqStoryPWorldInfo. On a null field a new CSReqStoryPWorldInfo is stored before
        /// construct() is called on it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqStoryPWorldInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqStoryPWorldInfo == null)
            {
                obj.stCSReqStoryPWorldInfo = new CSReqStoryPWorldInfo();
            }
            buff = obj.stCSReqStoryPWorldInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// Field and type both spell INfo with a capital N; the helper follows that spelling as it
        /// stands.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResStoryPWorldINfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResStoryPWorldINfo == null)
            {
                obj.stCSResStoryPWorldINfo = new CSResStoryPWorldINfo();
            }
            buff = obj.stCSResStoryPWorldINfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqPWorldCntInfo. Returns construct()'s code unchanged, so callers must compare
        /// it against TDR_NO_ERROR themselves.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqPWorldCntInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqPWorldCntInfo == null)
            {
                obj.stCSReqPWorldCntInfo = new CSReqPWorldCntInfo();
            }
            buff = obj.stCSReqPWorldCntInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyPWorldCntInfo. An existing instance is reused, so references taken before
        /// this call remain valid afterwards.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyPWorldCntInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyPWorldCntInfo == null)
            {
                obj.stCSNotifyPWorldCntInfo = new CSNotifyPWorldCntInfo();
            }
            buff = obj.stCSNotifyPWorldCntInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// Lazily creates stCSReqResetClimbTowerPWorldProgress and constructs it; a null obj throws
        /// before any allocation.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqResetClimbTowerPWorldProgress(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqResetClimbTowerPWorldProgress == null)
            {
                obj.stCSReqResetClimbTowerPWorldProgress = new CSReqResetClimbTowerPWorldProgress();
            }
            buff = obj.stCSReqResetClimbTowerPWorldProgress.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSResResetClimbTowerPWorldProgress. Exactly one field is possibly allocated and
        /// one construct() call is made per invocation.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResResetClimbTowerPWorldProgress(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResResetClimbTowerPWorldProgress == null)
            {
                obj.stCSResResetClimbTowerPWorldProgress = new CSResResetClimbTowerPWorldProgress();
            }
            buff = obj.stCSResResetClimbTowerPWorldProgress.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqAutoChallengeClimbTowerPWorld. If construct() fails, its error code is
        /// returned but the instance stays assigned to obj.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqAutoChallengeClimbTowerPWorld(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqAutoChallengeClimbTowerPWorld == null)
            {
                obj.stCSReqAutoChallengeClimbTowerPWorld = new CSReqAutoChallengeClimbTowerPWorld();
            }
            buff = obj.stCSReqAutoChallengeClimbTowerPWorld.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyAutoChallengeClimbTowerInfo. The early return and the final return carry
        /// the same value, so control flow does not change the result.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyAutoChallengeClimbTowerInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyAutoChallengeClimbTowerInfo == null)
            {
                obj.stCSNotifyAutoChallengeClimbTowerInfo = new CSNotifyAutoChallengeClimbTowerInfo();
            }
            buff = obj.stCSNotifyAutoChallengeClimbTowerInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqStopAutoChallengeClimbTower. Allocation happens only when the field is null;
        /// repeat calls just construct again.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqStopAutoChallengeClimbTower(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqStopAutoChallengeClimbTower == null)
            {
                obj.stCSReqStopAutoChallengeClimbTower = new CSReqStopAutoChallengeClimbTower();
            }
            buff = obj.stCSReqStopAutoChallengeClimbTower.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSResStopAutoChallengeClimbTower. No ordering with the other helpers is required,
        /// since each touches a different field.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResStopAutoChallengeClimbTower(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResStopAutoChallengeClimbTower == null)
            {
                obj.stCSResStopAutoChallengeClimbTower = new CSResStopAutoChallengeClimbTower();
            }
            buff = obj.stCSResStopAutoChallengeClimbTower.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqFastAutoChallengeClimbTower. The result is
        /// CSReqFastAutoChallengeClimbTower.construct()'s code, forwarded without change.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqFastAutoChallengeClimbTower(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqFastAutoChallengeClimbTower == null)
            {
                obj.stCSReqFastAutoChallengeClimbTower = new CSReqFastAutoChallengeClimbTower();
            }
            buff = obj.stCSReqFastAutoChallengeClimbTower.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// The field and type spell GetSAutoChallengeClimbTowerAward, unlike the matching response
        /// member below; the names are used as they stand.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetSAutoChallengeClimbTowerAward(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqGetSAutoChallengeClimbTowerAward == null)
            {
                obj.stCSReqGetSAutoChallengeClimbTowerAward = new CSReqGetSAutoChallengeClimbTowerAward();
            }
            buff = obj.stCSReqGetSAutoChallengeClimbTowerAward.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSResGetAutoChallengeClimbTowerAward, whose type name lacks the extra S of the
        /// request member above.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetAutoChallengeClimbTowerAward(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResGetAutoChallengeClimbTowerAward == null)
            {
                obj.stCSResGetAutoChallengeClimbTowerAward = new CSResGetAutoChallengeClimbTowerAward();
            }
            buff = obj.stCSResGetAutoChallengeClimbTowerAward.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqClimbTowerPWorldInfo. A new CSReqClimbTowerPWorldInfo is made only when the
        /// field is null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqClimbTowerPWorldInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqClimbTowerPWorldInfo == null)
            {
                obj.stCSReqClimbTowerPWorldInfo = new CSReqClimbTowerPWorldInfo();
            }
            buff = obj.stCSReqClimbTowerPWorldInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyClimbTowerPWorldInfo. The instance is attached to obj before construct()
        /// runs, so it persists whatever code is returned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyClimbTowerPWorldInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyClimbTowerPWorldInfo == null)
            {
                obj.stCSNotifyClimbTowerPWorldInfo = new CSNotifyClimbTowerPWorldInfo();
            }
            buff = obj.stCSNotifyClimbTowerPWorldInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyStarDreamLandRefreshMonster. The helper is static and keeps no state of
        /// its own; everything it changes lives on obj.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyStarDreamLandRefreshMonster(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyStarDreamLandRefreshMonster == null)
            {
                obj.stCSNotifyStarDreamLandRefreshMonster = new CSNotifyStarDreamLandRefreshMonster();
            }
            buff = obj.stCSNotifyStarDreamLandRefreshMonster.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyPWorldKillMonsterProgress. Worked case: field null, construct() returns
        /// TDR_NO_ERROR, and the helper returns TDR_NO_ERROR with the field now set.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyPWorldKillMonsterProgress(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyPWorldKillMonsterProgress == null)
            {
                obj.stCSNotifyPWorldKillMonsterProgress = new CSNotifyPWorldKillMonsterProgress();
            }
            buff = obj.stCSNotifyPWorldKillMonsterProgress.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqFamousPWorldInfo. An object already present is constructed in place instead
        /// of being replaced.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqFamousPWorldInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqFamousPWorldInfo == null)
            {
                obj.stCSReqFamousPWorldInfo = new CSReqFamousPWorldInfo();
            }
            buff = obj.stCSReqFamousPWorldInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyFamousPWorldInfo. A non-TDR_NO_ERROR code leaves through the early return,
        /// unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyFamousPWorldInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyFamousPWorldInfo == null)
            {
                obj.stCSNotifyFamousPWorldInfo = new CSNotifyFamousPWorldInfo();
            }
            buff = obj.stCSNotifyFamousPWorldInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqBuyPWorldPower. Only this field is examined, so it does not matter whether
        /// other members of obj are null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqBuyPWorldPower(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqBuyPWorldPower == null)
            {
                obj.stCSReqBuyPWorldPower = new CSReqBuyPWorldPower();
            }
            buff = obj.stCSReqBuyPWorldPower.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqSettleClientPWorldReq. The field name carries a trailing Req as well as the
        /// Req prefix; the naming rule still holds.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqSettleClientPWorldReq(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqSettleClientPWorldReq == null)
            {
                obj.stCSReqSettleClientPWorldReq = new CSReqSettleClientPWorldReq();
            }
            buff = obj.stCSReqSettleClientPWorldReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSResSettleClientPWorldRes. Returns exactly what
        /// CSResSettleClientPWorldRes.construct() returns.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResSettleClientPWorldRes(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResSettleClientPWorldRes == null)
            {
                obj.stCSResSettleClientPWorldRes = new CSResSettleClientPWorldRes();
            }
            buff = obj.stCSResSettleClientPWorldRes.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqSpeak. A null field gets a fresh CSReqSpeak; a set field keeps its existing
        /// object.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqSpeak(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqSpeak == null)
            {
                obj.stCSReqSpeak = new CSReqSpeak();
            }
            buff = obj.stCSReqSpeak.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifySpeak. Calling the helper twice allocates at most once, because the second
        /// call finds the field non-null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifySpeak(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifySpeak == null)
            {
                obj.stCSNotifySpeak = new CSNotifySpeak();
            }
            buff = obj.stCSNotifySpeak.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// Types in this group start with ChatSvr rather than CS, but the field is still st plus
        /// the type name, here stChatSvrRoleLoginReq.
        /// </summary>
        private static TdrError.ErrorType construct_stChatSvrRoleLoginReq(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stChatSvrRoleLoginReq == null)
            {
                obj.stChatSvrRoleLoginReq = new ChatSvrRoleLoginReq();
            }
            buff = obj.stChatSvrRoleLoginReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stChatSvrRoleLogoutReq. Lazily allocated, then constructed, with the resulting code
        /// passed straight back.
        /// </summary>
        private static TdrError.ErrorType construct_stChatSvrRoleLogoutReq(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stChatSvrRoleLogoutReq == null)
            {
                obj.stChatSvrRoleLogoutReq = new ChatSvrRoleLogoutReq();
            }
            buff = obj.stChatSvrRoleLogoutReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stChatSvrRoleLoginRes. Assignment precedes construct(), so a failed construct()
        /// still leaves the instance on obj.
        /// </summary>
        private static TdrError.ErrorType construct_stChatSvrRoleLoginRes(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stChatSvrRoleLoginRes == null)
            {
                obj.stChatSvrRoleLoginRes = new ChatSvrRoleLoginRes();
            }
            buff = obj.stChatSvrRoleLoginRes.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stChatSvrHeartBeatReq. Only this one field of obj can change as a result of the
        /// call.
        /// </summary>
        private static TdrError.ErrorType construct_stChatSvrHeartBeatReq(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stChatSvrHeartBeatReq == null)
            {
                obj.stChatSvrHeartBeatReq = new ChatSvrHeartBeatReq();
            }
            buff = obj.stChatSvrHeartBeatReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stChatSvrHeartBeatRes. Both exits return buff, so the outcome is construct()'s code
        /// in every case.
        /// </summary>
        private static TdrError.ErrorType construct_stChatSvrHeartBeatRes(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stChatSvrHeartBeatRes == null)
            {
                obj.stChatSvrHeartBeatRes = new ChatSvrHeartBeatRes();
            }
            buff = obj.stChatSvrHeartBeatRes.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSResSpeak, which sits after the ChatSvr group but follows the same CS naming as
        /// the other speak members.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResSpeak(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResSpeak == null)
            {
                obj.stCSResSpeak = new CSResSpeak();
            }
            buff = obj.stCSResSpeak.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }


        /// <summary>
        /// For stCSNotifyVoipAuthKey. An instance already on obj is reused and constructed again
        /// rather than swapped out.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyVoipAuthKey(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyVoipAuthKey == null)
            {
                obj.stCSNotifyVoipAuthKey = new CSNotifyVoipAuthKey();
            }
            buff = obj.stCSNotifyVoipAuthKey.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqVoipSpeak. A null body is not handled here and throws on the field read.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqVoipSpeak(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqVoipSpeak == null)
            {
                obj.stCSReqVoipSpeak = new CSReqVoipSpeak();
            }
            buff = obj.stCSReqVoipSpeak.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyVoipSpeak. A new CSNotifyVoipSpeak is created only when the field is null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyVoipSpeak(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyVoipSpeak == null)
            {
                obj.stCSNotifyVoipSpeak = new CSNotifyVoipSpeak();
            }
            buff = obj.stCSNotifyVoipSpeak.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyVoiceRoomInfo. The returned code comes solely from construct(); this
        /// helper adds no errors of its own.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyVoiceRoomInfo(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyVoiceRoomInfo == null)
            {
                obj.stCSNotifyVoiceRoomInfo = new CSNotifyVoiceRoomInfo();
            }
            buff = obj.stCSNotifyVoiceRoomInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyVoiceRoomMemberList. One allocation at most per call, followed by exactly
        /// one construct().
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyVoiceRoomMemberList(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyVoiceRoomMemberList == null)
            {
                obj.stCSNotifyVoiceRoomMemberList = new CSNotifyVoiceRoomMemberList();
            }
            buff = obj.stCSNotifyVoiceRoomMemberList.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyVoiceRoomAddMember. Other voice-room members of obj are not touched by
        /// this helper.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyVoiceRoomAddMember(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyVoiceRoomAddMember == null)
            {
                obj.stCSNotifyVoiceRoomAddMember = new CSNotifyVoiceRoomAddMember();
            }
            buff = obj.stCSNotifyVoiceRoomAddMember.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSNotifyLeaveVoiceRoom. The instance is kept on obj whether construct() succeeds
        /// or fails.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyLeaveVoiceRoom(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSNotifyLeaveVoiceRoom == null)
            {
                obj.stCSNotifyLeaveVoiceRoom = new CSNotifyLeaveVoiceRoom();
            }
            buff = obj.stCSNotifyLeaveVoiceRoom.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqChangeVoiceRoom. Example: with the field already set, no allocation occurs,
        /// and construct()'s code is returned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqChangeVoiceRoom(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqChangeVoiceRoom == null)
            {
                obj.stCSReqChangeVoiceRoom = new CSReqChangeVoiceRoom();
            }
            buff = obj.stCSReqChangeVoiceRoom.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqCountryVoiceRoomOpenMic. The early-return check does not alter the value that
        /// comes back.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqCountryVoiceRoomOpenMic(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqCountryVoiceRoomOpenMic == null)
            {
                obj.stCSReqCountryVoiceRoomOpenMic = new CSReqCountryVoiceRoomOpenMic();
            }
            buff = obj.stCSReqCountryVoiceRoomOpenMic.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqCountryVoiceRoomCloseMic. It is lazily created, then constructed, and the
        /// TdrError.ErrorType is passed through.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqCountryVoiceRoomCloseMic(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqCountryVoiceRoomCloseMic == null)
            {
                obj.stCSReqCountryVoiceRoomCloseMic = new CSReqCountryVoiceRoomCloseMic();
            }
            buff = obj.stCSReqCountryVoiceRoomCloseMic.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSReqUpdateCommExp. The field is allocated only on null, and construct() runs
        /// every time the helper is called.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqUpdateCommExp(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSReqUpdateCommExp == null)
            {
                obj.stCSReqUpdateCommExp = new CSReqUpdateCommExp();
            }
            buff = obj.stCSReqUpdateCommExp.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }

        /// <summary>
        /// For stCSResUpdateCommExp, the last member handled here. It follows the same rules: lazy
        /// allocation, assignment before construct(), and construct()'s code returned unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResUpdateCommExp(CSMsgBody obj)
        {
            TdrError.ErrorType buff;
            if (obj.stCSResUpdateCommExp == null)
            {
                obj.stCSResUpdateCommExp = new CSResUpdateCommExp();
            }
            buff = obj.stCSResUpdateCommExp.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != buff)
            {
                return buff;
            }
            return buff;
        }
    }
}
