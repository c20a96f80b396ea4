/*
 * Decodes and prints the message-body union held in CSMsgBody, one member at a time. Each load_
 * helper fills a single member of the passed object from a TDR read buffer. It creates that member
 * on first use, then hands the buffer and the version cap to the member's own load. The two public
 * visualize overloads pick a printer delegate from visualizeDict by selector. Each visualize_
 * helper checks that its member is set, writes a bracketed label through TdrBufUtil.printVariable,
 * and then has the member print its own fields. In every helper, the first result that isn't
 * TDR_NO_ERROR stops the chain and is returned unchanged.
 */
namespace net
{
/// 客户端服务端通信消息体
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills the stCSNotifyGuanduCanBaiInfo member of obj from srcBuf. The helper is static and
        /// takes the target body as obj, so one method serves every CSMsgBody instance. The result
        /// is whatever the member's own load returns, and TDR_NO_ERROR means the member was read.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyGuanduCanBaiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The nested load always overwrites this starting value before any return, so the
            // caller never sees this initial success value on its own.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The member is created only when it is absent. A member that is already set is reused
            // and loaded over in place, so a body decoded twice keeps the same member object.
            if (null == obj.stCSNotifyGuanduCanBaiInfo)
            {
                obj.stCSNotifyGuanduCanBaiInfo = new CSNotifyGuanduCanBaiInfo();
            }
			
            // srcBuf is passed by reference, so anything the nested load consumes is consumed for
            // the caller too. cutVer passes through unchanged, so the member reads with the same
            // version cap as the body.
            ret = obj.stCSNotifyGuanduCanBaiInfo.load(ref srcBuf, cutVer);
            
            // On failure the member stays assigned to obj, because it was created above before the
            // load ran. Its contents may be only partly read.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Reads the list-job request member. The field is named stCSReqListJob but holds a
        /// CSReqGuanduListJob, so a search by the type name alone won't reach this assignment.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqListJob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Same allocate-once, then reuse rule as every other load_ helper in this class.
            if (null == obj.stCSReqListJob)
            {
                obj.stCSReqListJob = new CSReqGuanduListJob();
            }
			
