/*
 * Manages the star-suite and ride-suite effects attached to a scene actor, and holds tooltip lines
 * for suites. EquipSuiteActorComponent reacts to sight, attribute and LOD changes by tearing down
 * and rebuilding effects. Star-suite effects go through a StarSuiteEffectContext, while ride
 * effects are created directly through the effect manager and kept in a list.
 * StarSuiteEffectContext reads the effect table row for a star level and creates weapon, body and
 * extra effects, keyed per part so an unchanged effect id is not created twice. EquipSuiteTip
 * collects formatted attribute lines for the current and next suite level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    public class EquipSuiteActorComponent : BaseActorComponent
    {
        /// <summary>
        /// Color suite ids are plain fields cleared on Reset, unlike the star-suite ids, which live
        /// in the owner's attribute set.
        /// </summary>
        private int m_ColorSuiteId;
        private int m_RideColorSuiteId;

        /// <summary>
        /// Ride effects currently alive; ExecuteRideEffect fills it and UnExecuteRideEffect empties
        /// it.
        /// </summary>
        private List<EffectObject> m_RideEffectList = new List<EffectObject>();

        /// <summary>
        /// Non-null while star-suite effects exist; UnExecuteEffect relies on this to decide
        /// whether to decrement the non-hero effect counter.
        /// </summary>
        private StarSuiteEffectContext m_StarSuiteEffectContext;

        public override void Initialize()
        {
            m_UpdateType = eUpdateType.NoUpdate;
            m_type = eActorComponentType.eEquipSuiteActor;
            base.Initialize();
        }

        public override void UnInitialize()
        {
            base.UnInitialize();
        }

        public override void Reset()
        {
            // Both effect sets are destroyed before the ids are cleared and the base reset runs.
            UnExecuteEffect();
            UnExecuteRideEffect();

            m_ColorSuiteId = 0;
            m_RideColorSuiteId = 0;

            base.Reset();
        }

        /// <summary>
        /// Backed by the owner's StarSuiteId attribute; a value of 0 makes ExecuteEffect create
        /// nothing.
        /// </summary>
        public int starSuiteId
        {
            get
            {
                return m_OwnerActor.Attribute.GetIntAttribute((int)eActorIntAttribute.StarSuiteId);
            }

            set
            {
                m_OwnerActor.Attribute.SetIntAttribute((int)eActorIntAttribute.StarSuiteId, value);
            }
        }

        /// <summary>
        /// Backed by the owner's RideStarSuiteId attribute; this is the suite that
        /// ExecuteRideEffect looks up.
        /// </summary>
        public int rideStarSuiteId
        {
            get
            {
                return m_OwnerActor.Attribute.GetIntAttribute((int)eActorIntAttribute.RideStarSuiteId);
            }

            set
            {
                m_OwnerActor.Attribute.SetIntAttribute((int)eActorIntAttribute.RideStarSuiteId, value);
            }
        }


        public int colorSuiteId
        {
            get
            {
                return m_ColorSuiteId;
            }
            set
            {
                m_ColorSuiteId = value;
            }
        }

        public int rideColorSuiteId
        {
            get
            {
                return m_RideColorSuiteId;
            }

            set
            {
                m_RideColorSuiteId = value;
            }
        }

        /// <summary>
        /// On entering sight, star effects are built only when the Ready attribute is 0; ride
        /// effects are always cleared first and rebuilt only when the owner's ride status is
        /// Riding.
        /// </summary>
        public override void OnActorInSight(SceneActor actor)
        {
            int nReady = m_OwnerActor.Attribute.GetIntAttribute((int)eActorIntAttribute.Ready);
            if (nReady == 0)
            {
                ExecuteEffect();
            }

            UnExecuteRideEffect();

            // The ride status is read from the owner.
            byte riderStatus = m_OwnerActor.Attribute.GetByteAttribute((int)eActorByteAttribute.RideStatus);
            if (riderStatus == (byte)EnmActorRideStatus.Riding)
            {
                ExecuteRideEffect(rideStarSuiteId);
            }

        }

        /// <summary>
        /// Removes both effect sets but keeps the suite ids, so OnActorInSight can rebuild them.
        /// </summary>
        public override void OnActorOutSight(SceneActor actor)
        {
            UnExecuteEffect();
            UnExecuteRideEffect();
        }


        /// <summary>
        /// StarSuiteId and EquipId changes both rerun ExecuteEffect, which clears the old star
        /// effects itself; the equipped weapon matters because it decides the job-specific weapon
        /// effect. A RideStarSuiteId change swaps the ride effects, and other attributes are
        /// ignored.
        /// </summary>
        public override void OnModifyIntAttribute(int arrId, int oldValue, int newValue)
        {
            if ((int)eActorIntAttribute.StarSuiteId == arrId)
            {
                ExecuteEffect();
            }
            else if ((int)eActorIntAttribute.RideStarSuiteId == arrId)
            {
                UnExecuteRideEffect();
                ExecuteRideEffect(rideStarSuiteId);
            }
            else if ((int)eActorIntAttribute.EquipId == arrId)
            {
                ExecuteEffect();
            }

        }


        /// <summary>
        /// Rebuilds both effect sets so they are created again under the new LOD; the ride suite id
        /// read here is the same value rideStarSuiteId returns.
        /// </summary>
        public override void OnEffectLodChanged()
        {
            UnExecuteEffect();
            ExecuteEffect();

            UnExecuteRideEffect();
            int rideSuitId = m_OwnerActor.Attribute.GetIntAttribute((int)eActorIntAttribute.RideStarSuiteId);
            ExecuteRideEffect(rideSuitId);
        }


        /// <summary>
        /// Creates the ride effects for a suite id on the owner's game object. It returns early
        /// when the mount skeleton is not loaded, when simplified resources are in use, when the
        /// LOD is negative or when the suite has no data. The LOD serves only as this gate, since
        /// CreateEffect receives 0 as its second argument rather than nLOD.
        /// </summary>
        public void ExecuteRideEffect(int suitid)
        {
            if (m_OwnerActor.IsLoadedMountedSkeleton() == false)
            {
                return;
            }

			PlayerActor thePlayActor = m_OwnerActor as PlayerActor;
			if(thePlayActor != null && thePlayActor.m_bUsingSimplifiedResource)
			{
				//使用简化资源的时候不显示特效
				return;
			}

            int nLOD = EffectManager.GetActorEffectLOD(m_OwnerActor, null);
            if (nLOD < 0)
            {
                return;
            }

            
            IEquipSuiteSys iEquipSuiteSys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
            if (iEquipSuiteSys != null)
            {
                ClientEquipSuiteData csuitData = iEquipSuiteSys.GetEquipSuiteData(suitid);
                if (csuitData != null)
                {
                    //如果已经有effect就先unexecute;
                    if (m_RideEffectList.Count > 0)
                    {
                        UnExecuteRideEffect();
                    }

                    // RideSystem fills this list with effect resource ids for the suite subtype;
                    // each id may yield several EffectObjects, and all of them go into
                    // m_RideEffectList.
                    List<int> rideEffectList = new List<int>();
                    RideSystem.GetRideEffectRes(csuitData.SuiteSubtype, rideEffectList);

                    for (int i = 0; i < rideEffectList.Count; i++)
                    {                           
                        GameObject parentObj = m_OwnerActor.gameObject;
                        if (parentObj != null)
                        {
                            List<EffectObject> relist = GameKernel.Get<IEffectManager>(EServiceType.EffectManager).CreateEffect(rideEffectList[i], 0, true, parentObj, false, null, false);
                            if (relist != null)
                            {
                                m_RideEffectList.AddRange(relist);
                            }
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Destroys every ride effect and empties the list; if the effect manager is unavailable,
        /// the list is left unchanged.
        /// </summary>
        public void UnExecuteRideEffect()
        {
            IEffectManager iEffectMgr = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
            if (iEffectMgr != null)
            {
                for (int j = 0; j < m_RideEffectList.Count; j++)
                {
                    iEffectMgr.DestroyEffect(m_RideEffectList[j]);
                }
                m_RideEffectList.Clear();
            }
        }

        /// <summary>
        /// Rebuilds the star-suite effects. The first guards (no game object, no player port, Ready
        /// not 0, simplified resources) return before anything is removed, so existing effects
        /// survive. After UnExecuteEffect, a zero suite id, a missing hero, a negative LOD, a
        /// missing service or a non-star suite leave no effects.
        /// </summary>
        void ExecuteEffect()
        {
            if (m_OwnerActor.gameObject == null)
            {
                return;
            }

            PlayerPort playerport = m_OwnerActor.playerPort;
            if (playerport == null)
            {
                return;
            }

            int nReady = m_OwnerActor.Attribute.GetIntAttribute((int)eActorIntAttribute.Ready);
            if (nReady != 0)
            {
                return;
            }

			PlayerActor thePlayActor = m_OwnerActor as PlayerActor;
			if(thePlayActor != null && thePlayActor.m_bUsingSimplifiedResource)
			{
				//使用简化资源的时候不显示特效
				return;
			}

            UnExecuteEffect();

            int starSuitId = starSuiteId;            
            if (starSuitId == 0)
            {
                return;
            }

            bool bNonHero = !m_OwnerActor.m_bIsHero;
            IActorManager iActorMngr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (iActorMngr == null)
            {
                return;
            }
            SceneActor heroActor = iActorMngr.GetHero();
            if (heroActor == null)
            {
                return;
            }
            // The hero is passed to the LOD lookup, so without a hero no star effect is shown even
            // for other actors.
            int nLOD = EffectManager.GetActorEffectLOD(m_OwnerActor, heroActor);
            if (nLOD < 0)
            {
                return;
            }

            byte gender = m_OwnerActor.Attribute.GetByteAttribute((int)eActorByteAttribute.Sex);
            bool bMaleAvatar = gender == (byte)EnmActorSex.Male ? true : false;

            IEquipSuiteSys iEquipSuiteSys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
            if (iEquipSuiteSys == null)
            {
                return;
            }
            ClientEquipSuiteData drStarSuite = iEquipSuiteSys.GetEquipSuiteData(starSuitId);
            if (drStarSuite != null)
            {
                if (drStarSuite.SuiteType == (int)EnmSuitType.INPUT_SUIT_STAR)
                {                   
                    // 装备职业
					eEuipJob eJob = eEuipJob.EuipJob_Common;
                    // With no weapon (id 0 or less) the job stays Common, which matches no weapon
                    // case in StarSuiteEffectContext.ExecuteEffect, so no weapon effect is made.
                    int weaponId = m_OwnerActor.Attribute.GetIntAttribute((int)eActorIntAttribute.EquipId);
					if(weaponId > 0)
					{
                        ClientEquipBaseInfo baseInfo = Singleton<GamePropsSys>.Instance.GetPropsEquipBaseAttrByItemID( (uint)weaponId );
                        eJob = (eEuipJob)baseInfo.Job;
					}
                    // For star suites the subtype is the star level, which selects the effect
                    // table row.
                    int nStarLevel = drStarSuite.SuiteSubtype;

                    // A fresh context is built on every rebuild, so its per-part cache starts
                    // empty and every part with a positive id is created.
                    m_StarSuiteEffectContext = new StarSuiteEffectContext(eJob, nStarLevel, bMaleAvatar, false, playerport);

                    m_StarSuiteEffectContext.ExecuteEffect(nLOD, m_OwnerActor.m_bIsHero);
                    // Counts non-hero effect sets globally; the UnExecuteEffect call above
                    // decrements under the same non-hero condition, so rebuilding does not make
                    // the count grow.
                    if (bNonHero)
                    {
                        EffectManager.m_nCurrentNonHeroEffectCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when a context exists, so repeated calls cannot decrement twice, and the
        /// counter is never taken below zero.
        /// </summary>
        void UnExecuteEffect()
        {
            if (m_StarSuiteEffectContext != null)
            {
                m_StarSuiteEffectContext.UnExecuteEffect();
                m_StarSuiteEffectContext = null;

                if (!m_OwnerActor.m_bIsHero)
                {
                    if (EffectManager.m_nCurrentNonHeroEffectCount > 0)
                    {
                        EffectManager.m_nCurrentNonHeroEffectCount--;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Holds one actor's star-suite effects for one star level, split into parts: the weapon under
    /// key -2, the body under -1 and each extra effect under its array index, so the keys never
    /// collide.
    /// </summary>
    public class StarSuiteEffectContext
    {
        public int m_SunCount;
        public int m_MoonCount;
        public int m_StarCount;
        public int m_StarLevel;
        public PlayerPort m_PlayerPort;

        bool m_bMaleAvatar;
        eEuipJob m_eJob;

        IEffectManager m_EffectManager;

        /// <summary>
        /// The effects created for one part, together with the effect id they were made for.
        /// </summary>
        class ApartEffectInfo
        {
            public int m_PartId;
            public int m_EffectId;
            public List<EffectObject> m_EffectList;
            public void DestroyEffect()
            {
                if (m_EffectList != null && m_EffectList.Count > 0)
                {
                    IEffectManager effectMgr = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
                    for (int i = 0; i < m_EffectList.Count; i++)
                    {
                        effectMgr.DestroyEffect(m_EffectList[i]);
                    }
                    m_EffectList.Clear();
                }
            }
        }

        pelnelix.ClientStarSuiteEffect m_StarSuiteEffectBin;

        Dictionary<int, ApartEffectInfo> m_AllEffectInfoDict = new Dictionary<int, ApartEffectInfo>();

        GameObject m_RootGo;



        /// <summary>
        /// Splits the star level into suns, moons and stars: if SunMaxCount were 9 and MoonMaxCount
        /// 3, level 14 gives 1 sun with 5 left over, then 1 moon and 2 stars. isUIAvatar is not
        /// stored. Effects attach under the player port's game object.
        /// </summary>
        public StarSuiteEffectContext(eEuipJob job, int starLevel, bool isMale, bool isUIAvatar, PlayerPort playerPort)
        {
            m_eJob = job;
            m_StarLevel = starLevel;
            m_bMaleAvatar = isMale;
            m_PlayerPort = playerPort;

            m_SunCount = starLevel / ((int)EnmStarSuiteType.SunMaxCount);
            int nLeftStarCount = starLevel % ((int)EnmStarSuiteType.SunMaxCount);
            m_MoonCount = nLeftStarCount / ((int)EnmStarSuiteType.MoonMaxCount);
            m_StarCount = nLeftStarCount % ((int)EnmStarSuiteType.MoonMaxCount);

            m_RootGo = m_PlayerPort.gameObject;

            m_EffectManager = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
        }


        /// <summary>
        /// Reads the effect table row keyed by the star level and returns quietly when the data
        /// center or the row is missing. Each part first goes through TryExecuteApartEffectInfo,
        /// and an effect is created only when its id is positive and that call returned true.
        /// </summary>
        public void ExecuteEffect(int nLOD = 0, bool bIsHero = false)
        {
            IDataCenter iDataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (iDataCenter == null)
            {
                return;
            }

            m_StarSuiteEffectBin = iDataCenter.GetTableData<pelnelix.ClientStarSuiteEffect>((uint)m_StarLevel, 0) as ClientStarSuiteEffect;
            if (m_StarSuiteEffectBin == null)
            {
                return;
            }


            int weaponResId = 0;
            // Jobs without a case here, such as Common, keep weapon id 0 and get no weapon effect.
            switch (m_eJob)
            {
                case eEuipJob.EuipJob_Longsword:
                    {
                        weaponResId = m_StarSuiteEffectBin.weaponLongswordFx;
                    }
                    break;

                case eEuipJob.EuipJob_Fan:
                    {
                        weaponResId = m_StarSuiteEffectBin.weaponFanFx;
                    }
                    break;

                case eEuipJob.EuipJob_Broadsword:
                    {
                        weaponResId = m_StarSuiteEffectBin.weaponBroadswordFx;
                    }
                    break;

                case eEuipJob.EuipJob_Bow:
                    {
                        weaponResId = m_StarSuiteEffectBin.weaponBowFx;
                    }
                    break;

                case eEuipJob.EuipJob_YinQiang:
                    {
                        weaponResId = m_StarSuiteEffectBin.weaponYingQiang;
                    }
                    break;
            }

            bool b_execute_flag = false;
            ApartEffectInfo weaponEffectInfo = new ApartEffectInfo();
            b_execute_flag = TryExecuteApartEffectInfo(-2, weaponResId, out weaponEffectInfo);
            if (weaponResId > 0)
            {
                if (b_execute_flag)
                {
                    // One weapon effect set is created per bound weapon instance, so an actor
                    // holding two weapons gets two sets in the same part's list.
                    foreach (WeaponDescriptor weaponDesc in m_PlayerPort.weaponBinders)
                    {
                        if (weaponDesc != null && weaponDesc.weaponInstance != null)
                        {
                            List<EffectObject> relist = m_EffectManager.CreateEffect(weaponResId, nLOD, true, weaponDesc.weaponInstance.m_GameObject, bIsHero, null, true);
                            if (relist != null)
                            {
                                weaponEffectInfo.m_EffectList.AddRange(relist);
                            }
                        }
                    }
                }
            }

            int bodyResId = 0;
            // The body effect depends on the avatar's sex and attaches to the root object rather
            // than to a weapon.
            if (m_bMaleAvatar)
            {
                bodyResId = m_StarSuiteEffectBin.bodyMaleFx;
            }
            else
            {
                bodyResId = m_StarSuiteEffectBin.bodyFemaleFx;
            }

            ApartEffectInfo userEffectInfo = new ApartEffectInfo();
            b_execute_flag = TryExecuteApartEffectInfo(-1, bodyResId, out userEffectInfo);
            if (bodyResId > 0)
            {
                if (b_execute_flag)
                {
                    List<EffectObject> relist = m_EffectManager.CreateEffect(bodyResId, nLOD, true, m_RootGo, bIsHero, null, false);
                    if (relist != null)
                    {
                        userEffectInfo.m_EffectList.AddRange(relist);
                    }
                }
            }

            // Extra effects use their array index as the part key and attach to the root object.
            int nExtraFxArrLen = m_StarSuiteEffectBin.extraFxArr.Length;
            for (int i = 0; i < nExtraFxArrLen; i++)
            {
                int extraResId = m_StarSuiteEffectBin.extraFxArr[i];

                ApartEffectInfo extraEffectInfo = new ApartEffectInfo();
                b_execute_flag = TryExecuteApartEffectInfo(i, extraResId, out extraEffectInfo);
                if (extraResId > 0)
                {
                    if (b_execute_flag)
                    {
                        List<EffectObject> relist = m_EffectManager.CreateEffect(extraResId, nLOD, true, m_RootGo, bIsHero, null, false);
                        if (relist != null)
                        {
                            extraEffectInfo.m_EffectList.AddRange(relist);
                        }
                    }
                }
            }
        }

        public void UnExecuteEffect()
        {
            // Destroys the effects recorded in every part.
            var it = m_AllEffectInfoDict.GetEnumerator();
            while(it.MoveNext())
            {
                List<EffectObject> effList = it.Current.Value.m_EffectList;
                if (effList != null && effList.Count > 0)
                {
                    for (int i = 0; i < effList.Count; i++)
                    {
                        m_EffectManager.DestroyEffect(effList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 检查m_AllEffectInfoDict,是否有类型相同Effect ID的情况。
        /// </summary>
        /// <returns></returns>
        bool TryExecuteApartEffectInfo(int partId, int effectId, out ApartEffectInfo apartEffectInfo)
        {            
            // Returns true when the part is new, or when its stored id differs from effectId, in
            // which case the old effects are destroyed first. Returns false when the same id is
            // already recorded, so the caller does not create it again. A new part is registered
            // with an empty list even when effectId is 0.
            bool b_execute = true;
            if (m_AllEffectInfoDict.TryGetValue(partId, out apartEffectInfo))
            {
                if (apartEffectInfo.m_EffectId != effectId)
                {
                    b_execute = true;
                    apartEffectInfo.DestroyEffect();
                }
                else
                {
                    //上次特效ID和本次特效一致，不再重新播放
                    b_execute = false;
                }
            }
            else
            {                
                apartEffectInfo = new ApartEffectInfo();
                apartEffectInfo.m_PartId = -1;
                apartEffectInfo.m_EffectId = effectId;
                apartEffectInfo.m_EffectList = new List<EffectObject>();
                m_AllEffectInfoDict.Add(partId, apartEffectInfo);    
            }

            return b_execute;
        }
    }

    /// <summary>
    /// 套装属性显示统一Tip格式类型
    /// </summary>
    public class EquipSuiteTip
    {
        /// <summary>
        /// One tooltip line: a format string and the parameter substituted into it, each with its
        /// own color code.
        /// </summary>
        public class AttrNode
        {
            public string m_FmtStr;         // 格式化部分
            public int m_FmtColor;

            public string m_Param;          // 参数部分
            public int m_ParamColor;

            /// <summary>
            /// A single-string line has no parameter and uses color code 1 for both parts.
            /// </summary>
            public AttrNode(string fmtStr)
            {
                m_FmtStr = fmtStr;
                m_FmtColor = 1;
                m_Param = null;
                m_ParamColor = 1;
            }

            public AttrNode(string fmtStr, string paramStr, int fmtColor, int paramColor)
            {
                m_FmtStr = fmtStr;
                m_FmtColor = fmtColor;

                m_Param = paramStr;
                m_ParamColor = paramColor;
            }

            /// <summary>
            /// Substitutes m_Param into the format's {0} placeholder; the color codes are not
            /// applied here.
            /// </summary>
            public override string ToString()
            {
                return string.Format(m_FmtStr, m_Param);
            }
        }

        public string m_Title;              // Tip顶部标题

        public List<AttrNode> m_CurSuiteInfoList; // 当前套装属性信息

        public List<AttrNode> m_NextSuiteInfoList; // 下一级套装属性信息

        /// <summary>
        /// Neither constructor sets this node, so it stays null until assigned, and GetTotalCount
        /// counts it only when present.
        /// </summary>
        public AttrNode m_StarDefenseAttrNode; // 星级防御属性信息

        public EquipSuiteTip()
        {
            m_Title = string.Empty;
            m_CurSuiteInfoList = new List<AttrNode>();
            m_NextSuiteInfoList = new List<AttrNode>();
        }

        public EquipSuiteTip(string title)
        {
            m_Title = title;
            m_CurSuiteInfoList = new List<AttrNode>();
            m_NextSuiteInfoList = new List<AttrNode>();
        }

        /// <summary>
        /// Unlike the one-argument AttrNode constructor, these helpers default both colors to 0.
        /// </summary>
        public void AddCurAttrNode(string fmtStr, string paramStr,int fmtColor=0,int paramColor=0)
        {
            AttrNode node = new AttrNode(fmtStr, paramStr,fmtColor,paramColor);
            m_CurSuiteInfoList.Add(node);
        }

        public void AddNextAttrNode(string fmtStr, string paramStr,int fmtColor=0,int paramColor=0)
        {
            AttrNode node = new AttrNode(fmtStr, paramStr,fmtColor,paramColor);
            m_NextSuiteInfoList.Add(node);
        }

        /// <summary>
        /// For example, 3 current lines, 2 next lines and a star defense node give 6.
        /// </summary>
        public int GetTotalCount()
        {
            int TotalCount = m_StarDefenseAttrNode == null ? 0 : 1;

            TotalCount += m_CurSuiteInfoList.Count + m_NextSuiteInfoList.Count;

            return TotalCount;
        }

    }


}
