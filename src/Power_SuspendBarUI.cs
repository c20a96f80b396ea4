/*
 * Shows the player's remaining and total dungeon power as left/total. Start reads the current
 * values from the dungeon manager and subscribes to its power change event, whose handler rewrites
 * the text. OnDestroy unsubscribes, and the add button sends a request to the game server.
 */
using CyteTia;
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;
using net;

public class Power_SuspendBarUI : MonoBehaviour
{
    public static string PrefabPath = "Resources/UI/Prefabs/SuspendBar/Power_SuspendBarUI.prefab";
          
    public Text m_pwoer;


    // Use this for initialization
    void Start()
    {
        if (m_pwoer != null)
        {
            int iLeftNum = 0;
            int iTotalNum = 0;

            IDungeonManager pDungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (pDungeonMgr != null)
            {
                //进行事件注冊
                pDungeonMgr.OnPowerDataChangeEvent -= OnPowerDataChangeHandler;
                pDungeonMgr.OnPowerDataChangeEvent += OnPowerDataChangeHandler;

                //体力值
                CSNotifyPWorldPowerInfo pPowerInfo = pDungeonMgr.GetPWorldPowerInfo();

                if (pPowerInfo != null)
                {
                    iLeftNum = pPowerInfo.iLeftPower;
                    iTotalNum = pPowerInfo.iTotalPower;
                }
            }

            // Without a dungeon manager or power info the text reads 0/0.
            m_pwoer.text = string.Format("{0}/{1}", iLeftNum, iTotalNum);
        }
    }


    private void OnDestroy()
    {
        IDungeonManager pDungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        if (pDungeonMgr != null)
        {
             pDungeonMgr.OnPowerDataChangeEvent -= OnPowerDataChangeHandler;
        }

        m_pwoer = null;                   
    }

     //体力改变事件
    private void OnPowerDataChangeHandler(int iLeft, int iTotal)
    {
        if (m_pwoer != null)
        {
            m_pwoer.text = string.Format("{0}/{1}", iLeft, iTotal);
        }
    }

    //添加体力
    public void OnBtnAddPwoer()
    {
        // Builds a client-to-server message from the two numeric arguments and sends it over the
        // game server connection.
        var pkg = ProtocolUtility.BuildCSMsg(3542u, 0u);

        Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
    }
}
