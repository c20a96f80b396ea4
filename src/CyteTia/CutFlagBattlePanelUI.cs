/*
 * Two flag-battle panels, one for the attacking side and one for the defending side. Each shows a
 * row per flag type with an HP bar and a side marker. UpdateUI takes a flag NPC HP message and,
 * for each row, applies every entry whose type matches the row's flagType, storing the NPC, map
 * and country and refreshing the bar and marker. Start replays the copy of the last message that
 * TaiChangMgr keeps for the panel's side, so a newly opened panel shows the current state.
 * Clicking a row starts auto-pathing to fight that NPC and raises a static event carrying the
 * row's stored side.
 */
#pragma warning disable 109

using UnityEngine;
using UnityEngine.UI;

using CyteTia;
using net;

namespace CyteTia
{
    public class CutFlagBattleItem : MonoBehaviour
    {
        public Image FlagImage;
        public Image HpImage;
        public Text StatText;
        public Sprite RedSpt;
        public Sprite BlueSpt;
        public Sprite GraySpt;
        public EnmCutFlagType flagType;

        private EnmCutFlagAttackStat m_AttackStat;
        private uint m_uiMonsNo;
        private int m_iMapID;
        private int m_iCountryID;


        /// <summary>
        /// Static, so one event serves every row of both panels; subscribers receive the side of
        /// the row that was clicked.
        /// </summary>
        public static FastEvent<CutFlagEvent> eventOnCutFlagBtnClicked = new FastEvent<CutFlagEvent>();

        public void SetMonsInfo(uint monsNo, int mapID, int countryID)
        {
            m_uiMonsNo = monsNo;
            m_iMapID = mapID;
            m_iCountryID = countryID;
        }

        public void SetContent(EnmCutFlagAttackStat stat, long curHp, long maxHp)
        {
            m_AttackStat = stat;
            if (HpImage != null)
            {
                // The bar fill is the share of HP left; 300 of 1200 gives 0.25.
                HpImage.fillAmount = (float)curHp / (float)maxHp;
            }

            if (FlagImage != null && StatText != null)
            {
                // A flag with HP shows red "敵" (enemy) on the attack side and blue "我" (us)
                // otherwise. At zero HP it turns gray and the labels are swapped between the
                // sides.
                if (curHp != 0)
                {
                    if (stat == EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_ATTACK)
                    {
                        StatText.text = "敵";
                        FlagImage.sprite = RedSpt;
                    }
                    else
                    {
                        StatText.text = "我";
                        FlagImage.sprite = BlueSpt;
                    }
                }
                else
                {
                    FlagImage.sprite = GraySpt;

                    if (stat == EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_ATTACK)
                    {
                        StatText.text = "我";
                    }
                    else
                    {
                        StatText.text = "敵";
                    }
                }
            }
        }

        public void OnClickBtn()
        {
            IAutoFindPathSys autoFindPathSystem = Framework.GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (autoFindPathSystem != null)
            {
                // The stored country ID is cast to eCountryType for the pathing call, which
                // targets this row's NPC on its map.
                autoFindPathSystem.AutoFindMonsterAndCombat(m_uiMonsNo, m_iMapID, (eCountryType)(m_iCountryID));
            }

            if (eventOnCutFlagBtnClicked != null)
            {
                eventOnCutFlagBtnClicked.Invoke(m_AttackStat);
            }
        }      
    }

    public class CutFlagBattlePanelUI : MonoBehaviour
    {
        [HideInInspector]
        public EnmCutFlagAttackStat stat;
        public CutFlagBattleItem [] m_arrCutFlagBattleItem;

        public static CutFlagBattlePanelUI GetUI(EnmCutFlagAttackStat stat)
        {
            // Any side other than attack maps to the defense panel's UI ID.
            UIID id = stat == EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_ATTACK ? UIID.UIID_CutFlagBattlePanelAttack : UIID.UIID_CutFlagBattlePanelDefense;
            IUISys uiSys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject cutFlagBattlePanel = uiSys.GetUI(id);
                if (cutFlagBattlePanel != null)
                {
                    return cutFlagBattlePanel.GetComponent<CutFlagBattlePanelUI>();
                }
            }            
            return null;
        }

        void Start()
        {
            TaiChangMgr taichangMgr = TaiChangMgr.GetTaiChangMgr();
            if (taichangMgr != null)
            {
                // Each panel replays only the backup for its own side, and only when that backup
                // exists.
                if (stat == EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_ATTACK && taichangMgr.notifyFlagNpcHPBackupAttack != null)
                {
                    UpdateUI(taichangMgr.notifyFlagNpcHPBackupAttack);
                }
                else if (stat == EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_DEFEND && taichangMgr.notifyFlagNpcHPBackupDefense != null)
                {
                    UpdateUI(taichangMgr.notifyFlagNpcHPBackupDefense);
                }
            }
        }


        public void UpdateUI(CSNotifyFlagNpcHP msg)
        {
            if (msg == null)
            {
                Debug.Error("砍大旗的msg為null");
                return;
            }
            // A side mismatch is only logged; the message is still applied below.
            if(stat != (EnmCutFlagAttackStat)msg.bAttackStat)
            {
                Debug.Error("砍大旗攻守信息不匹配！");
            }

            for(int i=0; i< m_arrCutFlagBattleItem.Length; i++)
            {
                CutFlagBattleItem item = m_arrCutFlagBattleItem[i];
                if(item != null)
                {
                    // Only the first iNpcNum entries are read; if several match this row's type,
                    // the last one decides what the row shows.
                    for (int j=0; j< msg.iNpcNum; j++)
                    {
                        FlagHPInfo monsItem = msg.astNpcInfo[j];
                        if(monsItem.iType == (int)item.flagType)
                        {
                            item.SetMonsInfo((uint)monsItem.iNpcNO, msg.iMapID, (int)msg.bCountryID);
                            item.SetContent((EnmCutFlagAttackStat)(msg.bAttackStat),monsItem.llCurHP, monsItem.llMaxHP);
                        }
                    }
                }
            }
        }
    }
}
