/*
 * Manages player titles. It sends server requests for the title list, for activation and for read
 * marks, and also sets a title on a SceneActor locally. It looks up title info, counts, total
 * power and effect sprites. UI refreshes and new titles are announced through two events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net;

namespace CyteTia
{
    public interface ITitleManager
    {
        event OnReFreshTitleUIEventHandler m_ReFreshTitleUI;
        event GetNewTitleCallback m_GetNewTitleCallback;

        /// <summary>
        /// SetActiveTitle acts on a given SceneActor, while ReqActiveTitle carries only the id and
        /// an activation type.
        /// </summary>
        void SetActiveTitle(int titleID, SceneActor actor, bool bPriviledge = false);

        void ReqTitleList();

        void ReqActiveTitle(int titleID, EnmActivateTitleType type);

        EnmActivateTitleType GetCurReqActiveTitleType();

        Sprite GetTitleEffectSprite(int EffectID);

        /// <summary>
        /// 获得Image信息
        /// </summary>
        /// <param name="bGray">true为获取置灰的sprite,默认为false</param>
        /// <param name="EffectID">特效ID</param>
        ImageNameLabelData GetImageNameLabelData(int EffectID, bool bGray = false);

        /// <summary>
        /// Titles are grouped per title type into dictionaries keyed by UInt32, whereas single
        /// lookups such as GetTitleInfo take an int id.
        /// </summary>
        List<Dictionary<UInt32, ClientTitleInfo>> GetAllTypeTitleInfo();

        List<Dictionary<UInt32, List<ClientTitleInfo>>> GetAllTypeSubTitleInfo();

        int GetTitleTypeCount();

        int GetTitleTotalPower();

        int GetActivateTitleID();

        int GetActivateViewTitleID();

        int GetTitleTotalCount();

        int GetNewTitleCount();

        int[] GetNewTitles();

        string GetPropertyName(pelnelix.EnmResActorAttrType type);

        /// <summary>
        /// 获得称号信息
        /// </summary>
        ClientTitleInfo GetTitleInfo(int titleID);

        List<ClientTitleInfo> GetTotalTitleList();

        void SetTitleActive(int ActiveID);

        void ReqReadNewTitle(List<int> lstReadTitle);

        int SelectedId { get; }
        void CheckRefreshViewTitle(SceneActor actor);

        void SetResTableData(Dictionary<uint, object> ResData, BinStringTable table);
    }
}
