/*
 * Creates client-side virtual players and NPCs by filling enter-map packages and passing them
 * through VirtualMsgMgr to the game-server message handlers, as if the server had sent them.
 * Callers can then drive those actors by the returned serial ID: install skills, or push commands
 * and behaviors to their VirtualActorComponent. IDs come from one counter shared by players and
 * NPCs, so each created actor gets the next value. The methods that take an ID look the actor up
 * through the actor manager and return quietly if the actor, a service or a component is absent.
 */
using CyteTia.Framework;

namespace CyteTia
{
	public class VirtualActorMgr : VritualSysBase<VirtualActorMgr>
	{
        /// <summary>
        /// VirtualSkillDamageMgr treats any impact target ID at or above this value as virtual.
        /// Issued IDs start one above it because the counter is pre-incremented.
        /// </summary>
        public static int ms_iVirtualActorStartID = 1010000;
		/// <summary>
		/// Pre-incremented before each use, so the first virtual actor gets 1010001 and the next
		/// one 1010002, whichever kind is created.
		/// </summary>
		private int m_iCurVirutalActorID = ms_iVirtualActorStartID;	//Also used as serialID

        /// <summary>
        /// Returns the new actor's game ID, or 0 when param is null. The package comes from the
        /// pool keyed by command ID.
        /// </summary>
        public int CreateVirutalPlayer(ref PlayerCreateParam param)
        {
            if (param == null)
            {
                return 0;
            }

            net.CSPKG pkg = VirtualMsgMgr.Instance.GetMsg((uint)net.EnmCmdID.CS_NOTIFY_HERO_ENTER_MAP);
            net.CSNotifyHeroEnterMap tmpCSNotifyHeroEnterMap = pkg.stBody.stCSNotifyHeroEnterMap;
            // The package carries a single player, so the index bPlayerNum - 1 selects slot 0.
            tmpCSNotifyHeroEnterMap.bPlayerNum = 1;

            net.HeroEnterMapInfo tmpHeroEnterMapInfo = tmpCSNotifyHeroEnterMap.astHeroEnterMapInfo[tmpCSNotifyHeroEnterMap.bPlayerNum - 1];

            // The same value becomes the actor's game ID and the return value.
            tmpHeroEnterMapInfo.iGameID = ++m_iCurVirutalActorID;

            tmpHeroEnterMapInfo.m_stMovePath.stPosition.x = param.m_iPosX;
            tmpHeroEnterMapInfo.m_stMovePath.stPosition.z = param.m_iPosZ;
            net.CuttingRoleBaseInfo tmpHeroAttrInfo = tmpHeroEnterMapInfo.stHeroAttrInfo;

            // The attribute list is reset because a pooled package may already hold slots from an
            // earlier use, and the helper setters append at bTotal.
            tmpHeroAttrInfo.bTotal = 0;
            // The gender, country and PK-mode attribute types are written as bytes, so the param values
            // are truncated to 0-255.
            CuttingRoleBaseInfoHelper.SetByteAttr(ref tmpHeroAttrInfo, net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER, (byte)param.m_bGender);
            CuttingRoleBaseInfoHelper.SetByteAttr(ref tmpHeroAttrInfo, net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY, (byte)param.m_bCountID);
            CuttingRoleBaseInfoHelper.SetByteAttr(ref tmpHeroAttrInfo, net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_PK_MODEL, (byte)param.m_bPkMode);

            // The attribute keys are RareAttr and BasicAttribute enum values cast to int. The
            // order of these calls only fixes slot order, not meaning.
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpHeroAttrInfo, (int)RareAttr.enDataType, param.m_iCharacterType);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpHeroAttrInfo, (int)RareAttr.enRoleLevel, param.m_iLevel);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpHeroAttrInfo, (int)RareAttr.enRoleWeaponID, param.m_iWeaponID);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpHeroAttrInfo, (int)RareAttr.enRoleFaceRideResID, param.m_iRideID);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpHeroAttrInfo, (int)BasicAttribute.enSpeed, param.m_iSpeed);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpHeroAttrInfo, (int)BasicAttribute.enAtkPhysical, param.m_iMeleeAttack);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpHeroAttrInfo, (int)BasicAttribute.enAtkMagic, param.m_iMagicAttack);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpHeroAttrInfo, (int)BasicAttribute.enDefPhysical, param.m_iMeleeDefense);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpHeroAttrInfo, (int)BasicAttribute.enDefMagic, param.m_iMagicDefense);
            // HP and max HP use 64-bit slots, unlike the 32-bit stats above.
            CuttingRoleBaseInfoHelper.SetLongAttr(ref tmpHeroAttrInfo, (int)BasicAttribute.enHP, param.m_lhp);
            CuttingRoleBaseInfoHelper.SetLongAttr(ref tmpHeroAttrInfo, (int)BasicAttribute.enMaxHP, param.m_lmaxHp);
            // The name is added last; a null or empty name adds no slot.
            CuttingRoleBaseInfoHelper.SetStringAttr(ref tmpHeroAttrInfo, (int)RareAttr.enName, param.m_strName);

            // Dispatching the package to the registered enter-map handler is what makes the actor
            // appear. The call also returns the package to the pool.
            VirtualMsgMgr.Instance.HandlerMsg(ref pkg);
            
            return tmpHeroEnterMapInfo.iGameID;
        }

        /// <summary>
        /// Follows the same flow as the player version for an NPC. Returns 0 when param is null. It
        /// writes fewer attributes: country, level and combat stats, with no gender, PK mode,
        /// weapon or name.
        /// </summary>
        public int CreateVirutalNpc(ref NpcCreateParam param)
        {
            if (param == null)
            {
                return 0;
            }
            net.CSPKG pkg = VirtualMsgMgr.Instance.GetMsg((uint)net.EnmCmdID.CS_NOTIFY_NPC_ENTER_MAP);
            net.CSNotifyNpcEnterMap tmpCSNotifyNpcEnterMap = pkg.stBody.stCSNotifyNpcEnterMap;
            tmpCSNotifyNpcEnterMap.m_bNpcNum = 1;
            net.MonsterNPCEnterMapInfo tmpMonsterNPCEnterMapInfo = tmpCSNotifyNpcEnterMap.m_stNpcEnterMapInfo[tmpCSNotifyNpcEnterMap.m_bNpcNum - 1];

            // The counter is shared with players and cast to uint. m_unMonsterNPCNO holds the
            // caller's NPC number and is separate from this instance ID.
            tmpMonsterNPCEnterMapInfo.m_unMonsterNPCID = (uint)++m_iCurVirutalActorID;
            tmpMonsterNPCEnterMapInfo.m_unMonsterNPCNO = param.m_uiNpcNo;

            tmpMonsterNPCEnterMapInfo.m_stMonsterNpcMovePath.stPosition.x = param.m_iPosX;
            tmpMonsterNPCEnterMapInfo.m_stMonsterNpcMovePath.stPosition.z = param.m_iPosZ;
            net.CuttingRoleBaseInfo tmpMonsterNpcInfo = tmpMonsterNPCEnterMapInfo.m_stMonsterNpcInfo;
            tmpMonsterNpcInfo.bTotal = 0;

            CuttingRoleBaseInfoHelper.SetByteAttr(ref tmpMonsterNpcInfo, net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY, (byte)param.m_bCountID);

            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpMonsterNpcInfo, (int)RareAttr.enRoleLevel, param.m_iLevel);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpMonsterNpcInfo, (int)BasicAttribute.enSpeed, param.m_iSpeed);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpMonsterNpcInfo, (int)BasicAttribute.enAtkPhysical, param.m_iMeleeAttack);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpMonsterNpcInfo, (int)BasicAttribute.enAtkMagic, param.m_iMagicAttack);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpMonsterNpcInfo, (int)BasicAttribute.enDefPhysical, param.m_iMeleeDefense);
            CuttingRoleBaseInfoHelper.SetIntAttr(ref tmpMonsterNpcInfo, (int)BasicAttribute.enDefMagic, param.m_iMagicDefense);
            CuttingRoleBaseInfoHelper.SetLongAttr(ref tmpMonsterNpcInfo, (int)BasicAttribute.enHP, param.m_lhp);
            CuttingRoleBaseInfoHelper.SetLongAttr(ref tmpMonsterNpcInfo, (int)BasicAttribute.enMaxHP, param.m_lmaxHp);

            VirtualMsgMgr.Instance.HandlerMsg(ref pkg);

            // Cast back to int so both creators return IDs in the same form.
            return (int)tmpMonsterNPCEnterMapInfo.m_unMonsterNPCID;
        }

        /// <summary>
        /// Installs up to four spells for the career derived from the actor's current weapon,
        /// taking the first entries of the learn list in order. Each spell ID is built from SpellNo
        /// with the other three arguments set to 0.
        /// </summary>
        public void InstallWeaponSkill(int iSerialID)
        {
            IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor kActor = kActorMgr == null ? null : kActorMgr.GetActorByID(iSerialID);
            if (kActor == null)
            {
                return;
            }
            ISkillSys kSkillSys = GameKernel.Get <ISkillSys>(EServiceType.SkillSys);
            if (kSkillSys == null)
            {
                return;
            }

            // The job comes from the weapon, so for a virtual player the m_iWeaponID given at
            // creation decides which skill list is used.
            int iJob = (int)ActorUtility.GetJobTypeByWeapon(kActor);
            var spells = kSkillSys.GetSpellLearnListByCareer(iJob);

            SkillAction kAction = kActor.GetAction<SkillAction>(eActorActionType.eActionSkill);
            if (kAction == null)
            {
                return;
            }

            // The i < 4 bound caps installation at four spells. A shorter list installs all of its
            // entries.
            for(int i = 0; i < spells.Count && i < 4; ++i)
            {
                kAction.InstallSkill(SkillSys.BuildSpellID(spells[i].SpellNo, 0, 0, 0), 0, true);
            }
        }
        /// <summary>
        /// Overload that installs one given skill ID directly, with no career lookup or limit.
        /// </summary>
        public void InstallWeaponSkill(int iSerialID, uint uiSkillID)
        {
            IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor kActor = kActorMgr == null ? null : kActorMgr.GetActorByID(iSerialID);
            if (kActor == null)
            {
                return;
            }
            SkillAction kAction = kActor.GetAction<SkillAction>(eActorActionType.eActionSkill);
            if (kAction == null)
            {
                return;
            }
            kAction.InstallSkill(uiSkillID, 0, true);

        }

        /// <summary>
        /// Forwards a command to the actor's VirtualActorComponent and passes bNeedClear through
        /// unchanged. Actors without that component are ignored.
        /// </summary>
        public void PushCmd<T>(int iSerialID, T cmd, bool bNeedClear = false)
            where T : BaseCmd
        {
            IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor kActor = kActorMgr == null ? null : kActorMgr.GetActorByID(iSerialID);
            if (kActor == null)
            {
                return;
            }
 
            VirtualActorComponent kVirtualActorComponent = kActor.GetActorComponent<VirtualActorComponent>();
            if (kVirtualActorComponent == null)
            {
                return;
            }

            kVirtualActorComponent.PushCmd<T>(cmd, bNeedClear);
        }

        /// <summary>
        /// Uses the same lookup as PushCmd but forwards a behavior instead of a command.
        /// </summary>
        public void PushBehavior<T>(int iSerialID, T t)
            where T : BaseBehavior
        {
            IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor kActor = kActorMgr == null ? null : kActorMgr.GetActorByID(iSerialID);
            if (kActor == null)
            {
                return;
            }

            VirtualActorComponent kVirtualActorComponent = kActor.GetActorComponent<VirtualActorComponent>();
            if (kVirtualActorComponent == null)
            {
                return;
            }

            kVirtualActorComponent.PushBehavior<T>(t);
        }
    }
}
