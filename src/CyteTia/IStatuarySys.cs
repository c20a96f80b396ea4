/*
 * Declares the statuary service: respect and wish requests, wish counts, limits, cost and
 * free-wish state exposed as properties, statuary NPC checks and data, and the followed actor
 * built from NPC enter info. eventWishFreeChange carries a bool. nextWishConsumeCount is the only
 * property with a setter.
 */
using net;
using System.Collections.Generic;
using System;
using pelnelix;

namespace CyteTia
{
    public interface IStatuarySys
    {
        event Action<bool> eventWishFreeChange; 

        /// <summary>
        /// The item type is the nested StatuarySys.enmWishItemType, so this contract depends on
        /// that class.
        /// </summary>
        List<GameProps> GetShownGamePropsList(StatuarySys.enmWishItemType type);

        void ReqRespectStatuary();
        void ReqWishStatuary();
        int respectTime
        {
            get;
        }
        int maxRespectTime
        {
            get;
        }

        int wishConsumeCount
        {
            get;
        }
        int todayWishCnt
        {
            get;
        }
        int maxWishCntPerDay
        {
            get;
        }
        bool ifFree
        {
            get;
        }
        EnmMoneyType wishMoneyType
        {
            get;
        }
        int nextFreeWishTime
        {
            get;
        }
        int nextWishConsumeCount
        {
            set;
            get;
        }

        uint curCumuMoneyNum
        {
            get;
        }

        uint wishValueThreshold
        {
            get;
        }

        bool IsStatuaryActor(int npcId);
        bool IsStatuaryHurt(int npcId);
        bool IsWangChengStatuary(int npcId);

        SceneActor GetFollowedActor(MonsterNPCEnterMapInfo npcInfo, UnityEngine.Vector3 pos, Int16 angle);
        /// <summary>
        /// GetStatuaryType and MapStatuaryBaseIdToNumber take uint NPC IDs, while the Is checks and
        /// GetClothAndWeapon take int.
        /// </summary>
        byte GetStatuaryType(uint npcId);
        void MapStatuaryBaseIdToNumber(uint npcId, uint npcNo);
        /// <summary>
        /// Results come back through three ref parameters instead of a return value.
        /// GetClothAndWeapon does the same with two ints.
        /// </summary>
        void GetSelectedStatuaryInfo(enmStatuaryType type, ref string countryName, ref string kingName, ref bool isEmperor);
        void RegisterActorInstEvent(SceneActor actor);
        void GetClothAndWeapon(int npcId, ref int clothId, ref int weaponId);
        int GetLocalStatuaryBaseNpcId();

        /// <summary>
        /// Statuary data is looked up by a byte country ID.
        /// </summary>
        CSOneWCKingStatuaryData GetOnStatuaryDataBy(byte countryID);
        ENMStatuaryWishFreeType wishFreeType { get; }

        void ReqStatuaryStatus();
        bool IsImportItem(int itemID, bool isFree);
    }
}
