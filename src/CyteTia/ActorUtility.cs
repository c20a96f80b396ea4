/*
 * Static helpers that read the local player character (the hero) and other scene actors for UI
 * code: currency balances, country and weapon-class labels, job types, attribute display names,
 * target ordering and portrait sprites. Most hero helpers fetch the actor manager from GameKernel
 * on each call and return a fallback value (0, empty string, NONE, false, null, male or country 1)
 * when there is no manager or no hero. Currency reads go through the actor's attribute store, and
 * types that C# does not handle fall back to the Lua script layer. Weapon-based job helpers turn a
 * weapon item ID into equipment base info through the props system, then map its Job byte through
 * GetJobType.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using UnityEngine;
using net;
using FW = CyteTia.Framework;

namespace CyteTia 
{
    public class ActorUtility 
    {
        public static readonly int iHeroPlayTaskEffectLevel = 30;
        public static readonly int iHeroCacheGatherUILevel = 40;
        
        /// <summary>
        /// 得到对应角色的对应货币类型数值
        /// </summary>
        /// <param name="actor"></param>
        /// <param name="eType"></param>
        /// <returns></returns>
        public static long GetActorMoneyByType(SceneActor actor, net.EnmMoneyType eType)
        {
            // Starts at 0. That is also the result for a null actor, and for an unhandled type
            // when the actor is not the hero or no Lua manager exists.
            long value = 0;
            if (actor == null)
            {
                return value;
            }

            // Seven currency types map one-to-one to EnmMoney attribute slots read as 64-bit
            // values. For example, ENM_MONEY_TYPE_BIND_GOLD reads only the GOLD_BIND slot here,
            // while GetCanConsumeMoney also adds unbound gold.
            switch (eType)
            {
                case EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT:value = actor.Attribute.GetLongAttribute((int)EnmMoney.ARM_MERIT);
                        break;
                case EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD:value = actor.Attribute.GetLongAttribute((int)EnmMoney.GOLD_BIND);
                        break;
                case EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:value = actor.Attribute.GetLongAttribute((int)EnmMoney.SILVER_BIND);
                        break;
                case EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY:value = actor.Attribute.GetLongAttribute((int)EnmMoney.FAMILY_SALARY);
                        break;
                case EnmMoneyType.ENM_MONEY_TYPE_GOLD:
                        value = actor.Attribute.GetLongAttribute((int)EnmMoney.GOLD);
                        break;
                case EnmMoneyType.ENM_MONEY_TYPE_SILVER:
                        value = actor.Attribute.GetLongAttribute((int)EnmMoney.SILVER);
                        break;
                case EnmMoneyType.ENM_MONEY_TYPE_QB_TICKET:
                        value = actor.Attribute.GetLongAttribute((int)EnmMoney.QB_TICKET);
                        break;
                default:
                        // Any other currency type is only available from the Lua data system, and
                        // only for the hero; a non-hero actor yields 0 for it.
                        if (actor.m_bIsHero)
                        {
							if (LuaScriptMgr.Instance != null)
							{
							    // Invokes the Lua global YlmCallSysFunc, which forwards to
							    // YlmGameDataSystem.GetHeroMoneyByType with the enum's integer
							    // value. The boxed result is cast directly to Ylm_LuaInt64, so a
							    // result of another type throws InvalidCastException and a null
							    // result throws when getValue is called.
							    Ylm_LuaInt64 luaMoney = (Ylm_LuaInt64)LuaScriptMgr.Instance.InvokeFunc<object, string, string, int>("YlmCallSysFunc", false, "YlmGameDataSystem", "GetHeroMoneyByType", (int)eType);
							    value = luaMoney.getValue();
							}
                        }
                        break;
            }
            
            return value;
        }

        /// <summary>
        /// Hero shortcut. A missing hero is passed on as null, so the result is 0.
        /// </summary>
        public static long GetActorMoneyByType(net.EnmMoneyType eType)
        {
            var heroActor = GetHeroSceneActor();
            return GetActorMoneyByType(heroActor, eType);
        }
        /// <summary>
        /// 得到可以消耗的货币数量
        /// </summary>
        /// <param name="bMoneyType"></param>
        /// <returns></returns>
        public static long GetCanConsumeMoney(net.EnmMoneyType bMoneyType)
        {
            var heroActor = GetHeroSceneActor();
            
            // Stays 0 when there is no hero.
            long iMoneyNum = 0;
            if (heroActor != null)
            {
                // For a bound currency, the spendable total adds its unbound counterpart. For
                // example, 300 bound gold plus 200 gold gives 500 for ENM_MONEY_TYPE_BIND_GOLD,
                // while ENM_MONEY_TYPE_GOLD gives only 200.
                switch (bMoneyType)
                {
                    case net.EnmMoneyType.ENM_MONEY_TYPE_GOLD:
                        iMoneyNum = heroActor.Attribute.GetLongAttribute((int)EnmMoney.GOLD);
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD:
                        iMoneyNum = heroActor.Attribute.GetLongAttribute((int)EnmMoney.GOLD_BIND) + heroActor.Attribute.GetLongAttribute((int)EnmMoney.GOLD); 
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_SILVER:
                        iMoneyNum = heroActor.Attribute.GetLongAttribute((int)EnmMoney.SILVER);
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:
                        iMoneyNum = heroActor.Attribute.GetLongAttribute((int)EnmMoney.SILVER_BIND) + heroActor.Attribute.GetLongAttribute((int)EnmMoney.SILVER);
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT:
                        iMoneyNum = heroActor.Attribute.GetLongAttribute((int)EnmMoney.ARM_MERIT);
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY:
                        // Family salary is read through the int accessor and widened to long,
                        // unlike the long read in GetActorMoneyByType.
                        iMoneyNum = heroActor.Attribute.GetIntAttribute((int)EnmMoney.FAMILY_SALARY);
                        break;
                    default:
                        // Remaining types go to GetActorMoneyByType, which asks Lua when the actor
                        // is the hero.
                        iMoneyNum = GetActorMoneyByType(heroActor, bMoneyType);
                        break;
                }
            }

            return iMoneyNum;
        }

        /// <summary>
        /// 根据货币类型和需要的货币数量判断获得不同的颜色
        /// </summary>
        /// <param name="bMoneyType">货币种类</param>
        /// <param name="lNeedMoneyNum">物品价格</param>
        /// <returns>sign: 钱够时为浅蓝色 反之为红色</returns>
        public static Color GetEquipMoneyColor(net.EnmMoneyType bMoneyType, long lNeedMoneyNum)
        {
            // The default colour is the RGB triple 158/193/215 scaled into Unity's 0..1 range,
            // with alpha 1.
            Color color = new Color(158.0f / 255.0f, 193.0f / 255.0f, 215.0f / 255.0f);

            long iGetMoneyNum = GetCanConsumeMoney(bMoneyType);
            // Red only when the spendable total is strictly below the price. An exact match keeps
            // the default colour; for example, 500 available against a price of 500 is not red.
            if (iGetMoneyNum < lNeedMoneyNum)
            {// 钱不够时数字显示成红色
                color = Color.red;
            }
            return color;
        }

        /// <summary>
        /// Four country-name helpers share the same five ENM_CID cases and differ only in format:
        /// bracketed full name, single character, bracketed single character and plain full name.
        /// Any other ID returns an empty string.
        /// </summary>
        public static string GetCountryName(net.ENMCountryID id)
        {
            string countryName = string.Empty;
            switch (id)
            {
                case ENMCountryID.ENM_CID_5:
                    countryName = "[豫州]";
                    break;
                case ENMCountryID.ENM_CID_4:
                    countryName = "[益州]";
                    break;
                case ENMCountryID.ENM_CID_2:
                    countryName = "[揚州]";
                    break;
                case ENMCountryID.ENM_CID_1:
                    countryName = "[青州]";
                    break;
                case ENMCountryID.ENM_CID_3:
                    countryName = "[荊州]";
                    break;
            }

            return countryName;
        }

        /// <summary>
        /// Single-character form; GetHeroCountryName uses this one.
        /// </summary>
        public static string GetCountryShortName(net.ENMCountryID id)
        {
            string countryName = string.Empty;
            switch (id)
            {
                case ENMCountryID.ENM_CID_5:
                    countryName = "豫";
                    break;
                case ENMCountryID.ENM_CID_4:
                    countryName = "益";
                    break;
                case ENMCountryID.ENM_CID_2:
                    countryName = "揚";
                    break;
                case ENMCountryID.ENM_CID_1:
                    countryName = "青";
                    break;
                case ENMCountryID.ENM_CID_3:
                    countryName = "荊";
                    break;
            }

            return countryName;
        }

        /// <summary>
        /// The same single character wrapped in square brackets.
        /// </summary>
        public static string GetCountryShortName1(net.ENMCountryID id)
        {
            string countryName = string.Empty;
            switch (id)
            {
                case ENMCountryID.ENM_CID_5:
                    countryName = "[豫]";
                    break;
                case ENMCountryID.ENM_CID_4:
                    countryName = "[益]";
                    break;
                case ENMCountryID.ENM_CID_2:
                    countryName = "[揚]";
                    break;
                case ENMCountryID.ENM_CID_1:
                    countryName = "[青]";
                    break;
                case ENMCountryID.ENM_CID_3:
                    countryName = "[荊]";
                    break;
            }

            return countryName;
        }

        /// <summary>
        /// The full name without brackets.
        /// </summary>
        public static string GetCountryNameWithNoBracket(net.ENMCountryID id)
        {
            string countryName = string.Empty;
            switch (id)
            {
                case ENMCountryID.ENM_CID_5:
                    countryName = "豫州";
                    break;
                case ENMCountryID.ENM_CID_4:
                    countryName = "益州";
                    break;
                case ENMCountryID.ENM_CID_2:
                    countryName = "揚州";
                    break;
                case ENMCountryID.ENM_CID_1:
                    countryName = "青州";
                    break;
                case ENMCountryID.ENM_CID_3:
                    countryName = "荊州";
                    break;
            }

            return countryName;
        }

        /// <summary>
        /// Returns an empty string for a null item and for any Job value outside 2..6.
        /// </summary>
        public static string GetJobNameByWeapon(GamePropsEquip kProps)
        {
            if (kProps != null)
            {
                // The Job byte comes from the item's equipment base info and is compared against
                // literal numbers rather than eEuipJob members.
                if (kProps.m_kEquipBaseInfo.Job == 2)
                {
                    return "霸刀";
                }
                else if (kProps.m_kEquipBaseInfo.Job == 3)
                {
                    return "羽扇";
                }
                else if (kProps.m_kEquipBaseInfo.Job == 4)
                {
                    return "重劍";
                }
                else if (kProps.m_kEquipBaseInfo.Job == 5)
                {
                    return "神弓";
                }
                else if (kProps.m_kEquipBaseInfo.Job == 6)
                {
                    return "銀槍";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Produces the same labels as GetJobNameByWeapon, but keyed by eEuipJob members. It adds a
        /// label for EuipJob_None, and an unmatched byte gives an empty string.
        /// </summary>
        public static string GetJobNameByWeaponType(byte bJob)
        {
            if (bJob == (byte)eEuipJob.EuipJob_None)
            {
                return "無職業";
            }
            else if (bJob == (byte)eEuipJob.EuipJob_Longsword)
            {
                return "霸刀";
            }
            else if (bJob == (byte)eEuipJob.EuipJob_Fan)
            {
                return "羽扇";
            }
            else if (bJob == (byte)eEuipJob.EuipJob_Broadsword)
            {
                return "重劍";
            }
            else if (bJob == (byte)eEuipJob.EuipJob_Bow)
            {
                return "神弓";
            }
            else if (bJob == (byte)eEuipJob.EuipJob_YinQiang)
            {
                return "銀槍";
            }

            return string.Empty;
        }

        public static net.EnmActorJobType GetJobType(byte bJob)
        {
            EnmActorJobType eType = EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE;
            // Casts the byte to eEuipJob and translates each of the five weapon classes.
            // EuipJob_None and any unlisted value keep ENM_ACTOR_JOB_TYPE_NONE.
            switch ((eEuipJob)(bJob))
            {
                    case eEuipJob.EuipJob_Longsword:
                        {
                            eType = EnmActorJobType.ENM_ACTOR_JOB_TYPE_DADAO;
                            break;
                        }
                    case eEuipJob.EuipJob_Fan:
                        {
                            eType = EnmActorJobType.ENM_ACTOR_JOB_TYPE_SHANZI;
                            break;
                        }
                    case eEuipJob.EuipJob_Broadsword:
                        {
                            eType = EnmActorJobType.ENM_ACTOR_JOB_TYPE_ZHONGJIAN;
                            break;
                        }
                    case eEuipJob.EuipJob_Bow:
                        {
                            eType = EnmActorJobType.ENM_ACTOR_JOB_TYPE_GONGJIAN;
                            break;
                        }
                    case eEuipJob.EuipJob_YinQiang:
                        {
                            eType = EnmActorJobType.ENM_ACTOR_JOB_TYPE_YINQIANG;
                            break;
                        }
            }
            return eType;
        }
        // 得到我方武器系别
        public static EnmActorJobType GetJobTypeByWeapon(SceneActor actor)
        {
            if (actor == null)
            {
                return EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE;
            }

            // EQUIP_WEAPON holds the equipped weapon's item ID. It is cast to uint for the props
            // lookup, so a negative value becomes a large ID.
            int weaponId = actor.Attribute.GetIntAttribute((int)EnmPlayer.EQUIP_WEAPON);//获取武器ID
            ClientEquipBaseInfo robInfo = ((IGamePropsSys)FW.GameKernel.Get(EServiceType.GamePropsSys)).GetPropsEquipBaseAttrByItemID((uint)weaponId);
            // With no equipment base info for that ID the result is NONE; otherwise the info's Job
            // byte decides.
            if (robInfo != null)
            {
                return GetJobType(robInfo.Job);
            }
            return EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE;
        }

        public static EnmActorJobType GetHeroJobTypeByWeapon()
        {
            // The actor manager is looked up once for the null check and again for GetHero. A
            // missing manager or hero gives NONE, and after that the weapon lookup matches
            // GetJobTypeByWeapon.
            SceneActor heroActor = ((IActorManager)FW.GameKernel.Get(EServiceType.ActorManager)) == null ? null : ((IActorManager)FW.GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (heroActor == null)
            {
                return EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE;
            }

            int weaponId = heroActor.Attribute.GetIntAttribute((int)EnmPlayer.EQUIP_WEAPON);//获取主角武器ID
            ClientEquipBaseInfo robInfo = ((IGamePropsSys)FW.GameKernel.Get(EServiceType.GamePropsSys)).GetPropsEquipBaseAttrByItemID((uint)weaponId);
            if (robInfo != null)
            {
                return GetJobType(robInfo.Job);
            }
            return EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE;
        }

        public static EnmActorJobType GetJobTypeByWeaponID(int iWeaponID)
        {
            // Needs no actor: it maps any weapon item ID straight to a job type, or NONE when the
            // props system has no equipment info for it.
            ClientEquipBaseInfo robInfo = ((IGamePropsSys)FW.GameKernel.Get(EServiceType.GamePropsSys)).GetPropsEquipBaseAttrByItemID((uint)iWeaponID);
            if (robInfo != null)
            {
                return GetJobType(robInfo.Job);
            }
            return EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE;
        }

        public static EnmActorJobType GetHeroJobTypeByCareer()
        {
            // Same hero resolution as GetHeroJobTypeByWeapon; without a hero the result is NONE.
            SceneActor heroActor = ((IActorManager)FW.GameKernel.Get(EServiceType.ActorManager)) == null ? null : ((IActorManager)FW.GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (heroActor == null)
            {
                return EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE;
            }

            // Uses the CAREERTYPE attribute instead of the equipped weapon, and truncates it to a
            // byte before the eEuipJob mapping. For example, a stored 258 becomes 2.
            int iJob = heroActor.Attribute.GetIntAttribute((int)EnmPlayer.CAREERTYPE);//获取主角职业
            return GetJobType((byte)iJob);
        }

        public static bool IsHeroEquipRightWeapon()
        {
            // Returns false when there is no hero.
            SceneActor heroActor = ((IActorManager)FW.GameKernel.Get(EServiceType.ActorManager)) == null ? null : ((IActorManager)FW.GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (heroActor == null)
            {
                return false;
            }

            int rolejob = heroActor.Attribute.GetIntAttribute((int)EnmPlayer.CAREERTYPE);  //  角色属性中的职业
            int weaponId = heroActor.Attribute.GetIntAttribute((int)EnmPlayer.EQUIP_WEAPON);    //  当前装备中的武器类型
            ClientEquipBaseInfo robInfo = ((IGamePropsSys)FW.GameKernel.Get(EServiceType.GamePropsSys)).GetPropsEquipBaseAttrByItemID((uint)weaponId);
            // True only when the equipped weapon's Job byte equals the hero's CAREERTYPE value, so
            // both must use the same numbering. Missing weapon info gives false.
            if (robInfo != null && robInfo.Job == rolejob)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 给角色属性ID获得属性中文名(配合TipAttribute)
        /// </summary>
        public static string GetAttrNameByAttrID(int iAttrID, bool disMinMax = false, bool bAssitantAttr = false)
        {
            // Maps IDs from both EnmPlayer and EnmGamePalyAttr to display names, so no two case
            // values may be numerically equal; C# rejects duplicate case labels at compile time.
            // disMinMax adds a prefix to the min and max attack entries, and bAssitantAttr swaps
            // the labels for max life and equipment base attack and defence. Several IDs share a
            // label, such as HIT and SOP_PA_HIT, and unknown IDs get 未知屬性.
            switch (iAttrID)
            {
                case (int)EnmPlayer.PA_ATTACK: { return "物理攻擊"; }
                case (int)EnmPlayer.PA_ATTACK_MIN: { return (disMinMax ? "暴擊等級" : string.Empty) + "物理攻擊"; }
                case (int)EnmPlayer.PA_ATTACK_MAX: { return (disMinMax ? "法術防禦" : string.Empty) + "物理攻擊"; }
                case (int)EnmPlayer.MA_ATTACK: { return "法術攻擊"; }
                case (int)EnmPlayer.MA_ATTACK_MIN: { return (disMinMax ? "暴擊等級" : string.Empty) + "法術攻擊"; }
                case (int)EnmPlayer.MA_ATTACK_MAX: { return (disMinMax ? "法術防禦" : string.Empty) + "法術攻擊"; }
                case (int)EnmPlayer.PA_DEFENSE: { return "物理防禦"; }
                case (int)EnmPlayer.MA_DEFENSE: { return "法術防禦"; }
                case (int)EnmPlayer.WIND_ATTACK: { return "風攻"; }
                case (int)EnmPlayer.WIND_DEFENSE: { return "風防"; }
                case (int)EnmPlayer.FIRE_ATTACK: { return "火攻"; }
                case (int)EnmPlayer.FIRE_DEFENSE: { return "火防"; }
                case (int)EnmPlayer.WATER_ATTACK: { return "水攻"; }
                case (int)EnmPlayer.WATER_DEFENSE: { return "水防"; }
                case (int)EnmPlayer.EARTH_ATTACK: { return "土攻"; }
                case (int)EnmPlayer.EARTH_DEFENSE: { return "土防"; }
                case (int)EnmPlayer.HIT: { return "命中等級"; }
                case (int)EnmPlayer.DODGE: { return "閃避等級"; }
                case (int)EnmPlayer.SEVERELY_STRIKE_GRADE: { return "重擊等級"; }
                case (int)EnmPlayer.SEVERELY_STRIKE_GRADE_EXEMPTS: { return "抗重擊等級"; }
                case (int)EnmPlayer.FATAL_STRIKE_GRADE: { return "暴擊等級"; }
                case (int)EnmPlayer.FATAL_STRIKE_GRADE_EXEMPTS: { return "抗暴擊等級"; }
                case (int)EnmPlayer.FATAL_EXCEEDS_GRADE: { return "會心等級"; }
                case (int)EnmPlayer.ACCURACY_RATE: { return "命中率"; }
                case (int)EnmPlayer.DODGE_RATE: { return "閃避率"; }       
                case (int)EnmPlayer.DISTANT_DAMAGE_EXEMPTION: { return "遠程傷害豁免"; }
                case (int)EnmPlayer.NEAR_DAMAGE_EXEMPTION: { return "近程傷害豁免"; }
                case (int)EnmPlayer.FATAL_STRIKE_ACCESSION: { return "暴擊附加"; }
                case (int)EnmPlayer.SEVERELY_STRIKE_ACCESSION: { return "重擊附加"; }
                case (int)EnmPlayer.FATAL_STRIKE_EXEMPT: { return "暴擊豁免"; }
                case (int)EnmPlayer.SEVERELY_STRIKE_EXEMPT: { return "重擊豁免"; }

                case (int)EnmPlayer.MA_HARM_GRADE: { return "法術減傷等級"; }
                case (int)EnmPlayer.FECUNDATING_FATAL_STRIKE_GRADE: { return "元素暴擊等級"; }
                case (int)EnmPlayer.RESIST_FIVEELEMENT_FATAL_STRIKE: { return "抗五行暴擊率"; }
                case (int)EnmPlayer.ADD_MA_DEFENSE: { return "增加法術防禦"; }
                case (int)EnmPlayer.INCREASE_PA_ATTACK: { return "物理增傷點數"; }
                case (int)EnmPlayer.INCREASE_MA_ATTACK: { return "法術增傷點數"; }
                case (int)EnmPlayer.LOSS_PA_ATTACK: { return "物理減傷點數"; }
                case (int)EnmPlayer.LOSS_MA_ATTACK: { return "魔法增傷點數"; }
                case (int)EnmPlayer.INCREASE_BASEATTACK: { return "增傷點數"; }
                case (int)EnmPlayer.LOSS_BASEATTACK: { return "減傷點數"; }
                case (int)EnmPlayer.INCREASE_ATTACKRATIO: { return "增傷百分比"; }
                case (int)EnmPlayer.LOSS_ATTACKRATIO: { return "減傷百分比"; }
                case (int)EnmPlayer.LOSS_DISTANCE_ATTACK: { return "遠程傷害減免"; }
                case (int)EnmPlayer.LOSS_NEAR_ATTACK: { return "近程傷害減免"; }
                case (int)EnmPlayer.FECUNDATING_CRIT_RATIO: { return "五行暴擊率"; }

                case (int)EnmPlayer.INT_POWER: { return "力量"; }
                case (int)EnmPlayer.INT_AGILITY: { return "敏捷"; }
                case (int)EnmPlayer.INT_PHYSIQUE: { return "體質"; }
                case (int)EnmPlayer.INT_INTELLECT: { return "智力"; }
                case (int)EnmPlayer.INT_SPIRIT: { return "精神"; }

                // 评分使用的属性
                case (int)EnmPlayer.SOP_PA_HIT: { return "命中等級"; }
                case (int)EnmPlayer.SOP_PA_DODGE: { return "閃避等級"; }
                case (int)EnmPlayer.SOP_PA_SEVERELY: { return "重擊等級"; }
                case (int)EnmPlayer.SOP_PA_EXEMPTS: { return "抗重擊等級"; }
                case (int)EnmPlayer.SOP_PA_FATAL: { return "暴擊等級"; }
                case (int)EnmPlayer.SOP_PA_FATAL_EXEMPT: { return "抗暴擊等級"; }
                case (int)EnmPlayer.SOP_PA_EXCEEDS_GRADE: { return "會心等級"; }
                case (int)EnmPlayer.SOP_PA_EXCEEDS_GRADE_EXEMPT: { return "抗會心等級"; }

                case (int)EnmPlayer.SOP_PA_ATTACK_FATAL: { return "暴擊附加等級"; }
                
                case (int)EnmPlayer.SOP_PA_FATAL_EXEMPTION: { return "暴擊豁免等級"; }
                case (int)EnmPlayer.SOP_PA_ATTACK_SEVERELY: { return "重擊附加等級"; }
                case (int)EnmPlayer.SOP_PA_SEVERELY_EXEMPT: { return "重擊豁免等級"; }

                case (int)EnmPlayer.SOP_PA_AddAtk: { return "物理增傷等級"; }
                case (int)EnmPlayer.SOP_PA_DecAtk: { return "物理減傷等級"; }
                case (int)EnmPlayer.SOP_MA_AddAtk: { return "法術增傷等級"; }
                case (int)EnmPlayer.SOP_MA_DecAtk: { return "法術減傷等級"; }
                case (int)EnmPlayer.SOP_FIVE_ELEMENT_CRIT_RATIO: { return "元素暴擊等級"; }
                case (int)EnmPlayer.SOP_RESIST_FIVE_ELEMENT_CRIT_RATIO: { return "抗五行暴擊率"; }
                case (int)EnmPlayer.INCREASE_MAXLIFE: { return bAssitantAttr ? "副將生命值" : "增加生命值"; }
                case (int)EnmPlayer.INCREASE_MAXMANA: { return "增加魔法值"; }

                case (int)EnmPlayer.MOVEMENT_SPEED_IN_RIDINGHORSE: { return "騎馬速度"; }

                // Max life and current life share one label.
                case (int)EnmGamePalyAttr.GAMEPLAYATTR_MAXLIFE: 
                case (int)EnmGamePalyAttr.GAMEPLAYATTR_CURLIFE: 
                {
                        return "生命值";
                }          
                  
                // The current attack-ratio and defence-ratio IDs share one label.
                case (int)EnmGamePalyAttr.GAMEPLAYATTR_CURATTACKRATIO: 
                case (int)EnmGamePalyAttr.GAMEPLAYATTR_CURDEFENSERATIO:
                {
                        return "增傷百分比";
                }                  
                    
                case (int)EnmPlayer.PHYSICS_ATTACK: return "基礎攻擊";
                case (int)EnmPlayer.PHYSICS_DEFENCE: return "基礎防禦";
                case (int)EnmPlayer.EQUIP_PHYSICS_ATTACK: return bAssitantAttr ? "副將基礎攻擊" : "全身基礎攻擊";
                case (int)EnmPlayer.EQUIP_PHYSICS_DEFENCE: return bAssitantAttr ? "副將基礎防禦" : "全身基礎防禦";
                default: return "未知屬性";
            }
        }

        /// <summary>
        /// Sorts in place with List.Sort. With bFriendlyTargets, team members come first, then,
        /// with bSortByBlood, lower current/max HP ratio. After that comes nearer serverPos to
        /// hostPos, then a smaller angle from hostForward, then higher NpcQuility when both are
        /// NPCs. The HP step only runs when bFriendlyTargets is set. List.Sort is not stable, so
        /// pairs that compare as 0 can end up in any order.
        /// </summary>
        static public void SortActorList(List<SceneActor> actorList, Vector3 hostPos, Vector3 hostForward, bool bFriendlyTargets = false, bool bSortByBlood = false)
        {
            // Lists of zero or one entry are already ordered and are left untouched.
            if (actorList.Count < 2)
            {
                return;
            }
            actorList.Sort((SceneActor a, SceneActor b) =>
            {
                if (bFriendlyTargets)
                {
                    // Team membership is keyed by the ROLE_ID attribute. When both or neither are
                    // members, the comparison falls through to the HP ratio and then to distance.
                    bool bIsTeamA = TeamSys.Instance.IsTeamMember(a.Attribute.GetUlongAttribute((int)EnmActor.ROLE_ID));
                    bool bIsTeamB = TeamSys.Instance.IsTeamMember(b.Attribute.GetUlongAttribute((int)EnmActor.ROLE_ID));
                    if (bIsTeamA)
                    {
                        if (!bIsTeamB)
                        {
                            return -1;
                        }
                    }
                    else if (bIsTeamB)
                    {
                        return 1;
                    }
                    // 按血量再排
                    if (bSortByBlood)
                    {
                        long lCurHPA = a.Attribute.GetLongAttribute((int)EnmPlayer.CURLIFE);
                        long lMaxHPA = a.Attribute.GetLongAttribute((int)EnmPlayer.MAXLIFE);
                        // The float ratio orders by how wounded each actor is; for example,
                        // 300/1200 = 0.25 sorts before 900/1000 = 0.9. A MAXLIFE of 0 gives
                        // infinity, or NaN when current life is also 0. NaN is neither less nor
                        // greater than anything, so that pair falls through to distance.
                        float fRatioA = lCurHPA / (float)lMaxHPA;
                        long lCurHPB = b.Attribute.GetLongAttribute((int)EnmPlayer.CURLIFE);
                        long lMaxHPB = b.Attribute.GetLongAttribute((int)EnmPlayer.MAXLIFE);
                        float fRatioB = lCurHPB / (float)lMaxHPB;
                        if (fRatioA < fRatioB)
                        {
                            return -1;
                        }
                        else if (fRatioA > fRatioB)
                        {
                            return 1;
                        }
                    }
                }

                // Distance uses the server-side position, not the rendered transform.
                Vector3 posA = a.serverPos;
                Vector3 posB = b.serverPos;
                // Squared distances keep the same order without a square root. The angle tie-break
                // only runs on exact float equality.
                float fSqrMagnitudeA = (posA - hostPos).sqrMagnitude;
                float fSqrMagnitudeB = (posB - hostPos).sqrMagnitude;
                if (fSqrMagnitudeA == fSqrMagnitudeB)
                {
                    // Vector3.Angle returns an unsigned 0..180 degrees, so targets mirrored left
                    // and right of hostForward tie.
                    float fAngleA = Vector3.Angle(hostForward, posA - hostPos);
                    float fAngleB = Vector3.Angle(hostForward, posB - hostPos);
                    if (fAngleA == fAngleB)
                    {
                        if (a.type == eActorType.eNPC&&b.type == eActorType.eNPC)
                        {                            
                            // Relies on every eNPC-typed actor being an NPCActor instance, because
                            // the as-casts are dereferenced without a null check.
                            NPCActor npcA = a as NPCActor;
                            NPCActor npcB = b as NPCActor;

                            if (npcA.m_PropertyInfo.NpcQuility > npcB.m_PropertyInfo.NpcQuility)
                            {
                                return -1;
                            }
                            else if (npcA.m_PropertyInfo.NpcQuility < npcB.m_PropertyInfo.NpcQuility)
                            {
                                return 1;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                        // Equal distance and angle with at least one non-NPC counts as a tie.
                        return 0;
                    }
                    else if (fAngleA < fAngleB)
                    {
                        return -1;
                    }
                    return 1;
                }
                else if (fSqrMagnitudeA < fSqrMagnitudeB)
                {
                    return -1;
                }
                return 1;
            }
            );
        }

        /// <summary>
        /// The central hero lookup. It returns null when the service is missing or is not an
        /// IActorManager, or when the manager has no hero.
        /// </summary>
        static public SceneActor GetHeroSceneActor()
        {
            IActorManager actorManager = FW.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorManager != null)
            {
                return actorManager.GetHero();
            }
            return null;
        }

        static public ENMGender GetHeroGender()
        {
            SceneActor actor = GetHeroSceneActor();

            if (actor != null)
            {
                // SEX is stored as a byte and cast to ENMGender. Without a hero the result is
                // male.
                return (ENMGender)actor.Attribute.GetByteAttribute((int)EnmPlayer.SEX);
            }

            return ENMGender.ENM_GENDER_MALE;
        }

        static public byte GetHeroCountryID()
        {
            SceneActor actor = GetHeroSceneActor();

            if (actor != null)
            {
                // The country is stored as a byte attribute. Without a hero the fallback is ID 1.
                return actor.Attribute.GetByteAttribute((int)EnmPlayer.COUNTRYID);
            }
            return 1;
        }

        static public string GetHeroCountryName()
        {
            // The byte is cast to ENMCountryID, so the result is the single-character name, or an
            // empty string for an ID outside the five handled.
            ENMCountryID cid = (ENMCountryID)GetHeroCountryID();
            return GetCountryShortName(cid);
        }

        public static int GetHeroLevel()
        {
            int level = 0;
            IActorManager actorManager = FW.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorManager != null)
            {
                SceneActor actor = actorManager.GetHero();
                if (actor != null)
                {
                    // Returns 0 unless both the manager and the hero exist.
                    level = actor.Attribute.GetIntAttribute((int)EnmPlayer.USERLEVEL);
                }
            }
            return level;
        }
        // 官衔
        public static int GetHeroSalary()
        {
            int salary = 0;
            IActorManager actorManager = FW.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorManager != null)
            {
                SceneActor actor = actorManager.GetHero();
                if (actor != null)
                {
                    // Reads the FAMILY_SALARY money slot through the int accessor; the result is 0
                    // without a manager or hero.
                    salary = actor.Attribute.GetIntAttribute((int)EnmMoney.FAMILY_SALARY);
                }
            }
            return salary;
        }

        public static string GetHeroName()
        {
            // This is a hard cast, unlike the as-cast in GetHeroSceneActor. A registered service
            // of another type throws InvalidCastException instead of being treated as missing.
            IActorManager actorManager = (IActorManager)FW.GameKernel.Get(EServiceType.ActorManager);
            if (actorManager != null)
            {
                SceneActor actor = actorManager.GetHero();
                if (actor != null)
                {
                    return actor.Attribute.GetStringAttribute((int)EnmPlayer.NAME);
                }
            }
            // An empty string when there is no hero.
            return string.Empty;
        }

        public static ulong GetHeroRoleID()
        {
            IActorManager actorManager = (IActorManager)FW.GameKernel.Get(EServiceType.ActorManager);
            if (actorManager != null)
            {
                SceneActor actor = actorManager.GetHero();
                if (actor != null)
                {
                    // ROLE_ID is a 64-bit unsigned attribute; the result is 0 when there is no
                    // hero.
                    return actor.Attribute.GetUlongAttribute((int)EnmActor.ROLE_ID);
                }
            }
            return 0;
        }

        public static Sprite GetHeroPortraitSprite()
        {
            // Returns whatever sprite the head UI currently shows for the player, or null when the
            // head UI or its image is absent.
            HeadUI headUi = HeadUI.GetHeadUI();
            if (headUi != null && headUi.m_imagePlayerHead != null)
            {
                return headUi.m_imagePlayerHead.sprite;
            }
            return null;
        }

        public static Sprite GetPortraitBySex(ENMGender sex)
        {
            HeadUI headUi = HeadUI.GetHeadUI();
            if (headUi != null && headUi.m_HeadSprites != null)
            {
                // Index 0 is used for male and index 1 for every other gender, so m_HeadSprites
                // needs at least two entries.
                if (sex == ENMGender.ENM_GENDER_MALE)
                {
                    return headUi.m_HeadSprites[0];
                }
                else {
                    return headUi.m_HeadSprites[1];
                }
            }
            return null;
        }

        public static Sprite GetPortrait(int iCharType)
        {
            HeadUI headUi = HeadUI.GetHeadUI();
            // The character-type service is used without a null check, and before the head UI is
            // checked.
            var chartypedata = FW.GameKernel.Get<ICharacterTypeData>(EServiceType.CharacterTypeData);
            string hard = chartypedata.GetHeaderRes(iCharType);
            // A sprite matches either the bare resource name or the name with the MainUI_RGB_32_
            // prefix; for example, resource abc matches a sprite named abc or MainUI_RGB_32_abc.
            // The first match in array order wins, and no match gives null.
            string orghard = "MainUI_RGB_32_" + hard;
            if (headUi != null && headUi.m_HeadSprites != null)
            {
                for (int i = 0; i < headUi.m_HeadSprites.Length; i++)
                {
                    if (headUi.m_HeadSprites[i].name == hard||headUi.m_HeadSprites[i].name == orghard)
                    {
                        return headUi.m_HeadSprites[i];
                    }
                }
            }
            return null;
        }
    }
}
