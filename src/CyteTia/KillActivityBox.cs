/*
 * Dialog for finishing all remaining runs of an activity by spending item 110060. Kill requests
 * the UI and passes the ActivityItemData as the load parameter. _OnUILoaded hands that data to
 * _InitUI, which fills in the icon, the owned/needed count and the prompt from the activity's kill
 * info, then starts a 20-second auto-cancel countdown. OnOK stops the countdown and then either
 * requests the finish or opens the item's acquisition channel. Both of those paths, and Cancel,
 * destroy the dialog's UI.
 */
namespace CyteTia
{
    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;
    using CyteTia.Framework;

    public class KillActivityBox : MonoBehaviour
    {
        /// <summary>
        /// The single item this dialog deals with. It is used for the icon, the owned count, the
        /// sufficiency check and the acquisition channel.
        /// </summary>
        private const int m_ItemID = 110060;
        public Text m_Tips;
        public IconBox m_Icon;
        public Text m_Cancel;
        private ActivityItemData m_data;

        public void Cancel()
        {
            this.Close();
        }

        /// <summary>
        /// Counts from 20 down to 1, updating the cancel label once per second, then calls Cancel.
        /// The coroutine is started and stopped by its name string, so that string must match this
        /// method's name.
        /// </summary>
        private System.Collections.IEnumerator CancleRotine()
        {
            for (int iCountdown = 20; iCountdown > 0; iCountdown--)
            {
                m_Cancel.text = string.Format("取消({0})", iCountdown);
                yield return new WaitForSeconds(1f);
            }
            this.Cancel();
        }

        private void Close()
        {
            IUISys uiSys = (IUISys) GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                // The dialog is destroyed through the UI system rather than hidden, so a new Kill
                // call loads it again.
                uiSys.DestroyUI(UIID.UIID_KILLACTIVITYBOX, false);
            }
        }

