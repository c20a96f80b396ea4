/*
 * Declares the savage assault war service as an IServerEventHandler. It covers war state, sign-up,
 * king convene, target choice and bidding requests, battle, history and world list data, gather
 * NPC checks, clothes purchase, auto path config and KuaFu travel. Listeners attach through
 * m_OnWarBtnStatusChanged and through FastEvent properties for records, Nanman events, guide,
 * state changes and onKuaFuEvent.
 */
using System;
using UnityEngine;
using CyteTia.Framework;
using pelnelix;
using net;

namespace CyteTia
{
    public interface ISavageAssaultSys : IServerEventHandler
    {
        event Action<WarBtnStatus> m_OnWarBtnStatusChanged;

        FastEvent<Action<bool>> onKuaFuEvent { get; }

        EnmNanmanStat CurNanmanStat { get; }

        FastEvent<OnRecordChangedCallback> OnRecordChanged { get; }
        FastEvent<OnRecvNanManEventCallback> RecvNanManEventCallback { get; }
        FastEvent<OnNanManGuideEvent> NanManGuideEvent { get; }
        FastEvent<OnNanManStateChangeEvent> NanManStateChangeEvent { get; }
        bool CanWarButtonShow(int eType);
        /// <summary>
        /// The remaining total is passed by ref, so the method can update the caller's int as well
        /// as return text.
        /// </summary>
        string GetRemainTime(ref int iRemainTotalSecond);

        void OpenCurSavageAssaultInfoUI(object para = null);
        void OpenKingBIDUI(object para = null);
        void OpenFightCallback(object para = null);
        /// <summary>
        /// The actor parameter on IsNanmanKuafu, IsInKuaFuState and IsNanmanLeader defaults to
        /// null.
        /// </summary>
        bool IsNanmanKuafu(SceneActor actor = null);

        bool IsInKuaFuState(SceneActor actor = null);

        CSResNanmanInfo GetNanmanInfo();

        void GetWarRecordDate(bool bSynchronous = false);
        /// <summary>
        /// SilvervalueStr is passed by ref, so the method can fill the caller's string alongside
        /// the int it returns.
        /// </summary>
        int GetCountrySilver(ref string SilvervalueStr);

        CSResNanManHistory GetSavageAssaultHistoryData();

        bool CanAddedToGatherList(NPCActor actor);
        bool IsSavageGatherNpc(NPCActor actor);

        CSResNanmanWorldList GetCSResNanmanWorldList();

        bool IsNanmanLeader(SceneActor actor = null);

        /// <summary>
        /// Clothes are keyed by a uint quality. The same value selects the name, effect text, price
        /// text and currency sprite below.
        /// </summary>
        void ReqBuyNanmanClothes(uint uiClothesQuality);

        bool CanShowBuySavageClothEntrance();

        string GetSavageClothName(uint uiClothesQuality);
        string GetSavageClothEffectDesc(uint uiClothesQuality);
        string GetSavageClothPrice(uint uiClothesQuality);
        Sprite GetSavageClothCurrencyIcon(uint uiClothesQuality);

        SavageAutoFindPathConf GetSavageAutoFindPathByBtnId(uint btnid);
        BinStringTable AutoFindPathBinStringTable { get; }
        void ReqNanManInfo();

        void ReqSignUpNanManWar();

        /// <summary>
        /// Convene and target choice take a destination world ID, and the bid takes an int price.
        /// </summary>
        void ReqNanManWarKingConvene(int iDestWorldID);

        void ReqNanManWarKingChooseTarget(int iDestWorldID);

        void ReqNanManWarKingBid(int iPrice);

        void ReqOpenNanManWarKingChooseTarget();
        void RequestWarServer();
        void RequestLeaveWarServer();

        CSResNanManBattleInfo GetCSResNanManBattleInfo();
        CSNotifyInvadeCommand GetNotifyInvadeCommand();
        void ReqLeaveNanManBattleField();
        /// <summary>
        /// The effect type is the nested SavageAssaultSys.EnumEffectType, so code using this
        /// interface also depends on that class.
        /// </summary>
        void CreateOrUpdateEffect(int iNewValue, SavageAssaultSys.EnumEffectType effectType, SceneActor actor, bool bIsHero);
        /// <summary>
        /// isKing defaults to false.
        /// </summary>
        void CreateNanmanSignHeadWearing(SceneActor actor, bool isKing=false);

        CSNotifyNanmanStat GetNotifyNanmanStat();

        string GetSerVerNameByWorldID(int uiWorldID);

        void NotifyChooseZoneLunKongEvent();
        /// <summary>
        /// Takes a bool, matching the Action&lt;bool&gt; signature of onKuaFuEvent.
        /// </summary>
        void InvokeKuaFuEvent(bool bGotoKuaFu);
    }
}
