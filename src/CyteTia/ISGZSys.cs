/*
 * Declares the SGZ war service: betting on a city by ID, clearing war entries, reading city
 * readiness info, nodes, bet config and its string table, and raising war button status changes
 * through m_OnWarBtnStatusChanged.
 */
using System;
using System.Collections.Generic;
using net;
using pelnelix;

namespace CyteTia
{
    public interface ISGZSys
    {
        event Action<WarBtnStatus> m_OnWarBtnStatusChanged;

        void ReqBet(int cityId);
        /// <summary>
        /// bAll defaults to true.
        /// </summary>
        void ClearAllSGZWarEntry(bool bAll = true);

        /// <summary>
        /// Both values are read-write properties, so callers can assign them directly.
        /// </summary>
        int m_currentStartTime { get; set; }
        int m_currentBetCity { get; set; }

        CSResSgzReadinessInfo getCityInfo();
        Dictionary<int, SGZnode> getCityDic();

        void TriggerWarBtnBySGZnode(SGZnode warBtnStatus);
        void TriggerWarBtn(WarBtnStatus status);

        Dictionary<int, SgzBetConf> GetBetConf();

        BinStringTable GetBetBinStringTable();
    }
}
