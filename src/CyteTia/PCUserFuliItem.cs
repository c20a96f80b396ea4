/*
 * Renders one benefit entry in a dynamically scrolled list of PC-user benefits. The scroll
 * container supplies m_Data. SetContent casts it to XGameBenefitStat, the player's progress
 * record, and UpdateUi joins that record with the PCUserBene config found by bActNo on the
 * PCUserFuliSystem singleton. From the two it fills the name, the condition text, the claim button
 * and the first award icon. Clicking claim sends a request through the same singleton only when
 * bGetStat is 0, and nothing here changes the local record afterwards.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using net;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    public class PcUserFuliItem : DynamicScrollItem
    {
        public Text m_texName;
        public Text m_Condition; //活动介绍
        public IconBox[] m_AwardItems; //奖励图标

        public Button m_BtnGet;
        public Text m_BtnText;  //领取状态文字

        /// <summary>
        /// Progress record for this row, set by SetContent; UpdateUi and OnClickGet both read it,
        /// so SetContent must have run before either is called.
        /// </summary>
        private XGameBenefitStat m_csData;

        /// <summary>
        /// Drops the references to the UI widgets and data when the object is destroyed, including
        /// the inherited m_Data.
        /// </summary>
        private void OnDestroy()
        {
            m_texName = null;
            m_Condition = null;

            if (m_AwardItems != null)
            {
                for (int i = 0; i < m_AwardItems.Length; i++)
                {
                    m_AwardItems[i] = null;
                }

                m_AwardItems = null;
            }

            m_BtnGet = null;
            m_BtnText = null;

            m_csData = null;

            m_Data = null;
        }

        public override void SetContent()
        {
            // The as cast gives null for any other type, and UpdateUi reads bActNo from this
            // record on its first line.
            m_csData = m_Data as XGameBenefitStat;
            UpdateUi();
        }

        /// <summary>
        /// 更新Item UI
        /// </summary>
        private void UpdateUi()
        {
            PCUserBene resBene = Singleton<PCUserFuliSystem>.Instance.GetPcUserBene(m_csData.bActNo);
            // With no config for bActNo the method returns before touching any widget, so the row
            // keeps whatever text and icon it showed before.
            if (resBene == null)
            {
                return;
            }

            BinStringTable stockStr = Singleton<PCUserFuliSystem>.Instance.m_binStringTable;
            string curStatus = string.Empty;
            // Only states 1 and 7 show the claimed label, and every other state shows the claim
            // label. For example, bGetStat 2 shows the claim text on a greyed button.
            if (m_csData.bGetStat == 1 || m_csData.bGetStat == 7)
            {
                curStatus = "已領取";
            }
            else
            {
                curStatus = "領取";
            }

            //按钮可不可用置灰以及按钮的文字
            if (m_csData.bGetStat == 0)
            {
                // The button is active only in state 0, the same test OnClickGet applies before it
                // sends a request.
                UI_Utl.SetButtonGrey(m_BtnGet.gameObject, false);
            }
            else
            {
                UI_Utl.SetButtonGrey(m_BtnGet.gameObject, true);
            }

            if (m_BtnText != null)
            {
                m_BtnText.text = curStatus;
            }

            //设置福利名称
            if (m_texName != null)
            {
                m_texName.text = stockStr.GetStringByID(resBene.szName);
            }

            //設置活動介紹
            StringBuilder strBuilder = new StringBuilder();
            if (m_Condition != null)
            {
                // The base condition comes first, and the login-day and times parts below are
                // appended after it, with a comma only when something precedes them. For example,
                // a level condition with LoginDays 3 and bLoginDays 1 gives the level text, a
                // comma, then the login-day progress 1/3.
                strBuilder.Append(GetCondition(resBene));
            }

            //登录天数条件
            if (resBene.LoginDays > 1)
            {
                // A LoginDays or DoTimes of 1 or less is treated as no requirement and adds
                // nothing to the text.
                if (strBuilder.Length > 0)
                {
                    strBuilder.Append(",");
                }
                strBuilder.Append(string.Format("需要登錄天數<color=yellow>{0}/{1}</color>", m_csData.bLoginDays, resBene.LoginDays));
            }

            //次数条件
            if (resBene.DoTimes > 1)
            {
                if (strBuilder.Length > 0)
                {
                    strBuilder.Append(",");
                }
                strBuilder.Append(string.Format("可參與次數<color=yellow>{0}/{1}</color>", m_csData.bGetTimes, resBene.DoTimes));
            }

            // The builder is filled either way, but the text is assigned only when the condition
            // label exists; without it the base condition is also left out of the builder.
            if (m_Condition != null)
            {
                m_Condition.text = strBuilder.ToString();
            }

            //设置奖励道具
            SetAwardItem(m_AwardItems[0], (uint)resBene.AwardPara1, resBene.AwardItemBind, resBene.AwardPara2);
        }

        /// <summary>
        /// 获取需要显示的条件
        /// </summary>
        /// <param name="resBene"></param>
        /// <returns></returns>
        private string GetCondition(PCUserBene resBene)
        {
            string condition = string.Empty;
            // The recharge total is fetched on every call, although only the recharge case uses
            // it.
            long recharge = Singleton<PCUserFuliSystem>.Instance.GetRecahrdMoney();

            // Only the level and recharge act types produce text; any other actType returns the
            // empty string, as does a recharge target of 0 or less.
            switch (resBene.actType)
            {
                case (byte)ENM_ACT_TYPE.ENM_ACT_BENE_LEVEL:
                    condition = string.Format("角色等級達到<color=yellow>{0}</color>", resBene.ParaValue);
                    break;
                case (byte)ENM_ACT_TYPE.ENM_ACT_BENE_RECHARGE:
                    if (resBene.ParaValue > 0)
                    {
                        long value = recharge;
                        // The progress shown is capped at the target, so a player past the goal
                        // sees target/target rather than a larger first number.
                        if (recharge > resBene.ParaValue)
                        {
                            value = resBene.ParaValue;
                        }
                        // Both amounts use long integer division by 100, which truncates. Recharge
                        // 650 against a target of 1000 shows 6/10, and recharge 12345 against
                        // 10000 is capped to 10000 and shows 100/100.
                        condition = string.Format("充值金額達到<color=yellow>{0}/{1}</color>元", value / 100, resBene.ParaValue / 100);
                    }
                    break;
            }

            return condition;
        }

        /// <summary>
        /// 设置奖励道具图标
        /// </summary>
        /// <param name="itemIcon"></param>
        /// <param name="itemID"></param>
        /// <param name="bind"></param>
        /// <param name="num"></param>
        private void SetAwardItem(IconBox itemIcon, uint itemID, byte bind, int num)
        {
            IGamePropsSys gamePropsSystem = Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;

            if (itemIcon == null)
            {
                return;
            }

            // A null from BuildGameProps means the id has no item definition; the error is logged
            // and the icon is left unchanged.
            GameProps props = gamePropsSystem.BuildGameProps(itemID);
            if (props == null)
            {
                Debug.Error("itemID: " + itemID + " 不存在");
                return;
            }

            //道具数量
            props.Count = num;
            //强制刷新绑定状态
            props.SetBindStatus((byte)XItemBindType.XBT_BINDED - 1);
            // After both calls the props carry the bind value taken from the benefit config.
            props.SetBindStatus(bind);

            // The menu value combines the box, system-notice and count display flags with one
            // further raw bit, and is passed to SetProps as a plain int.
            int showMenu = (int)(IconMenu.IconMenu_ShowBox | IconMenu.IconMenu_SystemNotice | IconMenu.IconMenu_Count) | 0x200;

            itemIcon.SetProps(props, showMenu);
        }

        public void OnClickGet()
        {
            // Any state other than 0 shows a popup text and sends nothing.
            if (m_csData.bGetStat != 0)
            {
                IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (gameTextManager != null)
                {
                    gameTextManager.ShowGameText("不能領取的狀態", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White);
                }

                return;
            }

            // The request carries only the act number, and no result is applied here, so the row
            // changes only when fresh data comes in through SetContent.
            Singleton<PCUserFuliSystem>.Instance.ReqGetFuliAward(m_csData.bActNo);
        }
    }
}
