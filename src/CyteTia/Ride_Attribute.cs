/*
 * Fills a ride attribute sub-panel with one ride's name, level, generation, lineage, gender, base
 * and initial stats, growth rates, growth stars and skill icons, and handles the panel's rename,
 * sell and breed buttons. UpdateSubPanel does the drawing, and ToggleShowHide calls it only when
 * the selected ride changes or the inherited dirty flag is set. Selling goes from OnClickSell to a
 * price confirmation box, then to ComfirmSell, which checks money and sends the sell request. A
 * static flag set by LookOther makes the next enable show someone else's ride instead of the local
 * ride system's data.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

using System;

using CyteTia.Framework;
using pelnelix;
using net;
using bralevan;

namespace CyteTia
{
    class Ride_Attribute : RideSubPanel
    {
        [SerializeField]
        public UnityEngine.UI.Text m_NameText;
        [SerializeField]
        public UnityEngine.UI.Text m_CarryLevelText;
        [SerializeField]
        public UnityEngine.UI.Text m_LevelText;
        [SerializeField]
        public UnityEngine.UI.Text m_LineageText;
        [SerializeField]
        public UnityEngine.UI.Text m_StrengthText;
        [SerializeField]
        public UnityEngine.UI.Text m_StrengthIncText;
        [SerializeField]
        public UnityEngine.UI.Text m_StrengthInitText;
        [SerializeField]
        public UnityEngine.UI.Text m_AgileText;
        [SerializeField]
        public UnityEngine.UI.Text m_AgileIncText;
        [SerializeField]
        public UnityEngine.UI.Text m_AgileInitText;
        [SerializeField]
        public UnityEngine.UI.Text m_IntelligenceText;
        [SerializeField]
        public UnityEngine.UI.Text m_IntelligenceIncText;
        [SerializeField]
        public UnityEngine.UI.Text m_IntelligenceInitText;
        [SerializeField]
        public UnityEngine.UI.Text m_SpiritText;
        [SerializeField]
        public UnityEngine.UI.Text m_SpiritIncText;
        [SerializeField]
        public UnityEngine.UI.Text m_SpiritInitText;
        [SerializeField]
        public UnityEngine.UI.Text m_ConstitutionText;
        [SerializeField]
        public UnityEngine.UI.Text m_ConstitutionIncText;
        [SerializeField]
        public UnityEngine.UI.Text m_ConstitutionInitText;
        [SerializeField]
        public UnityEngine.UI.Text m_SpeedText;
        [SerializeField]
        public UnityEngine.UI.Text m_GenderText;
        [SerializeField]
        public UnityEngine.UI.Text m_GenerationText;
        [SerializeField]
        public UnityEngine.Transform StarRoot;

        [SerializeField]
        public UnityEngine.UI.Button m_BreedButton;

        /// <summary>
        /// Ride system service, taken from GameKernel in Init and again in OnEnable if it is still
        /// null.
        /// </summary>
        IRideSystem m_rideSystem = null;
        /// <summary>
        /// Global ID of the ride now shown; rename, sell and skill lookups use it, and
        /// ToggleShowHide compares against it to skip redraws.
        /// </summary>
        UInt64 m_CurSelectRide;

        public GameObject m_ChangeNamePanel;
        public InputField m_InputField;

        public SkillTips m_SkillTips;

        /// <summary>
        /// Static, so every instance of this panel shares it: when true, the panel shows Otherinfo
        /// and does not subscribe to the sell callback. LookOther sets it, and Init and OnDestroy
        /// reset it.
        /// </summary>
        static bool displayother = false;
        static RideInfo Otherinfo = null;

        /// <summary>
        /// Ten skill slots; ShowSkill fills the first ones from the ride's skill list and locks the
        /// rest, so the array must hold all ten entries.
        /// </summary>
        public IconBox[] SkillIcons = new IconBox[10];

        /// <summary>
        /// Must run before the panel is enabled, because OnEnable reads the flag and the info to
        /// decide what to draw.
        /// </summary>
        static public void LookOther(RideInfo otherinfo)
        {
            Otherinfo = otherinfo;
            displayother = true;
        }

        public override void Init()
        {
            m_rideSystem = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
            if (null == m_rideSystem)
            {
                Debug.Error("获取坐骑系统接口失败。");
                return;
            }
            // Clears any leftover view-other state so that a normal open shows the player's own
            // rides.
            displayother = false;
        }

        private void OnEnable()
        {
            if (null == m_rideSystem)
            {
                m_rideSystem = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
            }

            // Own-ride mode listens for sell completion, while view-other mode draws the stored
            // ride at once because no selection event will supply it.
            if (!displayother)
                m_rideSystem.m_OnSellOKCallback += OnSellOK;
            else
                UpdateSubPanel(Otherinfo);

        }

        public void OnDisable()
        {
            // The unsubscribe is gated by the same static flag as the subscribe in OnEnable, so
            // the two stay paired as long as the flag does not change while the panel is enabled.
            if (!displayother)
            {
                if (null != m_rideSystem)
                {
                    m_rideSystem.m_OnSellOKCallback -= OnSellOK;
                }
            }
        }

        private void OnDestroy()
        {
            displayother = false;
        }

        void OnSellOK()
        {

        }

        /// <summary>
        /// Shows iStar growth stars under starRoot, looking up children named "1" to "10". Stars
        /// 1..iStar are shown and tinted by the ride's color, and stars iStar+1..10 are hidden. For
        /// example, iStar 3 shows children "1", "2" and "3" and hides "4" to "10". Missing children
        /// are skipped.
        /// </summary>
        void SetGrowStar(Transform starRoot, int iStar, byte bColor)
        {
            if (null == starRoot)
            {
                return;
            }

            // Zero or negative stars hide the whole star root, so none of the children need to be
            // touched.
            if (0 >= iStar)
            {
                starRoot.gameObject.SetActive(false);
                return;
            }
            else
                starRoot.gameObject.SetActive(true);


            // Any color not matched below keeps these values, which leave the stars at full white.
            float fRModify = 1.0f;
            float fGModify = 1.0f;
            float fBModify = 1.0f;

            switch (bColor)
            {
                case (byte)EnmPropsColorType.Blue:
                    {
                        fRModify = 0.30f;
                        fGModify = 0.70f;
                        fBModify = 1.0f;
                    }
                    break;
                case (byte)EnmPropsColorType.Purple:
                    {
                        fRModify = 1.0f;
                        fGModify = 0.86f;
                        fBModify = 0.2f;
                    }
                    break;
                case (byte)EnmPropsColorType.Orange:
                    {
                        fRModify = 0.07f;
                        fGModify = 1.0f;
                        fBModify = 0.0f;
                    }
                    break;
                case (byte)EnmPropsColorType.Gold:
                    {
                        fRModify = 0.59f;
                        fGModify = 0.36f;
                        fBModify = 0.84f;
                    }
                    break;
            }
            for (int i = 1; i <= iStar; i++ )
            {
                Transform child = starRoot.FindChild(i.ToString());
                if(child != null)
                {
                    child.gameObject.SetActive(true);

                    UnityEngine.UI.Image img = child.GetComponent<UnityEngine.UI.Image>();
                    if (null != img)
                    {
                        // Alpha is fixed at 1, so only the hue changes with color.
                        img.color = new Color(fRModify, fGModify, fBModify, 1.0f);
                    }
                }
            }

            for (int i = iStar + 1; i <= 10; i++)
            {
                Transform child = starRoot.FindChild(i.ToString());
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        public void OnClickChangeName()
        {
            m_ChangeNamePanel.SetActive(true);
            // Clears the field each time the panel opens, so earlier input does not carry over.
            m_InputField.text = string.Empty;
        }

        public void OnConfimrChangeName()
        {
            m_ChangeNamePanel.SetActive(false);
            // Sends the field text as is; any length limit is applied only by OnNameEditEnd when
            // editing ends.
            m_rideSystem.RequestReName(m_CurSelectRide, m_InputField.text);
        }

        public void OnNameEditEnd()
        {
            if (m_InputField != null)
            {
                InputField inputField = m_InputField.GetComponent<InputField>();
                if (inputField != null)
                {
                    string fullkey = inputField.text;
                    // Measures the rendered width of the name in the field's font size and
                    // compares it with eight full characters. With font size 20, a name wider than
                    // 160 is cut to its first eight characters.
                    float width = StringUtility.GetStringWidth(fullkey, inputField.textComponent.fontSize, FontsType.DroidSansFallback);
                    if (width > 8 * inputField.textComponent.fontSize)//最多8个字
                    {
                        fullkey = fullkey.Substring(0, 8);
                        inputField.text = fullkey;
                    }
                }
            }

        }

        //展示坐骑售卖需要的金钱
        void ShowTMConsume(object p)
        {
            // Price depends on the ride's color and carry level, so the info is looked up again by
            // the current selection rather than taken from the argument.
            RideInfo info = m_rideSystem.GetRideInfo(m_CurSelectRide);

            TMConsume consume = m_rideSystem.GetTMConsumebyColorAndCarryLV(info.bColor, info.iCarryLevel);
            string MoneyNum = string.Empty;
            if (consume != null)
            {
                ICurrencySys currencySys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
                if (null == currencySys)
                {
                    return;
                }
                CurrencyDefine currency = null;
                if (null != currencySys.currencyDefineDic)
                    currencySys.currencyDefineDic.TryGetValue(consume.Type, out currency);

                if (currency != null)
                    MoneyNum = TextUtility.GetPriceStr((net.EnmMoneyType)consume.Type, (int)consume.CurrencyNum, false)
                        + currency.szCurrencyName;
            }
            else
            {
                Debug.Error("找不到品质和携带等级对应的消耗");
            }

            // Puts the price text into custom string slot 1, which the game text fetched next can
            // fill in.
            GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(1, MoneyNum);

            string strContext = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320040);

            // Passes the RideInfo as the callback argument, so ComfirmSell receives it as an
            // object when OK is pressed.
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strContext, true, ComfirmSell, info, null, null, false, false);
        }

        public void OnClickSell()
        {
            // The ride whose GID matches GetMajorRideGID cannot be sold; a message box is shown
            // and nothing else happens.
            if (m_CurSelectRide == m_rideSystem.GetMajorRideGID())
            {
                string strContext = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320020);
                GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK, strContext);
                return;
            }

            RideInfo info = m_rideSystem.GetRideInfo(m_CurSelectRide);
            // A ride in the CBT_STATE_BREED_IN state is also refused before any price is shown.
            if (info.bRideState == (byte)ERideState.CBT_STATE_BREED_IN)
            {
                string strContext = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320019);
                GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK, strContext);
                return;
            }
            ShowTMConsume(info.ullRideGID);
        }

        private void ComfirmSell(object p)
        {
            // The object comes from the confirmation box set up in ShowTMConsume; anything other
            // than a RideInfo does nothing.
            RideInfo info = p as RideInfo;
            if (null != info)
            {
                TMConsume consume = m_rideSystem.GetTMConsumebyColorAndCarryLV(info.bColor, info.iCarryLevel);
                if (null != consume)
                {
                    // The sell request is sent only from the callback, that is, after MoneyManager
                    // has checked the consume amount against the player's money. The request uses
                    // m_CurSelectRide, not the GID in info.
                    Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((EnmMoneyType)consume.Type, consume.CurrencyNum, () =>
                    {
                        m_rideSystem.RequestSellRide(m_CurSelectRide);
                    });
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any ride the system lists by index reports IsBreeded;
        /// UpdateSubPanel uses this to switch the breed button's red point on or off.
        /// </summary>
        bool HasBreededRide()
        {
            IRideSystem RideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
            int RideCount = RideSys.GetRideCount();
            for (int i = 0; i < RideCount; i++)
            {
                RideInfo rideInfo = RideSys.GetRideInfo(i);
                if (rideInfo != null)
                {
                    if (rideInfo.IsBreeded())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void OnClickFuck()
        {
            // With no actor manager or no hero, the level stays 0, so any positive breed level
            // requirement blocks the action.
            int heroLevel = 0;
            IActorManager iManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = iManager == null ? null : iManager.GetHero();
            if (hero != null)
            {
                heroLevel = hero.Attribute.GetIntAttribute((int)EnmPropertyType.Level);
            }

            RideGlobalInfo info = m_rideSystem.GetRideGlobalInfo();
            // First check: the hero's level must reach the global breed level; if not, a game text
            // naming the required level is shown.
            if (info.m_iBreedLevel > heroLevel)
            {
                IGameTextManager gameText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if (null == gameText)
                    return;
                string strText = gameText.GetGameText((ENMGameTextID)320014, info.m_iBreedLevel.ToString());
                gameText.ShowGameText(strText);
                return;
            }

            IRideSystem rs = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
            // Second check: at least one ride must be fit for breeding. A null ride system skips
            // this check.
            if (rs != null && rs.HasRideForBreed() == false)
            {
                IGameTextManager gameText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if (gameText != null)
                {
                    gameText.ShowGameText((ENMGameTextID)320050);
                }
                return;
            }

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // Both ride and breed UIs are destroyed before BreedUI.Show, so the breed UI opens
                // fresh and the ride UI is closed.
                uiSys.DestroyUI(UIID.UIID_BreedUI);
                uiSys.DestroyUI(UIID.UIID_RideUI);
            }

            BreedUI.Show(BreedShowType.Single);
        }

        void MoveToBreed(object para)
        {
            IAutoFindPathSys autoFindImp = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (autoFindImp != null)
            {
                ClientNpcDistributionInfo npcInfo = null;
                // Uses the first distribution entry for NPC 50210. With no entries, nothing
                // happens and the UIs stay open.
                List<ClientNpcDistributionInfo> npcList = ((INPCManager)(GameKernel.Get(EServiceType.NPCManager))).GetNpcDistributionInfos(50210);

                if (npcList != null && npcList.Count > 0)
                {
                    npcInfo = npcList[0];
                }

                if (npcInfo != null)
                {
                    // Paths to the NPC's birth position on its map and opens its dialog there; the
                    // ride and breed UIs are closed only once pathing has started.
                    autoFindImp.AutoFindPathAndOpenNPCDialog((int)npcInfo.iBirthPosX, (int)npcInfo.iBirthPosZ, 50210, npcInfo.iMapID, eCountryType.SelfCountry, null, 3.0F);
                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys != null)
                    {
                        uiSys.DestroyUI(UIID.UIID_BreedUI);
                        uiSys.DestroyUI(UIID.UIID_RideUI);
                    }
                }
            }
        }

        public void OnclickRenameCancel()
        {
            m_InputField.text = string.Empty;
        }

        /// <summary>
        /// Redraws only when shown and either the selection changed or the inherited dirty flag is
        /// set; hiding changes nothing.
        /// </summary>
        public override void ToggleShowHide(bool isshow, RideInfo info)
        {
            if (isshow)
            {
                if (m_CurSelectRide != info.ullRideGID)
                {
                    UpdateSubPanel(info);
                    // Stored after the redraw, though UpdateSubPanel also sets it from the same
                    // info.
                    m_CurSelectRide = info.ullRideGID;
                }
                else if (isDirty)
                {
                    UpdateSubPanel(info);
                    isDirty = false;
                }
            }
        }



        public void OnCloseChangeName()
        {
            m_ChangeNamePanel.SetActive(false);
        }

        public void OnClickSkill(int slot)
        {
            // In view-other mode the tips come from the stored other ride; otherwise from the
            // local ride system by the current selection.
            RideInfo selectInfo = displayother ? Otherinfo : m_rideSystem.GetRideInfo(m_CurSelectRide);
            // Slots at or past the skill count are locked and show no tips.
            if (selectInfo != null && slot < selectInfo.iSkillList.Length)
            {
                m_SkillTips.ShowTips(selectInfo.iSkillList[slot], selectInfo);
            }
        }

        private void ShowSkill(RideInfo selectedRideInfo)
        {
            int i = 0;
            // The shared index i continues into the next loop, so slots from the skill count up to
            // 10 are the ones cleared.
            for (; i < selectedRideInfo.iSkillList.Length; i++)
            {
                RideSkillInfo info = m_rideSystem.GetRideSkillInfo(selectedRideInfo.iSkillList[i]);
                SkillIcons[i].Selected = false;
                if (info != null)
                {
                    SkillIcons[i].SetIconImage(EnumIconBoxLayer.PropsImage_Layer, info.m_icon);
                    // Skills above White get a quality frame; White or lower clear the color and
                    // effect layers so an earlier skill's frame does not remain.
                    if (info.m_Color > (byte)EnmRideSkillColorType.White)
                    {
                        SkillIcons[i].SetIconQualityColor(info.m_Color);
                    }
                    else
                    {
                        SkillIcons[i].ClearLayer(EnumIconBoxLayer.PropsColor_Layer);
                        SkillIcons[i].ClearLayer(EnumIconBoxLayer.PropsEffect_Layer);
                    }

                    SkillIcons[i].SelectionType = EnmuIconSelectionType.RadioSelection;
                }
                else
                    Debug.Error("找不到坐骑技能ID"+selectedRideInfo.iSkillList[i].ToString());

                // Filled slots are unlocked even when the skill info is not found, in which case
                // they keep their old image apart from the selection.
                SkillIcons[i].transform.FindChild("Lock").gameObject.SetActive(false);
            }

            // Leftover slots are emptied, made non-selectable and marked with the child named
            // "Lock".
            for (; i < 10; i++)
            {
                SkillIcons[i].Selected = false;
                SkillIcons[i].ClearLayer(EnumIconBoxLayer.PropsImage_Layer);
                SkillIcons[i].ClearLayer(EnumIconBoxLayer.PropsColor_Layer);
                SkillIcons[i].ClearLayer(EnumIconBoxLayer.PropsEffect_Layer);

                SkillIcons[i].SelectionType = EnmuIconSelectionType.NonSelectable;
                SkillIcons[i].transform.FindChild("Lock").gameObject.SetActive(true);
            }
        }

        public override void UpdateSubPanel(RideInfo selectedRideInfo)
        {
            // Fetches the ride system service again instead of using m_rideSystem, and returns
            // with nothing drawn if it is missing.
            IRideSystem RideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
            if (RideSys == null)
                return;

            // The red point is refreshed even when selectedRideInfo is null.
            if (m_BreedButton != null)
            {
                if (HasBreededRide())
                {
                    UI_Utl.ShowRedPoint(m_BreedButton.gameObject, true, 10, 13);
                }
                else
                {
                    UI_Utl.ShowRedPoint(m_BreedButton.gameObject, false, 10, 13);
                }
            }

            RideResInfo rideRes = null;
            if (selectedRideInfo != null)
            {
                rideRes = RideSys.GetRideResInfo((uint)selectedRideInfo.iRideID);

                m_CurSelectRide = selectedRideInfo.ullRideGID;

                IActorManager iManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                SceneActor hero = iManager.GetHero();
                
                // Name plus the carry level the ride needs, in brackets; the name is colored by
                // the ride's color through GetTipsColor.
                m_NameText.text = selectedRideInfo.m_strRideName + " (" + rideRes.m_LimitLevel.ToString() + "級可騎乘)";
                m_NameText.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)selectedRideInfo.bColor);
                // A ride level of 0 falls back to the hero's current level for display.
                m_LevelText.text = (selectedRideInfo.iRideLevel != 0 ? selectedRideInfo.iRideLevel : hero.Attribute.GetIntAttribute((int)EnmPropertyType.Level)).ToString();
                
                // Generation 1 gets the first label; any other value gets the second.
                m_GenerationText.text = selectedRideInfo.bGeneration == 1 ? "一代馬" : "二代馬";
                m_CarryLevelText.text = rideRes.m_LimitLevel.ToString();
                m_LineageText.text = RideSystem.LineageToText((ERideLineage)selectedRideInfo.bRace);
                m_StrengthText.text = selectedRideInfo.iStrength.ToString();

                m_AgileText.text = selectedRideInfo.iAgility.ToString();
                m_IntelligenceText.text = selectedRideInfo.iIntelligence.ToString();
                m_SpiritText.text = selectedRideInfo.iSpirit.ToString();
                m_ConstitutionText.text = selectedRideInfo.iPhysique.ToString();
                m_SpeedText.text = selectedRideInfo.uSpeed.ToString();

                m_StrengthInitText.text = selectedRideInfo.iStrengthInit.ToString();
                m_AgileInitText.text = selectedRideInfo.iAgilityInit.ToString();
                m_IntelligenceInitText.text = selectedRideInfo.iIntelligenceInit.ToString();
                m_SpiritInitText.text = selectedRideInfo.iSpiritInit.ToString();
                m_ConstitutionInitText.text = selectedRideInfo.iPhysiqueInit.ToString();

                // Growth values are stored as hundredths: 250 shows as "2.5", and 100 shows as
                // "1".
                m_StrengthIncText.text = (selectedRideInfo.iStrengthAddition / 100.0f).ToString();
                m_AgileIncText.text = (selectedRideInfo.iAgilityAddition / 100.0f).ToString();
                m_IntelligenceIncText.text = (selectedRideInfo.iIntelligenceAddition / 100.0f).ToString();
                m_SpiritIncText.text = (selectedRideInfo.iSpiritAddition / 100.0f).ToString();
                m_ConstitutionIncText.text = (selectedRideInfo.iPhysiqueAddition / 100.0f).ToString();

                m_GenderText.text = RideSystem.GenderToText((ERideGender)selectedRideInfo.bGender);

                // Star count is the ride's growth star level and the tint is its color; see
                // SetGrowStar.
                SetGrowStar(StarRoot, selectedRideInfo.bGrowthStarLevel, selectedRideInfo.bColor);

                ShowSkill(selectedRideInfo);
            }
        }
    }
}
