/*
 * Declares the contract for war commands and city-war features. Each request method returns void,
 * so nothing comes back from the call itself. State is read back through the getters, and changes
 * in occupy state reach subscribers through the event.
 */
using System;
using System.Collections.Generic;

namespace CyteTia
{
    public interface ICmdSys
    {
        /// <summary>
        /// Subscribers get a uint and an EnmMonsterOccupyType. GetCityWarBossType maps a uint npcNo
        /// to this same enum type.
        /// </summary>
        event Action<uint, EnmMonsterOccupyType> eventOnMonsterOccupyChange;

        void OnReqFamilyListInfo();

        // 申请下达行军命令
        void OnReqWarBattleCmd(sbyte iType, int iPosX, int iPosZ, sbyte iCmdID, sbyte bCnt, System.Collections.Generic.List<UInt64> lstFamilyList);

        // 申请清只行军命令
        void ClearCmdInfo();

        // 得到本家族的攻防信息
        CmdInfo GetMyFamilyCmdInfo();

        // 得到攻防战行军命令信息
        Dictionary<net.ENMWarCommandType, CmdInfo> GetCmdInfo();

        ENMMapStat GetEnmMapStat();

        ENMWarCmdType GetWarCmdType();

        bool IsCommander();

        // 申请成员列表
        void RequestCWMemberList();

        // 申请所有成员操作
        void RequestAllCityWarCmd(int x, int z, net.ENMWarCommandType cmd);

        // 申请指定玩家操作
        void RequestPlayerCityWarCmd(int x, int z, net.ENMWarCommandType cmd, List<UInt64> list);

        // 申请城战信息
        void RequestCityWarInfo();

        // 得到某阵营的怪物占领状态
        EnmMonsterOccupyType GetOccupyType(net.ENMBattleModel camp);

        // 通过NpcNo得到怪物类型
        EnmMonsterOccupyType GetCityWarBossType(uint npcNo);

        // 判断双方怪物是否都被占领
        bool IsAllOccupied(EnmMonsterOccupyType occupyType);
    }
}
