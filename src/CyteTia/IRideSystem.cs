/*
 * Declares the ride service: opening and closing the ride UI, looking up owned rides by 64-bit GID
 * or slot, config lookups for breed, lock, inherit, refine, skill, growth and TM costs, and
 * requests to free, set the major ride, change ride state, breed, inherit, refine, save, sell,
 * rename and learn skills. Results reach listeners through plain m_ events and through FastEvent
 * properties. Four UI methods each match a FastEvent's parameter list exactly:
 * UpdateRidePotentialPannel, FocusOpenRidePotentialPannel, SwitchRidePotentialPannel and
 * WatchRideQiannengUI.
 */
using System;
using System.Collections.Generic;
using pelnelix;

namespace CyteTia
{
    internal interface IRideSystem
    {
        event OnChangeMajorRideCallback m_EventOnChangeMajorRide;
        event OnChangeRideStateCallback m_EventOnChangeRideState;
        event OnUpdateRideInfoCallback m_EventOnUpdateRideInfo;
        event OnUpdateSingleRideInfoCallback m_EventOnUpdateSingleRideInfo;
        event OnUpdateRideCountCallback m_OnUpdateRideCountCallback;
        event OnBreedStateCallback m_EventBreedStateChanged;
        event OnRefineInheritCallback m_EventRefineCallback;
        event OnSkillInheritCallback m_EventSkillInherit;
        event OnRifineOKCallback m_OnRifineOKCallback;
        event OnLearnOKCallback m_OnLearnOKCallback;
        event OnSellOKCallback m_OnSellOKCallback;
        event OnGlobalInfoOk m_OnGlobalInfoOkCallBack;
        event OnSaveOKCallback m_OnSaveOKCallback;
        event OnGetSmallHorseEvent m_OnGetSmallHorse;

        FastEvent<OnCheckRedPoint> OnCheckRedPointEvent { get; }
        FastEvent<Action<int, RideInfo>> OnUpdateRidePotentialPannel { get; }
        FastEvent<Action<int>> OnFocusOpenRidePotentialPannel { get; }
        FastEvent<Action<int, bool, RideInfo>> OnSwitchRidePotentialPannel { get; }
        FastEvent<Action<UInt64, UInt64>> OnLiXianUpgrade { get; }
        FastEvent<Action<bool, bool, GamePropsEquip, int>> OnWatchRideQianneng { get; }

        /// <summary>
        /// subpanelid selects the panel, reason defaults to -1, and any extra values go through
        /// params object[].
        /// </summary>
        void ShowRideUI(int subpanelid, int reason = -1, params object[] paras);
        void CloseRideUI();

        RideResInfo GetRideResInfo(uint rideID);
        int GetRideCount();
        /// <summary>
        /// GetRideInfo is overloaded on a 64-bit GID and an int slot. GetRideSlot converts a GID
        /// into the slot form.
        /// </summary>
        RideInfo GetRideInfo(UInt64 rideGID);
        RideInfo GetRideInfo(int nSlot);
        int GetRideSlot(UInt64 rideGID);
        UInt64 GetMajorRideGID();
        RideInfo GetMajorRideInfo();
        RideResInfo GetMajorRideResInfo();
        ERideState GetRideState();
        UInt16 GetBreedDuration();

        /// <summary>
        /// Cost lookups are keyed by small config values: breed by a 16-bit level, lock by a byte
        /// count, skill inherit by a byte skill type, and refine inherit by a byte level.
        /// </summary>
        BreedConsume GetBreedConsume(UInt16 uLevel);
        LockConsume GetLockConsume(byte byLockNum);

        SkillInheritConsume GetSkillInheritConsume(byte bySkillType);
        RefineInherit GetRefineInheritCfg(byte byLevel);
        SkillGrid GetSkillGridInfo(int curSkillCount);

        string GetRidePrefix(byte byLevel);

        void RequestFreeRide(UInt64 rideGID);
        void RequestSetMajorRide(UInt64 rideGID);
        /// <summary>
        /// bDontShowHint defaults to false.
        /// </summary>
        void RequestChangeRideState(ERideState rideState, bool bDontShowHint = false);
        void ReqBreedHorse(UInt64 rideGID, uint iUseItem);
        void ReqBornHorse(UInt64 rideGID);
        void ReqBreedHorseWithFriend(UInt64 targetGID);


        void ReqRefineInherit(UInt64 rideGID, UInt64 destGID);
        /// <summary>
        /// lockSkill carries byte entries. GetSkillLockMax returns a byte limit for a given skill
        /// count, and GetLockConsume prices a byte lock count.
        /// </summary>
        void ReqSkillInherit(UInt64 rideGID, UInt64 destGID, List<byte> lockSkill);
        void RequestRefineData(UInt64 rideGID);
        /// <summary>
        /// Both the ride and the ride it eats are named by GID, and two bool flags follow.
        /// </summary>
        void RequestRefine(UInt64 rideGID, UInt64 eatRideGID, bool useTtem, bool ismedel);
        void RequestSave(UInt64 rideGID, bool bsave);
        void RequestSellRide(UInt64 rideGID);
        void RequestReName(UInt64 rideGID, string strName);
        void RequestLearnSkill(UInt64 rideGID, uint skillid);
        RideSkillInfo GetRideSkillInfo(byte skillid);
        /// <summary>
        /// Growth info is keyed by three bytes: level, color and generation.
        /// </summary>
        RideGrowInfo GetRideGrowInfo(byte byLevel, byte color, byte generation);
        void ReqRideGlobalInfo();
        RideGlobalInfo GetRideGlobalInfo();
        /// <summary>
        /// The TM cost is looked up by a byte color and an int carry level.
        /// </summary>
        TMConsume GetTMConsumebyColorAndCarryLV(byte bcolor, int carrylv);
        void SetColorSuitID(int id);
        void SetStarSuitID(int id);
        int GetColorSuitID();
        int GetStarSuitID();
        byte GetSkillLockMax(byte iSkillCount);
        byte GetLeftBreedTimes();
        bool IsRideBorn();
        /// <summary>
        /// The ride argument is optional and defaults to null.
        /// </summary>
        bool CanXiLianNow(RideInfo ride = null);
        bool IsBetterRide();
        int GetRefineCount();
        RefineConsume GetRefineConsume(int time);
        bool HasRideForBreed();
        void ResetPreRideRequest();
        void RequestPreChangeRideState();


        void UpdateRidePotentialPannel(int subpanelidx, RideInfo selectedRide);
        void FocusOpenRidePotentialPannel(int subpanelidx);
        void SwitchRidePotentialPannel(int subpanelidx, bool bShow, RideInfo info);
        void WatchRideQiannengUI(bool isOther, bool isinbag, GamePropsEquip info, int slot);
        void WearQianeng();

        /// <summary>
        /// oldGID is a ulong, the same type as the UInt64 used for ride GIDs elsewhere in this
        /// interface.
        /// </summary>
        void SynXiLianRide(ulong oldGID);
        void QiannengRedShow(bool bshow);
        RideXiLianCfg GetXiLianCfg();
    }
}
