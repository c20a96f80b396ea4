/*
 * Declares the NPC manager. It has an Initialize and UnInitialize pair, talk tree queries, and
 * string lookups by int string id for several NPC tables. It maps NPC numbers to sets of int NPC
 * ids, creates local NPCs per scene and destroys all of them, and changes resources. It also lists
 * minimap portrait names and recycles NPCActor objects. A plain event reports NPC builds with an
 * int and a uint.
 */
using System;
using System.Collections.Generic;
using DataCenter; using pelnelix; using net; using CyteTia.Framework; using UnityEngine;
using bralevan;

namespace CyteTia
{
    public interface INPCManager
    {
        #region Event
        event Action<int, uint> m_OnNpcBuildEvent;
        #endregion

        #region 基础接口
        /// <summary>
        /// A lifecycle pair declared together with UnInitialize.
        /// </summary>
        void Initialize();
        void UnInitialize();
        bool IsExistNpcTalkTree(uint nTalkTreeID);
        List<ClientNpcTalkTreeType> FindNpcTalkTree(uint nTalkTreeID);
        bool CanReachNpc(uint npcNo);
        #endregion

        #region NPC配置接口
        /// <summary>
        /// 根据NPC属性的字符串ID获取字符串
        /// </summary>
        /// <param name="nStringID">字符串ID</param>
        /// <returns>属性字符串</returns>
        string GetNpcPropertyString(int nStringID);

        /// <summary>
        /// 根据NPC采集信息的字符串ID获取字符串
        /// </summary>
        /// <param name="nStringID">字符串ID</param>
        /// <returns>采集信息字符串</returns>
        string GetNpcGatherInfoString(int nStringID);

        /// <summary>
        /// 根据NPC分布的字符串ID获取字符串
        /// </summary>
        /// <param name="nStringID">字符串ID</param>
        /// <returns>NPC分布字符串</returns>
        string GetNpcDistributionString(int nStringID);

        /// <summary>
        /// 根据NPC对话树的字符串ID获取字符串
        /// </summary>
        /// <param name="nStringID">字符串ID</param>
        /// <returns>NPC对话树字符串</returns>
        string GetTalkTreeString(int nStringID);

        /// <summary>
        /// 根据NPC表现表的字符串ID获取字符串
        /// </summary>
        /// <param name="nStringID">字符串ID</param>
        /// <returns>NPC表现表字符串</returns>
        string GetNpcResourceString(int nStringID);

        /// <summary>
        /// 根据NPC编号获取所有相同编号的NPC的编号ID
        /// </summary>
        /// <param name="nNPCNumber">NPC编号</param>
        /// <returns>将指定编号的NPC都获取出来</returns>
        HashSet<int> GetNPCsByNumber(uint nNPCNumber);

        /// <summary>
        /// 根据NPC编号获取NPC分布的配置信息
        /// </summary>
        /// <param name="nNPCNumber">NPC编号</param>
        /// <returns>将指定编号的NPC都获取出来</returns>
        List<ClientNpcDistributionInfo> GetNpcDistributionInfos(uint nNPCNumber);

        /// <summary>
        /// 创建本地NPC，包含场景中本地触发的NPC
        /// </summary>
        /// <param name="nSceneID">场景ID</param>
        void CreateLocalNPCs(int nSceneID);

        /// <summary>
        /// 销毁当前场景中建立的所有NPC
        /// </summary>
        void DestroyAllNPCs();

        /// <summary>
        /// 移除场景中某一个NPC与其编号的映射关系
        /// </summary>
        /// <param name="actor"></param>
        void RemoveNPCFromNumberToIdMap(SceneActor actor);

        List<ClientNpcDistributionInfo> GetNPCList(int iSceneID);
        ClientNpcPropertyInfo GetNpcPropertyInfo(uint nNpcNumber);
        ClientNpcGatherInfo GetNpcGatherInfo(uint nNpcNumber);
        /// <summary>
        /// The NPC is identified by its int id, and the new resource by a uint NPC number.
        /// </summary>
        void ChangeNPCResource(int nNPCID, uint uNewNPCNumber);
        ClientNpcResInfo GetClientArtResInfo(uint nResID);
        bool IsGatherNpc(uint nNpcNumber);
        /// <summary>
        /// Takes an event name string and the NPC's GameObject.
        /// </summary>
        void PlayNpcTalk(string strEventName, UnityEngine.GameObject objNpc);
        #endregion

        #region 小地图上面需要显示的npc头像
        /// <summary>
        /// 根据场景获取显示头像中
        /// </summary>
        /// <param name="iSceneID"></param>
        List<string> GetNPCPortraitBySceneID(int iSceneID);
        #endregion

        /// <summary>
        /// Takes a concrete NPCActor, unlike RemoveNPCFromNumberToIdMap, which takes a SceneActor.
        /// </summary>
        void RecycleNPCActor(NPCActor npc);
    }
}
