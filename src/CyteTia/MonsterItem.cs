/*
 * List item for one boss that shows the boss's HP ratio, an occupation icon and a side label. It
 * also reacts to occupation changes pushed by the command service. SetBoss must run first, because
 * the change handler, SetOccupy and the click handler all read the stored boss state. A click
 * pathfinds to the boss's first known spawn point and then fires a static callback shared by every
 * item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace CyteTia
{
    public class MonsterItem : MonoBehaviour
    {
        [SerializeField]
        private Image HpImage;

        [SerializeField]
        private Image SelfImage;

        [SerializeField]
        private Text SideText;

        /// <summary>
        /// Static, so one subscriber serves all items; it is invoked after every click, whether or
        /// not a path was found.
        /// </summary>
        public static System.Action OnItemClickAction;
        private net.CSBossState m_BossInfo;

        /// <summary>
        /// Last occupation type applied, returned by GetOccupyType without asking the command
        /// service again.
        /// </summary>
        private EnmMonsterOccupyType m_occupyType;
        // Use this for initialization
        void Start()
        {
            ICmdSys cmdSys = CyteTia.Framework.GameKernel.Get<ICmdSys>(EServiceType.CmdSys);
            if (cmdSys != null)
            {
                // Subscribed in Start and removed in OnDestroy; every item hears every boss's
                // change and filters by NPC number.
                cmdSys.eventOnMonsterOccupyChange += _OnBossChange;
            }
        }

        void OnDestroy()
        {
            ICmdSys cmdSys = CyteTia.Framework.GameKernel.Get<ICmdSys>(EServiceType.CmdSys);
            if (cmdSys != null)
            {
                cmdSys.eventOnMonsterOccupyChange -= _OnBossChange;
            }

            HpImage = null;
            SelfImage = null;
            SideText = null;
        }

        private void _OnBossChange(uint npcNo, EnmMonsterOccupyType occupy)
        {
            // Events for other bosses, or any event before SetBoss, are ignored; the long cast
            // lets the uint id be compared with the boss's NPC number.
            if (m_BossInfo != null && m_BossInfo.iNpcNO == (long)npcNo)
            {
                SetOccupy(occupy);
                m_occupyType = occupy;
            }
        }

        public void SetBoss(net.CSBossState boss)
        {
            m_BossInfo = boss;

            // Blood ratio is a percentage; for example 75 becomes a fill of 0.75.
            SetHp((float)boss.iNpcBloodRatio / 100f);

            ICmdSys cmdSys = CyteTia.Framework.GameKernel.Get<ICmdSys>(EServiceType.CmdSys);
            if (cmdSys != null)
            {
                // The camp byte is cast to a battle model and mapped to an occupation by the
                // command service; without that service neither the icon nor the label is set.
                EnmMonsterOccupyType type = cmdSys.GetOccupyType((net.ENMBattleModel)boss.bCamp);
                SetOccupy(type);
                m_occupyType = type;
            }
        }

        public void SetHp(float rate)
        {
            if (HpImage != null)
            {
                HpImage.fillAmount = rate;
            }
        }

        public void SetOccupy(EnmMonsterOccupyType type)
        {
            WarBattleGuide guideUI = WarBattleGuide.GetWarBattleGuideUI();
            if (guideUI != null)
            {
                // The icon comes from the war battle guide by NPC number and state; if the guide
                // UI is absent, the current sprite stays.
                Sprite sprite = guideUI.GetMonsterSpriteByStat((uint)m_BossInfo.iNpcNO, type);
                if (SelfImage != null)
                {
                    SelfImage.sprite = sprite;
                }
            }

            // A type not covered by the switch leaves the label empty.
            string side = string.Empty;
            switch (type)
            {
                case EnmMonsterOccupyType.Neutral:
                    {
                        side = "中立";
                    }
                    break;
                case EnmMonsterOccupyType.MyOccupy:
                    {
                        side = "我方";
                    }
                    break;
                case EnmMonsterOccupyType.EnemyOccupy:
                    {
                        side = "敵方";
                    }
                    break;
            }

            if (SideText != null)
            {
                SideText.text = side;
            }
        }

        public void OnClickCityWarMonster()
        {
            IAutoFindPathSys kPathSys = CyteTia.Framework.GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
            if (kPathSys != null)
            {
                ITaskSystem taskSys = CyteTia.Framework.GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
                Dictionary<uint, List<bralevan.ClientMonstorDistrubuteInfo>> dict = taskSys.GetMonsDistributeInfo();
                List<bralevan.ClientMonstorDistrubuteInfo> pos;
                // Only the first distribution entry is used; a missing or empty list skips
                // pathfinding, but the click callback still fires.
                if (dict != null && dict.TryGetValue((uint)m_BossInfo.iNpcNO, out pos) && pos.Count > 0)
                {
                    // Passes -1 for the map and the all-countries value, and targets only that
                    // entry's monster number.
                    kPathSys.AutoFindPathAndCombat(pos[0].x, pos[0].z, -1, (eCountryType)((byte)eCountryType.eCountry_all),null,
                        new List<uint>() { pos[0].MonstorNo });
                }
            }

            if (OnItemClickAction != null)
            {
                OnItemClickAction();
            }
        }

        public EnmMonsterOccupyType GetOccupyType()
        {
            return m_occupyType;
        }
    }
}