        private bool IsItemEnough(uint uItemID, uint uNeed)
        {
            // Compares the count of the item in the prop bag against uNeed. For example, 3 owned
            // with 5 needed returns false.
            int propsNumByPropsID = ((GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag).GetPropsNumByPropsID(uItemID);
            return (propsNumByPropsID >= uNeed);
        }

        public static void Kill(ActivityItemData data)
        {
            IUISys iSys = (IUISys) GameKernel.Get(EServiceType.UISys);
            if (iSys != null)
            {
                // The ActivityItemData travels as the load parameter and reaches _InitUI through
                // _OnUILoaded once the UI object exists.
                iSys.ReqLoadUI(UIID.UIID_KILLACTIVITYBOX, new UILoadOKDelegate(KillActivityBox._OnUILoaded), data, UILayer.UILayer_Illegal, null, null);
            }
        }

        public static void _OnUILoaded(object para, GameObject go)
        {
            if (go != null)
            {
                KillActivityBox component = go.GetComponent<KillActivityBox>();
                if (component != null)
                {
                    // para is cast to ActivityItemData, so it must be the object that Kill passed
                    // in.
                    component._InitUI((ActivityItemData) para);
                }
            }
        }

        /// <summary>
        /// If the props system, the activity system or the kill info for the activity's ActID is
        /// missing, the method returns early. In that case m_data is already set, but the countdown
        /// never starts and the object is not activated.
        /// </summary>
        public void _InitUI(ActivityItemData data)
        {
            this.m_data = data;
            IGamePropsSys propsSys = (IGamePropsSys) GameKernel.Get(EServiceType.GamePropsSys);
            if (propsSys != null)
            {
                IActivitySystem actSys = (IActivitySystem) GameKernel.Get(EServiceType.ActivitySystem);
                if (actSys != null)
                {
                    net.ActkillInfo actKillInfoByID = actSys.GetActKillInfoByID((uint) this.m_data.m_Cfg.ActID);
                    if (actKillInfoByID != null)
                    {
                        PackBag pack = propsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                        GameProps propsByPropsID = pack.GetPropsByPropsID(m_ItemID);
                        // When the player owns none of the item, a prop is built from the ID so
                        // the icon can still show it. If building fails, the error is logged and
                        // the dialog stays uninitialised.
                        if (propsByPropsID == null)
                        {
                            propsByPropsID = propsSys.BuildGameProps(m_ItemID);
                            if (propsByPropsID == null)
                            {
                                Debug.Error("itemId: " + m_ItemID + " 不存在， 配置錯誤！");
                                return;
                            }
                        }
                        this.m_Icon.SetProps(propsByPropsID, 0x43);
                        // Writes the owned/needed count into the TextNum child of the icon's
                        // parent object.
                        this.ShowHighMaterial(this.m_Icon.transform.parent.gameObject, propsByPropsID, actKillInfoByID.dwNeedActkillItemNum);
                        // An extra reward in state 0 uses the configured text with the runnable
                        // count and the needed count. Otherwise, including when there is no extra
                        // reward, the literal prompt asks whether to finish all remaining runs for
                        // the needed number of tokens.
                        if ((this.m_data.m_ExtraReward != null) && (this.m_data.m_ExtraReward.iExtraRewardState == 0))
                        {
                            IGameTextManager manager = (IGameTextManager) GameKernel.Get(EServiceType.GameTextManager);
                            if (manager != null)
                            {
                                string gameText = manager.GetGameText(ENMGameTextID.TEXTID_USE_KILLITEM_TIPS_FINISHED, new string[] { actKillInfoByID.bCankillNum.ToString(), actKillInfoByID.dwNeedActkillItemNum.ToString() });
                                this.m_Tips.text = gameText;
                            }
                        }
                        else
                        {
                            this.m_Tips.text = string.Format("直接完成該任務剩餘所有次數{0}次，需要消耗{1}個免做權杖，是否直接完成？", actKillInfoByID.bCankillNum, actKillInfoByID.dwNeedActkillItemNum);
                        }
                        // Stopping the countdown first means a repeated initialisation restarts it
                        // from 20 instead of running two countdowns.
                        base.StopCoroutine("CancleRotine");
                        base.StartCoroutine("CancleRotine");
                        base.gameObject.SetActive(true);
                    }
                }
            }
        }

        private void OnDestroy()
        {
            this.m_Tips = null;
            this.m_Icon = null;
            this.m_Cancel = null;
        }

        public void OnOK()
        {
            // The countdown is stopped before anything else so it cannot call Cancel after the
            // player has confirmed.
            base.StopCoroutine("CancleRotine");
            IActivitySystem sys = (IActivitySystem) GameKernel.Get(EServiceType.ActivitySystem);
            if (sys != null)
            {
                net.ActkillInfo actKillInfoByID = sys.GetActKillInfoByID((uint) this.m_data.m_Cfg.ActID);
                if (actKillInfoByID != null)
                {
                    // Without enough items, the acquisition channel for the item is opened and the
                    // dialog closes. With enough, ReqFinishOneAct is sent for this ActID and the
                    // dialog closes. If the kill info is missing, the dialog stays open.
                    if (!this.IsItemEnough(m_ItemID, actKillInfoByID.dwNeedActkillItemNum))
                    {
                        IAchieveChannelSys sys2 = (IAchieveChannelSys) GameKernel.Get(EServiceType.AchieveChannelSys);
                        sys2.ShowAchieveChannel(m_ItemID, 0);
                        this.Close();
                    }
                    else
                    {
                        sys.ReqFinishOneAct((uint) this.m_data.m_Cfg.ActID);
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the owned count by the prop's ItemId and colours the text accordingly. For
        /// example, 4 owned with 5 needed gives red "4/5" and returns false, while 5 owned gives
        /// lime "5/5" and returns true. Without a TextNum child it changes nothing and returns
        /// false.
        /// </summary>
        private bool ShowHighMaterial(GameObject objIcon, GameProps prop, uint uiNeedNum)
        {
            bool enough = false;
            Transform textNumTrans = objIcon.transform.Find("TextNum");
            if (textNumTrans != null)
            {
                string text = "<color=lime>10/10</color>";
                PackBag pack = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                int ownedNum = pack.GetPropsNumByPropsID((prop as GamePropsItem).m_kGoodsBaseInfo.ItemId);
                if (ownedNum >= uiNeedNum)
                {
                    text = string.Format("<color=lime>{0}/{1}</color>", ownedNum, uiNeedNum);
                    enough = true;
                }
                else
                {
                    text = string.Format("<color=red>{0}/{1}</color>", ownedNum, uiNeedNum);
                }
                Text component = textNumTrans.gameObject.GetComponent<Text>();
                component.text = text;
            }
            return enough;
        }
    }
}
