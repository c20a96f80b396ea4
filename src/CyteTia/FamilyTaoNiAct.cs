/*
 * Client side of the family mud-panning activity. Init sets the act ID, runs the base setup and
 * loads the refresh-cost table, from which the family-money cost of refresh type 1 is kept as
 * normalRefreshCost. The two request methods each send a request with no body fields set, one to
 * refresh the activity quality and one to accept its task. The accept flag and the country are
 * only stored and read back through their properties.
 */
using System.Collections.Generic;
using UnityEngine;
using net;
using bralevan;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// 家族活动 - 淘泥
    /// </summary>
    public class FamilyTaoNiAct : FamilyActBase
    {
        //淘泥品质刷新耗费的戒指数（仅防止未获取到配置文件时）
        private int m_iRefreshCost;
        //是否可以接受任务
        private bool m_bIfCanAcceptTask;
        //淘泥启动的国家，0-完全随机
        private byte m_btTaoNiCountry;

        public FamilyTaoNiAct()
        {
        }

        #region properties
        public int normalRefreshCost
        {
            get { return m_iRefreshCost; }
        }

        public bool ifCanAcceptTask
        {
            get { return m_bIfCanAcceptTask; }
            set { m_bIfCanAcceptTask = value;  }
        }

        public byte taoNiCountry
        {
            get { return m_btTaoNiCountry; }
            set { m_btTaoNiCountry = value; }
        }
        #endregion

        public override void Init()
        {
            m_eActID = enmFamilyActID.TaoNi;
            base.Init();

            // The refresh cost stays 0 until this load's callback finds a type-1 row.
            BinFileLoader.LoadBinFileData<TaoNiRefreshCost>("BinFile/family/c_family_taoni_refresh_cost.bytes", _OnBinFileLoaded);
        }

        public override void UnInit()
        {
            base.UnInit();
        }

        public override void ClearData()
        {
            base.ClearData();
        }

        private void _OnBinFileLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Takes the first row whose refresh type is 1 and stops; if there is none, the cost
            // keeps its previous value.
            int iLen = listLoadedBinData.Count;
            for (int i = 0; i < iLen; ++i)
            {
                TaoNiRefreshCost reward = listLoadedBinData[i] as TaoNiRefreshCost;
                if (reward != null)
                {
                    //获取普通的刷新淘泥品质的花费
                    if (1 == reward.bRefreshType)
                    {
                        m_iRefreshCost = reward.iCostFamilyMoney;
                        break;
                    }
                }
            }
        }

        public void RequestRefreshTaoNiActQuality()
        {
            // Only the command ID is set; the server decides the result of the refresh.
            CSPKG msgBody = ProtocolUtility.BuildCSMsg((ushort)ENMIDC2SPkg.ENM_ID_C2SREQ_REFRESH_TREE, 0);
            NetworkSys.Instance.SendCSMsg(ref msgBody);
        }

        public void RequestAcceptTaoNiTask()
        {
            CSPKG msgBody = ProtocolUtility.BuildCSMsg((ushort)ENMIDC2SPkg.ENM_ID_C2SREQ_ACCEPT_TREE_TASK, 0);
            NetworkSys.Instance.SendCSMsg(ref msgBody);
        }
    }
}
