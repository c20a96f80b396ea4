/*
 * Declares equipment suite lookups and actions. Config data for star, strengthen and stone suites
 * is addressed by ID or by type, with readiness checks per suit type. UI effects and tips are
 * included, along with strengthen activation and price requests. Four events notify subscribers of
 * suite changes, activation and price. ReqStrengthenPrice returns void, while GetStrengthenPrice
 * reads an int by strengthen ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net;
using pelnelix;

namespace CyteTia
{
    public interface IEquipSuiteSys
    {
        event Action m_OnHeroSuiteChanged;        //英雄加星套装变化
        event Action m_OnStrengthenSuiteChanged;  //英雄强化套装变化
        event Action<int, int> m_OnActiveSuite;   //激活套装
        event Action<int, int> m_OnStrengthenSuitePrice;

        ClientEquipSuiteData GetEquipSuiteData(int suiteId);
        BinStringTable GetEquipSuiteBinStringTable();
        ClientEquipSuiteAttrTextData GetEquipSuiteAttrTextData(int attrId);
        ClientEquipSuiteStrengthen GetEquipSuiteStrengthenData(int strengthId);
        ClientEquipSuiteStrengthen FindNextStrengthenSuit(int iStrengthenSuiteID);
        ClientEquipSuiteStrengthen GetEquipSuiteStrengthenDataByTypeValue(int suitId);
        ClientEquipSuiteStrengthen GetFirstEquipSuiteStrengthenDataByType(byte suitType);
        bool IsSuitStrengthenReady(byte bySuitType);
        bool IsSuitStrengthActive(byte bySuitType);
        int GetSuitStrengthenReady(byte bySuitType);
        /// <summary>
        /// Returns an int and also writes a byte reason through out, which the implementation must
        /// assign before returning, as C# requires.
        /// </summary>
        int FindMismatchEquipSlotForSuit(ClientEquipSuiteStrengthen cfg, EnmBagType bagType,out byte byReason);
        ClientStoneSuiteConf GetStoneSuitDefine(int iStoneSuitType);
        int GetHeroStoneEquipSuiteId();
        BinStringTable GetEquitSuiteStrengthenBinStringTable();
        BinStringTable GetEquipSuiteAttrTextBinStringTable();
        /// <summary>
        /// The hero variant needs only the avatar GameObject. The other-actor variant is given the
        /// job, star suite ID and gender explicitly. Both return a StarSuiteEffectContext.
        /// </summary>
        StarSuiteEffectContext PlayHeroSuiteEffectInUI(GameObject avatarGo);
        StarSuiteEffectContext PlayOtherActorSuiteEffectInUI(GameObject avatarGo, eEuipJob ejob, int starSuiteId,int gender);
        void DisplayAttrAddonTips(eEquipSuiteType type, int suiteId);
        int GetHeroEquipSuiteId(eEquipSuiteType type);
        List<StrengthenSuiteData> GetStrengthenSuiteList();
        StrengthenSuiteData GetStrenthenSuitID(byte byTyp);
        void ReqActiveStrengthenSuite(byte byType, int iSuiteID);
        void ReqStrengthenPrice(int iStrengthenSuitID);
        int GetStrengthenPrice(int iStrengthID);
        /// <summary>
        /// Takes one ClientEquipSuiteData and returns another, mapping one suite record to a second
        /// one.
        /// </summary>
        ClientEquipSuiteData MapOrangeSuiteToPurple(ClientEquipSuiteData orangeSuiteData);
    }
}