            // The error code passes through untouched and the helper adds no context, so the
            // caller sees exactly what the member's load reported.
            ret = obj.stCSReqListJob.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Response side of the list job, stored as a CSResGuanduListJob. It creates the member if
        /// it is missing, loads it, and returns the nested code.
        /// </summary>
        private static TdrError.ErrorType load_stCSResListJob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResListJob)
            {
                obj.stCSResListJob = new CSResGuanduListJob();
            }
			
            ret = obj.stCSResListJob.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads the select-job request member. As with the other job helpers, the type
        /// CSReqGuanduSelectJob carries a Guandu part that the field name lacks.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqSelectJob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqSelectJob)
            {
                obj.stCSReqSelectJob = new CSReqGuanduSelectJob();
            }
			
            // A failure here leaves obj.stCSReqSelectJob non-null, so a later visualize of this
            // member will try to print it instead of reporting it unset.
            ret = obj.stCSReqSelectJob.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads the select-job response member into a CSResGuanduSelectJob and allocates that
        /// object only when obj has none yet.
        /// </summary>
        private static TdrError.ErrorType load_stCSResSelectJob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResSelectJob)
            {
                obj.stCSResSelectJob = new CSResGuanduSelectJob();
            }
			
            ret = obj.stCSResSelectJob.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads the upgrade-job request member. Any type created here must stay assignable to the
        /// field's declared type, since the new object is stored straight into
        /// obj.stCSReqUpgradeJob.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqUpgradeJob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqUpgradeJob)
            {
                obj.stCSReqUpgradeJob = new CSReqGuanduUpgradeJob();
            }
			
            ret = obj.stCSReqUpgradeJob.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Counterpart for the upgrade-job response. It returns TDR_NO_ERROR only when
        /// CSResGuanduUpgradeJob.load does.
        /// </summary>
        private static TdrError.ErrorType load_stCSResUpgradeJob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResUpgradeJob)
            {
                obj.stCSResUpgradeJob = new CSResGuanduUpgradeJob();
            }
			
            ret = obj.stCSResUpgradeJob.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads stCSNotifyGuandubalance. Both the field and its type spell balance in lower case,
        /// and any code that refers to them must match that spelling exactly.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyGuandubalance(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSNotifyGuandubalance)
            {
                obj.stCSNotifyGuandubalance = new CSNotifyGuandubalance();
            }
			
            ret = obj.stCSNotifyGuandubalance.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// The field stCSNotifyBattleField receives a CSNotifyGuanduBattleFieldInfo, and the field
        /// name drops the Guandu and Info parts of the type name.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyBattleField(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSNotifyBattleField)
            {
                obj.stCSNotifyBattleField = new CSNotifyGuanduBattleFieldInfo();
            }
			
            ret = obj.stCSNotifyBattleField.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// The field stCSNotifyJobChg receives a CSNotifyGuanduBattleJobChg. A member that is
        /// already present is loaded through the same object instead of being replaced by a fresh
        /// one.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyJobChg(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSNotifyJobChg)
            {
                obj.stCSNotifyJobChg = new CSNotifyGuanduBattleJobChg();
            }
			
            ret = obj.stCSNotifyJobChg.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads the battle-summary notification. Field and type share the name
        /// CSNotifyGuanduBattleSummary apart from the st prefix.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyGuanduBattleSummary(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSNotifyGuanduBattleSummary)
            {
                obj.stCSNotifyGuanduBattleSummary = new CSNotifyGuanduBattleSummary();
            }
			
            ret = obj.stCSNotifyGuanduBattleSummary.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads the enter-battle response member, CSResEnterGuanduBattle, with the same
        /// create-then-load steps.
        /// </summary>
        private static TdrError.ErrorType load_stCSResEnterGuanduBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResEnterGuanduBattle)
            {
                obj.stCSResEnterGuanduBattle = new CSResEnterGuanduBattle();
            }
			
            // cutVer is not checked or adjusted here, so any version handling happens inside the
            // member's load.
            ret = obj.stCSResEnterGuanduBattle.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Rank-info request. The helper keeps no state of its own between calls and works only
        /// through obj's field.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGuanduRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqGuanduRankInfo)
            {
                obj.stCSReqGuanduRankInfo = new CSReqGuanduRankInfo();
            }
			
            ret = obj.stCSReqGuanduRankInfo.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Rank-info response, stored in stCSResGuanduRankInfo.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGuanduRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResGuanduRankInfo)
            {
                obj.stCSResGuanduRankInfo = new CSResGuanduRankInfo();
            }
			
            ret = obj.stCSResGuanduRankInfo.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// The exp-wish helpers start here. Their fields omit the CS part of the name
        /// (stReqGetExpWish) while their types keep it (CSReqGetExpWish).
        /// </summary>
        private static TdrError.ErrorType load_stReqGetExpWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stReqGetExpWish)
            {
                obj.stReqGetExpWish = new CSReqGetExpWish();
            }
			
            ret = obj.stReqGetExpWish.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Response to the exp-wish query. Like the request helper, it propagates the member's load
        /// result directly.
        /// </summary>
        private static TdrError.ErrorType load_stResGetExpWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stResGetExpWish)
            {
                obj.stResGetExpWish = new CSResGetExpWish();
            }
			
            ret = obj.stResGetExpWish.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads the request that performs an exp wish, stored in stReqDoExpWish.
        /// </summary>
        private static TdrError.ErrorType load_stReqDoExpWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stReqDoExpWish)
            {
                obj.stReqDoExpWish = new CSReqDoExpWish();
            }
			
            ret = obj.stReqDoExpWish.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads the matching exp-wish result member, stResDoExpWish.
        /// </summary>
        private static TdrError.ErrorType load_stResDoExpWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stResDoExpWish)
            {
                obj.stResDoExpWish = new CSResDoExpWish();
            }
			
            ret = obj.stResDoExpWish.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads the exp-wish notification member, stNotifyExpWish. It is created on first use just
        /// like the request and response members.
        /// </summary>
        private static TdrError.ErrorType load_stNotifyExpWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stNotifyExpWish)
            {
                obj.stNotifyExpWish = new CSNotifyExpWish();
            }
			
            ret = obj.stNotifyExpWish.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// The treasure-map helpers start here. Their responses use the Rsp spelling
        /// (CSRspUpgradeTreasureMap), not the Res used by the job and rank members above.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyRoleTreasureMapInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSNotifyRoleTreasureMapInfo)
            {
                obj.stCSNotifyRoleTreasureMapInfo = new CSNotifyRoleTreasureMapInfo();
            }
			
            ret = obj.stCSNotifyRoleTreasureMapInfo.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Upgrade request for the treasure map. This load reads only the request member and does
        /// not touch the Rsp member that follows.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqUpgradeTreasureMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqUpgradeTreasureMap)
            {
                obj.stCSReqUpgradeTreasureMap = new CSReqUpgradeTreasureMap();
            }
			
            ret = obj.stCSReqUpgradeTreasureMap.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads the treasure-map upgrade response into stCSRspUpgradeTreasureMap.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspUpgradeTreasureMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSRspUpgradeTreasureMap)
            {
                obj.stCSRspUpgradeTreasureMap = new CSRspUpgradeTreasureMap();
            }
			
            ret = obj.stCSRspUpgradeTreasureMap.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Request for the treasure-hunt position, stored in stCSReqGetTreasureHuntPos.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetTreasureHuntPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqGetTreasureHuntPos)
            {
                obj.stCSReqGetTreasureHuntPos = new CSReqGetTreasureHuntPos();
            }
			
            ret = obj.stCSReqGetTreasureHuntPos.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Response carrying the treasure-hunt position. A failed load still leaves a non-null
        /// member on obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspGetTreasureHuntPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSRspGetTreasureHuntPos)
            {
                obj.stCSRspGetTreasureHuntPos = new CSRspGetTreasureHuntPos();
            }
			
            ret = obj.stCSRspGetTreasureHuntPos.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Loads a treasure-map event notification into stCSNotifyTreasureMapEvent.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTreasureMapEvent(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSNotifyTreasureMapEvent)
            {
                obj.stCSNotifyTreasureMapEvent = new CSNotifyTreasureMapEvent();
            }
			
            ret = obj.stCSNotifyTreasureMapEvent.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Request to show the lottery award. The show and get lottery pairs use separate fields
        /// and types, so each pair decodes independently.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqShowTreasureMapLotteryAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqShowTreasureMapLotteryAward)
            {
                obj.stCSReqShowTreasureMapLotteryAward = new CSReqShowTreasureMapLotteryAward();
            }
			
            ret = obj.stCSReqShowTreasureMapLotteryAward.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Response that shows the lottery award.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspShowTreasureMapLotteryAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSRspShowTreasureMapLotteryAward)
            {
                obj.stCSRspShowTreasureMapLotteryAward = new CSRspShowTreasureMapLotteryAward();
            }
			
            ret = obj.stCSRspShowTreasureMapLotteryAward.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Request to get the lottery award. It is a different member from the show request above,
        /// though the two names differ only in Get versus Show.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetTreasureMapLotteryAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqGetTreasureMapLotteryAward)
            {
                obj.stCSReqGetTreasureMapLotteryAward = new CSReqGetTreasureMapLotteryAward();
            }
			
            ret = obj.stCSReqGetTreasureMapLotteryAward.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Response to the get-award request, stored in stCSRspGetTreasureMapLotteryAward.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspGetTreasureMapLotteryAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSRspGetTreasureMapLotteryAward)
            {
                obj.stCSRspGetTreasureMapLotteryAward = new CSRspGetTreasureMapLotteryAward();
            }
			
            ret = obj.stCSRspGetTreasureMapLotteryAward.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Notification that a treasure-map PWorld is open. PWorld is kept as spelled in the field
        /// and type.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTreasureMapPWorldOpen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSNotifyTreasureMapPWorldOpen)
            {
                obj.stCSNotifyTreasureMapPWorldOpen = new CSNotifyTreasureMapPWorldOpen();
            }
			
            ret = obj.stCSNotifyTreasureMapPWorldOpen.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// This member has no st prefix and shares its exact name with its type. obj. selects the
        /// field, while the new expression below names the type.
        /// </summary>
        private static TdrError.ErrorType load_CSReqNanManLeaveBattleField(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.CSReqNanManLeaveBattleField)
            {
                obj.CSReqNanManLeaveBattleField = new CSReqNanManLeaveBattleField();
            }
			
            // As in every helper above, the version cap and the buffer position come from the
            // caller, and this method keeps neither.
            ret = obj.CSReqNanManLeaveBattleField.load(ref srcBuf, cutVer);
            
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// String form of visualize. It renders into a fresh TdrVisualBuf and then copies the text
        /// out through getVisualBuf.
        /// </summary>
        public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
        {
            // A new buffer on each call keeps text from earlier calls out of the result.
            TdrVisualBuf tmpBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(selector, ref tmpBuf, indent, separator);
            // This assignment runs whatever ret is, so after an error buffer holds whatever was
            // written before the failure. Check ret before treating buffer as a full rendering.
            buffer = tmpBuf.getVisualBuf();

            return ret;
        }
        /// <summary>
        /// Picks a printer delegate from visualizeDict by selector. The chosen delegate appends to
        /// destBuf, which the caller owns and which may already hold text.
        /// </summary>
        public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            CSMsgBody.DelegateVisualize visualize = null;
            // TryGetValue sets visualize to null on a miss, so an unknown selector and a stored
            // null entry both take the early return below.
            visualizeDict.TryGetValue(selector, out visualize);
            // A selector with no printer is not treated as an error. Nothing is written and
            // TDR_NO_ERROR comes back, so the return code alone can't tell an unmatched selector
            // from a successful print.
            if (visualize == null)
                return TdrError.ErrorType.TDR_NO_ERROR;
            
            // The delegate takes the body as an explicit first argument, the same shape as the
            // static visualize_ helpers, so this is passed in.
            return visualize(this, ref destBuf, indent, separator);
        }
        /// <summary>
        /// Prints the stCSReqAccLogin member as a bracketed label at the current indent, followed
        /// by the member's own fields. If the member is unset, it returns
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and writes nothing.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqAccLogin(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Unlike the load_ helpers, printing never creates a missing member and reports the
            // null case as an error code instead.
            if (null == obj.stCSReqAccLogin)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is written first. If that write fails, the member's fields are never
            // printed.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAccLogin]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // A negative indent is passed down unchanged, and only a non-negative one is raised.
            // For example, indent 2 prints the label at 2 and the fields at 3, while -1 stays -1
            // for both instead of becoming 0.
            if (0 > indent)
            {
                ret = obj.stCSReqAccLogin.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqAccLogin.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the account-login response. Apart from the field and the label text, the steps
        /// are the same as in the request printer above.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResAccLogin(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResAccLogin)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResAccLogin]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Keeping a negative indent negative matters: adding 1 to -1 would give 0 and change
            // the indent value the nested printer receives.
            if (0 > indent)
            {
                ret = obj.stCSResAccLogin.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSResAccLogin.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the role-list request. The label string must stay in step with the field it
        /// names, since the label is literal text.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetRoleList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqGetRoleList)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is a fixed literal, so renaming the field does not change the printed
            // label unless this string is also edited.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetRoleList]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSReqGetRoleList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqGetRoleList.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the role-list response. It stops at the first failing step, so destBuf may hold
        /// only the label.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetRoleList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResGetRoleList)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetRoleList]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSResGetRoleList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSResGetRoleList.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the create-role request. The member is read, never modified, so printing leaves
        /// obj unchanged as far as this helper goes.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqCreateRole(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqCreateRole)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCreateRole]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Same indent rule as every printer here: negative values pass unchanged, and zero or
            // more goes one level deeper.
            if (0 > indent)
            {
                ret = obj.stCSReqCreateRole.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqCreateRole.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the create-role response, or reports TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if
        /// stCSResCreateRole is null.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResCreateRole(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResCreateRole)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCreateRole]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSResCreateRole.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSResCreateRole.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the role-login request. A member filled by load_ helpers is never null
        /// afterwards, so this null check only triggers for members that were never loaded or
        /// assigned.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqRoleLogin(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqRoleLogin)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRoleLogin]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSReqRoleLogin.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqRoleLogin.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the role-login response. The nested visualize result is returned as is.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResRoleLogin(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResRoleLogin)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResRoleLogin]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSResRoleLogin.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSResRoleLogin.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the role-logout request under the label [stCSReqRoleLogout].
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqRoleLogout(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqRoleLogout)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRoleLogout]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSReqRoleLogout.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqRoleLogout.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the role-logout response, with one indent level deeper for its fields when indent
        /// is zero or more.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResRoleLogout(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResRoleLogout)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResRoleLogout]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSResRoleLogout.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSResRoleLogout.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the delete-role request. Indent 0 gives the label at 0 and the fields at 1.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqDeleteRole(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqDeleteRole)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDeleteRole]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSReqDeleteRole.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqDeleteRole.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the delete-role response. The separator passes unchanged to both the label and
        /// the nested fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResDeleteRole(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSResDeleteRole)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDeleteRole]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSResDeleteRole.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSResDeleteRole.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the prepare-change-zone notification. A null member stops the helper before any
        /// text reaches destBuf.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyPrepareChangeZone(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSNotifyPrepareChangeZone)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPrepareChangeZone]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSNotifyPrepareChangeZone.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyPrepareChangeZone.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the notification whose field name ends in Res, stCSNotifyPrepareChangeZoneRes.
        /// Its label carries the same name.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyPrepareChangeZoneRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSNotifyPrepareChangeZoneRes)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPrepareChangeZoneRes]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSNotifyPrepareChangeZoneRes.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyPrepareChangeZoneRes.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the change-zone result notification, following the same label-then-fields order.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyChangeZoneResult(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSNotifyChangeZoneResult)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyChangeZoneResult]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = obj.stCSNotifyChangeZoneResult.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyChangeZoneResult.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
        /// <summary>
        /// Prints the change-role-name request. Like the other printers, it returns TDR_NO_ERROR
        /// only when both the label and the nested visualize succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqChgRoleName(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (null == obj.stCSReqChgRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChgRoleName]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // With indent -1 the nested call also gets -1, and with indent 4 it gets 5.
            if (0 > indent)
            {
                ret = obj.stCSReqChgRoleName.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqChgRoleName.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }
    }
}
