/*
 * Drives the family equipment star-up panel. An equipment icon box dropped in through ClickEquip
 * or OnClickStarClose reaches SetStarMainEquip, which checks it against the family star config and
 * fills the star names, cost, success rate and help progress. It also asks the server for a
 * preview, whose reply comes back through OnResponseStarPreviewEquip into SetStarPreviewEquip to
 * fill the attribute rows. The upgrade button checks money, then runs a 1.2 second start effect
 * before sending the add-star request. AfterUpgradeStar plays the success or failure effect.
 * m_kStarMainIconSour is the state shared by all of these: while it is set, the source bag box
 * stays disabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Family equipment star-up panel: put an equipment in, gather family help, then raise its star.
public class FamilyEquipStarUI : MonoBehaviour
{
      /// <summary>
      /// Shown only while the family help is short of the required count. m_BtnUpStar takes its
      /// place once enough help has arrived.
      /// </summary>
      public GameObject m_BtnOnekeyHelp;
      public GameObject m_BtnUpStar;
      /// <summary>
      /// The panel's own icon box that shows the equipment put in. The bag box it came from is kept
      /// in m_kStarMainIconSour.
      /// </summary>
      public CyteTia.IconBox m_kStarMainIconBox;
      public GameObject m_objStarCloseEquipBtn;
      public Text m_textStarNumMain;
      public Text m_textStarNumPreview;
      public GameObject m_objStarChangeImg;
      public GameObject m_objAttrChange;
      public Text m_textStarUpDes;
      public Text m_textStarDes;
      public GameObject m_objStarSucEffect;
      public GameObject m_objStarFailEffect;
      public GameObject m_objStarStartEffect;
      public GameObject m_objStarLostEffect;
      /// <summary>
      /// The four attribute text arrays are parallel columns indexed by row: name, base value,
      /// current star bonus and next star bonus. Code that walks them assumes the other three are
      /// at least as long as m_textAttrName.
      /// </summary>
      public Text[] m_textAttrName;
      public Text[] m_textAttrBaseValue;
      public Text[] m_textAttrStarValue;
      public Text[] m_textAttrNewStarValue;
      public GameObject m_objStarMoney;
      public GameObject m_objStarSuccessRate;
      public Image m_imgStarMoneyType;
      public Text m_textStarMoneyNum;
      public Text m_textStarSuccessRate;
      public Bag bagScirpt;
      public GameObject m_ProtectTips;
      public Text m_MaxStarTips;
      /// <summary>
      /// Help progress balls, one per required helper, in order. Balls past the configured help
      /// count are hidden.
      /// </summary>
      public GameObject[] m_FamilyProgBall;
      public DynamicScrollContent m_FamilyScroll;
      public Text m_TextListNull;

      /// <summary>
      /// The bag icon box whose equipment is in the panel, or null when the panel is empty. It is
      /// kept disabled while set and re-enabled when replaced or removed.
      /// </summary>
      private CyteTia.IconBox m_kStarMainIconSour;
      /// <summary>
      /// The currency and cost are cached from the star config by ShowMoneyAndRation.
      /// OnClickFamilyStarUpgrade then passes them to the money check.
      /// </summary>
      private net.EnmMoneyType m_eMoneyType;
      private int m_iMoneyCount;
      private int m_iStarMaterialID;
      /// <summary>
      /// Nothing shown here sets this flag, so the take-back confirmation branch in
      /// SetStarMainEquip only depends on a source being present.
      /// </summary>
      private bool m_isDisable;
      /// <summary>
      /// True during the 1.2 second start effect in StartStar. SetStarMainEquip returns at once
      /// while it is set, so the equipment cannot be swapped before the add-star request goes out.
      /// </summary>
      private bool m_bIsPlayStarEff;
      /// <summary>
      /// Slot of the source box, with -1 meaning none. RefreshIconBoxOnBagRefresh uses it to find
      /// the box again after the bag is rebuilt.
      /// </summary>
      private int m_iStarMainIconSour_SlotIndex = -1;
      /// <summary>
      /// When false, ClickEquip skips the bind confirmation and SetStarMainEquip sends no drag-in
      /// request.
      /// </summary>
      private bool m_NeedSendMsgToServer = true;

      private void Start()
      {
            // Registers the preview reply handler for the game server connection. OnDestroy
            // removes it with a new delegate over the same method, which compares equal.
            CyteTia.Framework.Singleton<CyteTia.NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_EQUIP_PREVIEW_TIPS,
                  new CyteTia.MsgProcessCallback(OnResponseStarPreviewEquip), CyteTia.eYlmConnectorType.GameSvr);
            // At start no source is set, so this goes through OnClickStarClose to the empty-panel
            // path, which hides the help widgets and clears the main box.
            ResetData();
      }

      public void OnDisable()
      {
            // Only the success, failure and start effects are reset here. The lost-star effect is
            // left as it is.
            m_objStarSucEffect.SetActive(false);
            m_objStarFailEffect.SetActive(false);
            m_objStarStartEffect.SetActive(false);
      }

      private void OnDestroy()
      {
            // Unregisters the same message id and connector used in Start, so the destroyed panel
            // gets no more preview replies.
            CyteTia.Framework.Singleton<CyteTia.NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_EQUIP_PREVIEW_TIPS,
                  new CyteTia.MsgProcessCallback(OnResponseStarPreviewEquip), CyteTia.eYlmConnectorType.GameSvr);

            m_BtnOnekeyHelp = null;
            m_BtnUpStar = null;
            m_kStarMainIconBox = null;
            m_objStarCloseEquipBtn = null;
            m_textStarNumMain = null;
            m_textStarNumPreview = null;
            m_objStarChangeImg = null;
            m_objAttrChange = null;
            m_textStarUpDes = null;
            m_textStarDes = null;
            m_objStarSucEffect = null;
            m_objStarFailEffect = null;
            m_objStarStartEffect = null;
            m_objStarLostEffect = null;
            // Arrays are released slot by slot through ReleaseArray, and the plain fields are set
            // to null directly.
            ReleaseArray(ref m_textAttrName);
            ReleaseArray(ref m_textAttrBaseValue);
            ReleaseArray(ref m_textAttrStarValue);
            ReleaseArray(ref m_textAttrNewStarValue);
            m_objStarMoney = null;
            m_objStarSuccessRate = null;
            m_imgStarMoneyType = null;
            m_textStarMoneyNum = null;
            m_textStarSuccessRate = null;
            bagScirpt = null;
            m_ProtectTips = null;
            m_MaxStarTips = null;
            ReleaseArray(ref m_FamilyProgBall);
            m_FamilyScroll = null;
            m_TextListNull = null;
            m_kStarMainIconSour = null;
      }

      //Clear every slot, then drop the array itself
      private static void ReleaseArray<T>(ref T[] array) where T : class
      {
            // The array is taken by ref, so setting the parameter to null at the end also clears
            // the caller's field.
            if (array == null)
            {
                  return;
            }
            for (int i = 0; i < array.Length; i++)
            {
                  array[i] = null;
            }
            array = null;
      }

      private static CyteTia.IGameTextManager GetTextManager()
      {
            return (CyteTia.IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
      }

      private void OnResponseStarPreviewEquip(CyteTia.CSMsgResult result, net.CSPKG msg)
      {
            // Any non-zero result is dropped without a message, and the attribute rows keep their
            // previous text.
            if ((int)result != 0)
            {
                  return;
            }
            net.CSResEquipPreviewTips tips = msg.stBody.stCSResEquipPreviewTips;
            // The new-star column is built from the attributes in the reply. The item is turned
            // into GameProps and passed on as the preview equipment.
            CyteTia.GameProps previewProps = CyteTia.Framework.Singleton<CyteTia.GamePropsSys>.Instance.BuildGameProps(tips.stItemDetail.stBaseAttr);
            SetStarPreviewEquip(previewProps);
      }

      private void ResetData()
      {
            OnClickStarClose();
            m_objStarSucEffect.SetActive(false);
            m_objStarFailEffect.SetActive(false);
            m_objStarStartEffect.SetActive(false);
      }

      public void SetSendFlag(bool needSend)
      {
            m_NeedSendMsgToServer = needSend;
      }

      public void ClickEquip(CyteTia.IconBox iconBox)
      {
            // With a null box or with sending turned off, the bind check is skipped and the box
            // goes straight to SetStarMainEquip. A null box there means take the current one back.
            if (iconBox != null && m_NeedSendMsgToServer)
            {
                  CyteTia.GamePropsEquip equip = iconBox.Props as CyteTia.GamePropsEquip;
                  if (equip == null)
                  {
                        return;
                  }
                  // BindStatus 0 is taken as unbound. The put-in runs only from the OK callback,
                  // and the closure keeps iconBox for it.
                  if (equip.BindStatus == 0)
                  {
                        //Unbound equipment gets bound once it is put in, ask first
                        CyteTia.IUISys uiSys = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
                        uiSys.NotifyMessage(CyteTia.ENMMessageBoxType.OK_CANCEL, "放入後裝備將變為綁定，是否繼續？", true,
                              new CyteTia.MessageboxCallBack((object para) =>
                              {
                                    SetStarMainEquip(iconBox, true, false);
                              }),
                              null, null, null, false, true, 30, null, null, false, null, true, 0u);
                        return;
                  }
                  SetStarMainEquip(iconBox, true, false);
            }
            else
            {
                  SetStarMainEquip(iconBox, true, false);
            }
      }

      public void RefreshIconBoxOnBagRefresh()
      {
            // Only prop-bag sources are looked up again, by the slot saved when they were put in.
            // Sources from other bags keep the box already held.
            if (m_kStarMainIconSour != null && m_kStarMainIconSour.BagType == net.EnmBagType.BAG_TYPE_PROP && bagScirpt != null)
            {
                  m_kStarMainIconSour = bagScirpt.GetIconBoxLogicIndex(m_iStarMainIconSour_SlotIndex);
            }
            // Sound is off because this is a refresh and not a user action. If no source is set
            // this call clears the panel instead.
            SetStarMainEquip(m_kStarMainIconSour, false, false);
      }

      public void OnClickStarHelpBtn()
      {
            CyteTia.Framework.Singleton<CyteTia.HelpSys>.Instance.ActiveHelpPage(708u);
      }

      private bool HasProtectFlag(int iSlot, net.EnmBagType bagType)
      {
            CyteTia.IGamePropsSys propsSys = (CyteTia.IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
            // The flag is read from the props system's current data for that bag slot, not from
            // the icon box. It is true only when the star-add attribute records a star from before
            // a move.
            CyteTia.GameProps props = propsSys.GetProps(bagType, iSlot);
            if (props == null)
            {
                  return false;
            }
            CyteTia.GamePropsEquip equip = props as CyteTia.GamePropsEquip;
            return equip != null && equip.m_kCSEquipAddStarAttr != null && equip.m_kCSEquipAddStarAttr.bStarBeforeMove > 0;
      }

      private void SetStarMainEquip(CyteTia.IconBox iconBoxSour, bool bPlaySound = true, bool bReselect = true)
      {
            // A panel change is ignored during the start effect, see m_bIsPlayStarEff.
            if (m_bIsPlayStarEff)
            {
                  return;
            }

            bool hasStarInfo = false;
            if (iconBoxSour != null)
            {
                  CyteTia.IGameTextManager textManager;
                  // Runs before anything is shown, so a refused equipment leaves the panel
                  // untouched.
                  if (!CanPushonMovedStarEquip(iconBoxSour))
                  {
                        textManager = GetTextManager();
                        if (textManager != null)
                        {
                              textManager.ShowGameText(CyteTia.ENMGameTextID.TEXTID_FAMILY_STAR_MOVE);
                        }
                        return;
                  }

                  CyteTia.IFamilySys familySys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as CyteTia.IFamilySys;
                  CyteTia.GamePropsEquip equip = iconBoxSour.Props as CyteTia.GamePropsEquip;
                  if (equip != null)
                  {
                        // Ride equipment uses star config type 2 and all other equipment type 1.
                        // The same rule gives needType below.
                        int starType = equip.IsRideEquip ? 2 : 1;
                        int currentStar = 0;
                        if (equip.m_kCSEquipAddStarAttr != null)
                        {
                              currentStar = equip.m_kCSEquipAddStarAttr.bCurrStar;
                        }
                        // The equipment is refused only when it already has a star and no config
                        // exists for that star. An equipment at star 0 with no config is still put
                        // in and ends in NoRecord.
                        if (familySys.GetFmilyStarInfo(currentStar, starType) == null && currentStar > 0)
                        {
                              textManager = GetTextManager();
                              if (textManager != null)
                              {
                                    textManager.ShowGameText(CyteTia.ENMGameTextID.TEXTID_FAMILY_STAR_LEVEL_HIGH);
                              }
                              return;
                        }
                  }

                  if (HasProtectFlag(iconBoxSour.SlotIndex, iconBoxSour.BagType))
                  {
                        m_ProtectTips.GetComponent<Text>().text = "<color=lime>此次升星必不掉星</color>";
                        m_ProtectTips.SetActive(true);
                        // The lost-star effect is turned off before it is turned on, so it plays
                        // again when it was already showing.
                        if (m_objStarLostEffect.activeInHierarchy)
                        {
                              m_objStarLostEffect.SetActive(false);
                        }
                        m_objStarLostEffect.SetActive(true);
                  }
                  else
                  {
                        m_ProtectTips.SetActive(false);
                  }

                  // If the panel already holds an equipment, it is cleared and the old source box
                  // is enabled again before the new one takes its place. Without this the old bag
                  // box would stay disabled.
                  if (m_kStarMainIconBox.Props != null)
                  {
                        m_kStarMainIconBox.Clear(false);
                        if (m_kStarMainIconSour != null)
                        {
                              m_kStarMainIconSour.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_EquipUpgrade);
                              m_kStarMainIconSour = null;
                        }
                  }

                  m_kStarMainIconBox.SetProps(iconBoxSour.Props, 12367);
                  if (bPlaySound)
                  {
                        CyteTia.Framework.Singleton<CyteTia.AudioManager>.Instance.PlayEvent(28);
                  }
                  m_kStarMainIconSour = iconBoxSour;
                  m_iStarMainIconSour_SlotIndex = iconBoxSour.SlotIndex;
                  // Disabling the source box keeps the same equipment from being picked again
                  // while it sits in the panel.
                  iconBoxSour.DisableIconBox();
                  m_objStarCloseEquipBtn.SetActive(true);
                  m_textStarDes.gameObject.SetActive(false);

                  CyteTia.GamePropsEquip mainEquip = iconBoxSour.Props as CyteTia.GamePropsEquip;
                  int needType = mainEquip.IsRideEquip ? 2 : 1;
                  int star = 0;
                  if (mainEquip.m_kCSEquipAddStarAttr != null)
                  {
                        // The preview label is always one above the current star. For example,
                        // bCurrStar 3 gives names for 3 and 4, and equipment with no star data
                        // shows 0 and 1.
                        m_textStarNumMain.text = GetStarName(mainEquip.m_kCSEquipAddStarAttr.bCurrStar);
                        m_textStarNumPreview.text = GetStarName(mainEquip.m_kCSEquipAddStarAttr.bCurrStar + 1);
                        star = mainEquip.m_kCSEquipAddStarAttr.bCurrStar;
                  }
                  else
                  {
                        m_textStarNumMain.text = GetStarName(0);
                        m_textStarNumPreview.text = GetStarName(1);
                  }

                  // Config is looked up at the current star. Its presence decides between the full
                  // cost and preview display and the NoRecord layout.
                  if (familySys.GetFmilyStarInfo(star, needType) != null)
                  {
                        hasStarInfo = true;
                  }
                  // Help progress is drawn from the family's own star equipment record, not from
                  // the equipment just put in.
                  ShowFmilyStarHelpInfo(needType);

                  if (m_NeedSendMsgToServer)
                  {
                        // Tells the server the equipment was put in, by its props id, and shows a
                        // confirmation text.
                        CyteTia.FamilyMsgSender.ReqDragInFamilyEquip(mainEquip.PropsID);
                        textManager = GetTextManager();
                        if (textManager != null)
                        {
                              textManager.ShowGameText(CyteTia.ENMGameTextID.TEXTID_FAMILY_STAR_PUSH_EQUIP);
                        }
                  }

                  if (hasStarInfo)
                  {
                        UpdateUptext();
                        m_objStarMoney.SetActive(true);
                        m_objStarSuccessRate.SetActive(true);
                        m_textStarNumMain.gameObject.SetActive(true);
                        m_textStarNumPreview.gameObject.SetActive(true);
                        m_objStarChangeImg.SetActive(true);
                        m_objAttrChange.SetActive(true);

                        // The preview request carries the bag and slot. Its reply arrives through
                        // message CS_RES_EQUIP_PREVIEW_TIPS in OnResponseStarPreviewEquip, which fills the new-star
                        // column.
                        net.ItemPos itemPos = new net.ItemPos();
                        itemPos.iBag = (int)iconBoxSour.BagType;
                        itemPos.iSlot = iconBoxSour.SlotIndex;
                        ((CyteTia.IEquipmentSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipmentSys)).ReqStarPreviewEquip(itemPos);

                        // Sets the cost, currency and rate. These also become the values checked
                        // by OnClickFamilyStarUpgrade.
                        ShowMoneyAndRation(star, needType);
                        if (m_MaxStarTips != null)
                        {
                              m_MaxStarTips.gameObject.SetActive(false);
                        }
                  }
                  else
                  {
                        NoRecord();
                  }
            }
            else if (m_kStarMainIconSour != null && !m_isDisable)
            {
                  //Taking the equipment back needs a confirmation
                  CyteTia.IUISys uiSys = CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys);
                  if (uiSys != null)
                  {
                        string tips = string.Empty;
                        CyteTia.IGameTextManager textManager = GetTextManager();
                        if (textManager != null)
                        {
                              tips = textManager.GetGameText(CyteTia.ENMGameTextID.TEXTID_FAMILY_STAR_DROPDOWN_TIPS);
                        }
                        uiSys.NotifyMessage(CyteTia.ENMMessageBoxType.OK_CANCEL, tips, false,
                              new CyteTia.MessageboxCallBack(OnConfirmTakeoff),
                              null, null, null, false, true, 30, null, null, false, null, true, 0u);
                  }
            }
            else
            {
                  // Reached with a null box and an empty panel, as in ResetData. This only resets
                  // the widgets and sends nothing.
                  HideFamilyStarInfo();
                  RemoveMainIconBox();
            }
      }

      private void UpdateUptext()
      {
            // The description text id is fixed here. NoRecord writes a different text into the
            // same field.
            m_textStarUpDes.text = CyteTia.Framework.Singleton<CyteTia.GameTextManager>.Instance.GetGameText((CyteTia.ENMGameTextID)330280);
      }

      //An equipment whose star was moved may only go in if it is the one already owned by the family star
      private bool CanPushonMovedStarEquip(CyteTia.IconBox iconBoxSour)
      {
            // A null box passes so that the take-back and empty paths in SetStarMainEquip still
            // run.
            if (iconBoxSour == null)
            {
                  return true;
            }
            if (iconBoxSour.Props.StarIsMoved)
            {
                  CyteTia.IFamilySys familySys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as CyteTia.IFamilySys;
                  // The equipment is refused only when family star info exists and its owned item
                  // id differs from this equipment's props id. Without family info, moved-star
                  // equipment passes.
                  if (familySys != null && familySys.FamilstarEquipInfo != null
                        && familySys.FamilstarEquipInfo.stOwnStarEquip.ullItemGID != iconBoxSour.Props.PropsID)
                  {
                        return false;
                  }
            }
            return true;
      }

      public void OnConfirmTakeoff(object para = null)
      {
            // Sends the take-back request with the hero's role id, then clears the panel locally
            // without waiting for a reply.
            CyteTia.FamilyMsgSender.ReqGetBackFamilyStarEquip(EnterGameData.m_uiHeroRoleID);
            HideFamilyStarInfo();
            RemoveMainIconBox();
      }

      public void OnClickOneKeyhelp()
      {
            CyteTia.IGameTextManager textManager = GetTextManager();
            CyteTia.IFamilySys familySys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as CyteTia.IFamilySys;
            if (familySys == null)
            {
                  return;
            }

            //One request every 5 minutes
            if (Time.time - familySys.OneKeyHelpLastTime < 300f)
            {
                  if (textManager != null)
                  {
                        textManager.ShowGameText(CyteTia.ENMGameTextID.TEXTID_FAMILY_STAR_HELP_CD, new string[] { 5.ToString() });
                  }
                  return;
            }

            // The timestamp is stored before the chat system and hero are checked, so the cooldown
            // starts even when no chat is sent.
            familySys.OneKeyHelpLastTime = Time.time;
            CyteTia.IChatSys chatSys = (CyteTia.IChatSys)CyteTia.Framework.GameKernel.Get(EServiceType.ChatSys);
            if (chatSys != null)
            {
                  CyteTia.PlayerActor hero = ((CyteTia.IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
                  if (hero == null)
                  {
                        return;
                  }
                  chatSys.SendRefineHelpChat();
                  if (textManager != null)
                  {
                        textManager.ShowGameText(CyteTia.ENMGameTextID.TEXTID_FAMILY_STAR_SEND_CHAT);
                  }
            }
      }

      public void OnClickFamilyStarUpgrade()
      {
            CyteTia.IFamilySys familySys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as CyteTia.IFamilySys;
            if (familySys == null)
            {
                  return;
            }
            // When FamilyTodayHasFreeUpStar returns true, the today-done text is shown and no
            // upgrade is attempted.
            if (familySys.FamilyTodayHasFreeUpStar())
            {
                  GetTextManager().ShowGameText(CyteTia.ENMGameTextID.TEXTID_FAMILY_STAR_TODAY_DONE);
                  return;
            }
            if (m_kStarMainIconSour.Props.StarIsMoved)
            {
                  CyteTia.IGameTextManager textManager = GetTextManager();
                  if (textManager != null)
                  {
                        textManager.ShowGameText(CyteTia.ENMGameTextID.TEXTID_FAMILY_STAR_MOVE);
                  }
                  return;
            }
            // Money type and count come from the last ShowMoneyAndRation call. DoUpgrade runs only
            // when the money manager calls the callback.
            CyteTia.Framework.Singleton<CyteTia.MoneyManager>.Instance.CheckMoneyIsEnough(m_eMoneyType, m_iMoneyCount, new System.Action(DoUpgrade));
      }

      private void RemoveMainIconBox()
      {
            m_kStarMainIconBox.Clear(false);
            m_textStarDes.gameObject.SetActive(true);
            // The source box is re-enabled, and the take-out sound plays, only when an equipment
            // was actually in the panel.
            if (m_kStarMainIconSour != null)
            {
                  m_kStarMainIconSour.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_EquipUpgrade);
                  m_kStarMainIconSour = null;
                  m_iStarMainIconSour_SlotIndex = -1;
                  CyteTia.Framework.Singleton<CyteTia.AudioManager>.Instance.PlayEvent(29);
            }
            // Sets the description back to the default text, in case NoRecord left the max-star
            // text behind.
            UpdateUptext();
            m_objStarCloseEquipBtn.SetActive(false);
            m_objStarMoney.SetActive(false);
            m_objStarSuccessRate.SetActive(false);
            m_textStarNumMain.gameObject.SetActive(false);
            m_textStarNumPreview.gameObject.SetActive(false);
            m_objStarChangeImg.SetActive(false);
            m_objAttrChange.SetActive(false);
            m_ProtectTips.SetActive(false);
            m_objStarLostEffect.SetActive(false);
            if (m_MaxStarTips != null)
            {
                  m_MaxStarTips.gameObject.SetActive(false);
            }
            ClearAttrTexts();
      }

      private void ClearAttrTexts()
      {
            // Walks all four columns by m_textAttrName's length, so the other arrays must be at
            // least as long.
            for (int i = 0; i < m_textAttrName.Length; i++)
            {
                  m_textAttrName[i].text = string.Empty;
                  m_textAttrBaseValue[i].text = string.Empty;
                  m_textAttrStarValue[i].text = string.Empty;
                  m_textAttrNewStarValue[i].text = string.Empty;
            }
      }

      private void HideFamilyStarInfo()
      {
            // Null balls are skipped here, as they are in ShowFmilyStarHelpInfo.
            for (int i = 0; i < m_FamilyProgBall.Length; i++)
            {
                  if (m_FamilyProgBall[i] != null)
                  {
                        m_FamilyProgBall[i].SetActive(false);
                  }
            }
            if (m_BtnOnekeyHelp != null)
            {
                  m_BtnOnekeyHelp.SetActive(false);
            }
            if (m_BtnUpStar != null)
            {
                  m_BtnUpStar.SetActive(false);
            }
            if (m_TextListNull != null)
            {
                  m_TextListNull.gameObject.SetActive(false);
            }
      }

      //Help progress balls: lit for each helper received, grey for the rest
      private void ShowFmilyStarHelpInfo(int needType)
      {
            // Nothing is changed when there are no balls, no family star record, or no config for
            // the record's star. The balls and buttons then keep their previous state.
            if (m_FamilyProgBall.Length <= 0)
            {
                  return;
            }
            CyteTia.IFamilySys familySys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as CyteTia.IFamilySys;
            net.CSNotifyFamilyStarEquipInfo starEquipInfo = familySys.FamilstarEquipInfo;
            if (starEquipInfo == null)
            {
                  return;
            }
            // The config is looked up at the star stored in the family record, with the type
            // passed in from the equipment.
            pelnelix.FamilyStarRateConf starConf = familySys.GetFmilyStarInfo(starEquipInfo.stOwnStarEquip.iStar, needType);
            if (starConf == null)
            {
                  return;
            }

            int helperNum = starEquipInfo.bHelperNum;
            Material litMat = null;
            Material greyMat = null;
            // Worked example: CostHelpValue 3 and bHelperNum 1 light ball 0, grey balls 1 and 2,
            // and hide the rest in the loop below. The help button stays visible and the up-star
            // button hidden.
            for (int i = 0; i < starConf.CostHelpValue; i++)
            {
                  GameObject ball = m_FamilyProgBall[i];
                  if (ball == null)
                  {
                        continue;
                  }
                  ball.SetActive(true);
                  bool helped = i < helperNum;
                  for (int j = 0; j < ball.transform.childCount; j++)
                  {
                        GameObject child = ball.transform.GetChild(j).gameObject;
                        // Each ball's children are told apart by name. The child named Light is
                        // shown only for helped balls, and the child named ball gets the lit or
                        // grey material.
                        if (child.name == "Light")
                        {
                              child.SetActive(helped);
                        }
                        else if (child.name == "ball")
                        {
                              if (helped)
                              {
                                    // Each material is loaded at most once per call and only when
                                    // a ball of that state exists.
                                    if (litMat == null)
                                    {
                                          litMat = GetBallMat(false);
                                    }
                                    SetObjcetMaterial(child, litMat);
                              }
                              else
                              {
                                    if (greyMat == null)
                                    {
                                          greyMat = GetBallMat(true);
                                    }
                                    SetObjcetMaterial(child, greyMat);
                              }
                        }
                  }
            }

            // Reaching the configured count is enough. Extra helpers still show only CostHelpValue
            // balls.
            bool enoughHelp = helperNum >= starConf.CostHelpValue;
            if (m_BtnOnekeyHelp != null)
            {
                  m_BtnOnekeyHelp.SetActive(!enoughHelp);
            }
            if (m_BtnUpStar != null)
            {
                  m_BtnUpStar.SetActive(enoughHelp);
            }

            for (int i = starConf.CostHelpValue; i < m_FamilyProgBall.Length; i++)
            {
                  if (m_FamilyProgBall[i] != null)
                  {
                        m_FamilyProgBall[i].SetActive(false);
                  }
            }

            List<CyteTia.HelperItemData> helpers = new List<CyteTia.HelperItemData>();
            // Only helpers with a positive help value are listed. An empty list shows the one-key
            // help tip in place of the scroll list.
            for (int i = 0; i < starEquipInfo.astHelperInfo.Length; i++)
            {
                  if (starEquipInfo.astHelperInfo[i].iHelpValue > 0)
                  {
                        CyteTia.HelperItemData item = new CyteTia.HelperItemData();
                        item.m_helperInfo = starEquipInfo.astHelperInfo[i];
                        helpers.Add(item);
                  }
            }
            m_FamilyScroll.ResetData<CyteTia.HelperItemData>(helpers);
            SetListNullTipsInfo(helpers.Count <= 0);
      }

      private Material GetBallMat(bool isGrey)
      {
            // The grey flag only switches which of the two material paths is loaded.
            string path = "Resources/UI/Texture/FamilyBuildingUI_1/FamilyBuildingUI_1_mats/Material.mat";
            if (isGrey)
            {
                  path = "Resources/UI/Texture/FamilyBuildingUI_1/FamilyBuildingUI_1_mats/Material_Grey.mat";
            }
            CyteTia.IResourceManager resourceManager = CyteTia.Framework.GameKernel.Get<CyteTia.IResourceManager>(EServiceType.ResourceManager);
            Material mat = null;
            if (resourceManager != null)
            {
                  // Returns whatever the callback has assigned by the time LoadResource returns,
                  // and otherwise null. SetObjcetMaterial ignores a null material.
                  resourceManager.LoadResource(path, typeof(Material),
                        new CyteTia.ResourceLoadedCallback((Object resource, string error, string resourcePath, object customParam) =>
                        {
                              if (resource != null)
                              {
                                    mat = resource as Material;
                              }
                        }), null, true, false);
            }
            return mat;
      }

      private void SetObjcetMaterial(GameObject go, Material mat)
      {
            if (go == null || mat == null)
            {
                  return;
            }
            // Only an Image component on the object gets the material. Other objects are left
            // unchanged.
            Image image = go.GetComponent<Image>();
            if (image == null)
            {
                  return;
            }
            image.material = mat;
      }

      private void SetListNullTipsInfo(bool isNull)
      {
            if (m_TextListNull == null)
            {
                  return;
            }
            if (isNull)
            {
                  // If the text manager is missing the label is still shown, but with empty text.
                  CyteTia.IGameTextManager textManager = CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager);
                  string tips = string.Empty;
                  if (textManager != null)
                  {
                        tips = textManager.GetGameText(CyteTia.ENMGameTextID.TEXTID_FAMILY_STAR_TIP_ONEKEY);
                  }
                  m_TextListNull.gameObject.SetActive(true);
                  m_TextListNull.text = tips;
            }
            else
            {
                  m_TextListNull.gameObject.SetActive(false);
            }
      }

      private void ShowMoneyAndRation(int star, int needType)
      {
            CyteTia.IFamilySys familySys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as CyteTia.IFamilySys;
            // Without config for this star and type the labels keep their previous values, and so
            // do the cached cost fields.
            pelnelix.FamilyStarRateConf starConf = familySys.GetFmilyStarInfo(star, needType);
            if (starConf == null)
            {
                  return;
            }
            m_iMoneyCount = starConf.MoneyNum;
            m_eMoneyType = (net.EnmMoneyType)starConf.CostMoneyType;
            float successRate = starConf.SuccRate;

            string price = CyteTia.TextUtility.GetPriceNumStr(m_eMoneyType, m_iMoneyCount);
            // Affordability is judged on silver plus bound silver, whatever currency the config
            // names. For example, a cost of 5000 against 3000 silver and 1500 bound silver (4500
            // in total) turns the price red.
            long silver = CyteTia.ActorUtility.GetActorMoneyByType(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER);
            silver += CyteTia.ActorUtility.GetActorMoneyByType(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER);
            if (silver < m_iMoneyCount)
            {
                  price = "<color=red>" + price + "</color>";
            }

            m_imgStarMoneyType.sprite = CyteTia.Framework.Singleton<CyteTia.CurrencySys>.Instance.GetCurrencyIcon(m_eMoneyType);
            m_textStarMoneyNum.text = price;
            // The config rate is shown as is with a percent sign, so SuccRate 35 becomes "35%".
            m_textStarSuccessRate.text = successRate.ToString() + "%";
      }

      private string PropertyToFlag(int iProperty)
      {
            // Maps property 1 and 2 to fixed labels and anything else to an empty string.
            switch (iProperty)
            {
                  case 1:
                        return "推薦";
                  case 2:
                        return "不掉星";
                  default:
                        return string.Empty;
            }
      }

      private string PropertyToFormatTips(int iProperty, string name)
      {
            // Property 2 gives a lime text and 3 a red text, each built from a game text id with
            // the name inserted. Other values give an empty string.
            switch (iProperty)
            {
                  case 2:
                        return "<color=lime>" + GetTextManager().GetGameText((CyteTia.ENMGameTextID)330257, new string[] { name }) + "</color>";
                  case 3:
                        return "<color=red>" + GetTextManager().GetGameText((CyteTia.ENMGameTextID)330258, new string[] { name }) + "</color>";
                  default:
                        return string.Empty;
            }
      }

      private void ShowBaseMaterial(bralevan.EquipAddStarRateConf addStarRateData)
      {
      }

      private void ShowNeedMaterial(bralevan.EquipAddStarRateConf addStarRateData, bool bReselect)
      {
      }

      //No star config for the next level: the equipment is at max star
      private void NoRecord()
      {
            // Hides the cost, rate, star names and attribute rows, and shows the max-star tip.
            // Unlike other callers, this one writes to m_MaxStarTips without a null check.
            m_textStarUpDes.text = GetTextManager().GetGameText((CyteTia.ENMGameTextID)330010);
            m_objStarMoney.SetActive(false);
            m_objStarSuccessRate.SetActive(false);
            m_textStarNumMain.gameObject.SetActive(false);
            m_textStarNumPreview.gameObject.SetActive(false);
            m_objStarChangeImg.SetActive(false);
            m_objAttrChange.SetActive(false);
            ClearAttrTexts();
            m_MaxStarTips.text = GetTextManager().GetGameText((CyteTia.ENMGameTextID)330249);
            m_MaxStarTips.gameObject.SetActive(true);
      }

      public void SetStarPreviewEquip(CyteTia.GameProps equip)
      {
            // A reply that arrives after the panel was emptied is ignored.
            if (m_kStarMainIconSour == null)
            {
                  return;
            }
            CyteTia.GamePropsEquip mainEquip = m_kStarMainIconSour.Props as CyteTia.GamePropsEquip;
            if (mainEquip == null || mainEquip.m_kEquipBaseAttr == null)
            {
                  return;
            }
            CyteTia.GamePropsEquip previewEquip = equip as CyteTia.GamePropsEquip;

            // i is passed by ref, so GetAttrValue may move it forward. The loop continues from
            // wherever the helper leaves it, and every write below uses that index.
            for (int i = 0; i < mainEquip.m_kEquipBaseAttr.bAttrNum; i++)
            {
                  string attrName = string.Empty;
                  string attrValue = string.Empty;
                  if (GamePropsTipsHepler.GetAttrValue(mainEquip.m_kEquipBaseAttr.astAttr, mainEquip.m_kEquipBaseAttr.bAttrNum, ref i, ref attrName, ref attrValue, false))
                  {
                        SetTextValue(m_textAttrName, i, attrName);
                        SetTextValue(m_textAttrBaseValue, i, attrValue);
                        SetTextValue(m_textAttrStarValue, i, string.Empty);
                        SetTextValue(m_textAttrNewStarValue, i, string.Empty);
                        // The current star column comes from the equipment in the panel and the
                        // new star column from the server preview. Both are matched on the panel
                        // equipment's attribute id for this row.
                        SetStarText(mainEquip.m_kCSEquipAddStarAttr, i, mainEquip.m_kEquipBaseAttr.astAttr[i].iAttrId, m_textAttrStarValue);
                        SetStarText(previewEquip.m_kCSEquipAddStarAttr, i, mainEquip.m_kEquipBaseAttr.astAttr[i].iAttrId, m_textAttrNewStarValue);
                  }
                  else
                  {
                        ClearAttrRow(i);
                  }
            }

            // Any row with no next-star bonus is blanked in all four columns, so only attributes
            // that the next star changes stay visible.
            for (int i = 0; i < m_textAttrNewStarValue.Length; i++)
            {
                  if (string.IsNullOrEmpty(m_textAttrNewStarValue[i].text))
                  {
                        ClearAttrRow(i);
                  }
            }

            //With a single attribute row, center it vertically
            if (1 < m_textAttrName.Length && 1 < m_textAttrBaseValue.Length && 1 < m_textAttrStarValue.Length && 1 < m_textAttrNewStarValue.Length)
            {
                  bool secondRowEmpty = string.IsNullOrEmpty(m_textAttrName[1].text)
                        && string.IsNullOrEmpty(m_textAttrBaseValue[1].text)
                        && string.IsNullOrEmpty(m_textAttrStarValue[1].text)
                        && string.IsNullOrEmpty(m_textAttrNewStarValue[1].text);
                  // With one visible row it sits at y -13. With two or more the first row stays at
                  // y -1.
                  float y = secondRowEmpty ? -13f : -1f;
                  SetLocalY(m_textAttrName[0], y);
                  SetLocalY(m_textAttrBaseValue[0], y);
                  SetLocalY(m_textAttrStarValue[0], y);
                  SetLocalY(m_textAttrNewStarValue[0], y);
            }
      }

      private void ClearAttrRow(int index)
      {
            SetTextValue(m_textAttrName, index, string.Empty);
            SetTextValue(m_textAttrBaseValue, index, string.Empty);
            SetTextValue(m_textAttrStarValue, index, string.Empty);
            SetTextValue(m_textAttrNewStarValue, index, string.Empty);
      }

      private static void SetLocalY(Text text, float y)
      {
            Transform trans = text.gameObject.transform;
            // Keeps x, sets the given y and resets z to 0.
            trans.localPosition = new Vector3(trans.localPosition.x, y, 0f);
      }

      private void SetTextValue(Text[] textArrContol, int iAttrIndex, string strValue)
      {
            // An index inside the array writes to that slot. An index equal to the length writes
            // to the last slot instead. For example, with length 4, index 4 writes slot 3 and
            // index 5 writes nothing.
            if (iAttrIndex < textArrContol.Length)
            {
                  textArrContol[iAttrIndex].text = strValue;
            }
            else if (iAttrIndex - 1 < textArrContol.Length)
            {
                  textArrContol[iAttrIndex - 1].text = strValue;
            }
      }

      private void SetStarText(net.CSEquipAddStarAttr kEquipAddStarAttr, int iAttrIndex, int iCurAtrrId, Text[] textAttrStarValue)
      {
            // With no star attributes the cell is emptied, so rows without a star bonus show
            // nothing in that column.
            if (kEquipAddStarAttr == null || kEquipAddStarAttr.bAttrNum <= 0)
            {
                  SetTextValue(textAttrStarValue, iAttrIndex, string.Empty);
                  return;
            }

            for (int i = 0; i < kEquipAddStarAttr.bAttrNum; i++)
            {
                  net.CSAttrPairInfo pair = kEquipAddStarAttr.astAttr[i];
                  bool matches;
                  // Star attribute ids also match grouped row ids: 33 covers 34 and 35, 36 covers
                  // 37 and 38, and 901 and 902 match each other, as do 903 and 904. For example, a
                  // pair with id 33 and value 20 on a row with id 35 writes "+20".
                  if (pair.iAttrId == iCurAtrrId)
                  {
                        matches = true;
                  }
                  else if (pair.iAttrId == 33)
                  {
                        matches = iCurAtrrId == 34 || iCurAtrrId == 35;
                  }
                  else if (pair.iAttrId == 36)
                  {
                        matches = iCurAtrrId == 37 || iCurAtrrId == 38;
                  }
                  else if (pair.iAttrId == 901 || pair.iAttrId == 902)
                  {
                        matches = iCurAtrrId == 901 || iCurAtrrId == 902;
                  }
                  else if (pair.iAttrId == 903 || pair.iAttrId == 904)
                  {
                        matches = iCurAtrrId == 903 || iCurAtrrId == 904;
                  }
                  else
                  {
                        matches = false;
                  }

                  if (matches)
                  {
                        // Each match overwrites the cell, so the last matching pair wins. When
                        // none match, the cell keeps what the caller set before.
                        SetTextValue(textAttrStarValue, iAttrIndex, "+" + pair.iValue);
                  }
            }
      }

      public void OnClickStarClose()
      {
            // Passing null makes SetStarMainEquip take the confirmation or empty-panel path.
            SetStarMainEquip(null, true, true);
      }

      private string GetStarName(int iCurStar)
      {
            string starName = "無焠鍊";
            // Star n uses element n-1 of the name table. Star 0, a negative star, or one past the
            // table's length gives the default name.
            if (iCurStar > 0 && iCurStar <= EquipStarInfo.ms_StarChinse.Length)
            {
                  starName = EquipStarInfo.ms_StarChinse[iCurStar - 1];
            }
            return starName;
      }

      private IEnumerator StartStar(uint uMaterialNo)
      {
            // The start effect is restarted, so it plays again even when it is already active.
            if (m_objStarStartEffect.activeSelf)
            {
                  m_objStarStartEffect.SetActive(false);
            }
            m_objStarStartEffect.SetActive(true);

            m_bIsPlayStarEff = true;
            CyteTia.Framework.Singleton<CyteTia.AudioManager>.Instance.PlayEvent(67);
            // The add-star request goes out only after the 1.2 second wait. The item id is read
            // after the wait, from whatever source is set then.
            yield return new WaitForSeconds(1.2f);

            ulong ullGID = m_kStarMainIconSour.Props.PropsID;
            CyteTia.FamilyMsgSender.ReqFamilyEquipAddStar(ullGID);
            m_bIsPlayStarEff = false;
      }

      private void DoUpgrade()
      {
            if (m_kStarMainIconSour != null && m_kStarMainIconSour.Props != null)
            {
                  // The coroutine runs through GameKernel and not through this MonoBehaviour.
                  CyteTia.Framework.GameKernel.StartMonoCoroutine(StartStar((uint)m_iStarMaterialID));
            }
            else
            {
                  // Shown when the money check passes but no equipment is in the panel.
                  CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.NotifyMessage(CyteTia.ENMMessageBoxType.OK, "請先放入裝備", true,
                        null, null, null, null, false, true, 30, null, null, false, null, true, 0u);
            }
      }

      public void AfterUpgradeStar(int iResult, sbyte bSuccess, int iBagType, int iSlot)
      {
            if (iResult != 0)
            {
                  // A non-zero result is shown as a game text id in an OK box, and no effect
                  // plays.
                  CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.NotifyMessage(CyteTia.ENMMessageBoxType.OK, (CyteTia.ENMGameTextID)iResult, true,
                        null, null, null, null, false, true, 30, null, null, false, null, true);
                  return;
            }

            if (bSuccess > 0)
            {
                  RestartEffect(m_objStarSucEffect);
                  if (m_objStarFailEffect.activeSelf)
                  {
                        m_objStarFailEffect.SetActive(false);
                  }
                  CyteTia.Framework.Singleton<CyteTia.AudioManager>.Instance.PlayEvent(32);
                  if (m_kStarMainIconSour != null)
                  {
                        CyteTia.GamePropsEquip equip = m_kStarMainIconSour.Props as CyteTia.GamePropsEquip;
                        if (equip.m_kCSEquipAddStarAttr != null)
                        {
                              // After a success, the equipment's current star and its ride flag go
                              // to ImportantPopSystem.
                              CyteTia.Framework.Singleton<CyteTia.ImportantPopSystem>.Instance.OnEquipStarUp(equip.m_kCSEquipAddStarAttr.bCurrStar, equip.IsRideEquip);
                        }
                  }
            }
            else
            {
                  RestartEffect(m_objStarFailEffect);
                  if (m_objStarSucEffect.activeSelf)
                  {
                        m_objStarSucEffect.SetActive(false);
                  }
                  CyteTia.Framework.Singleton<CyteTia.AudioManager>.Instance.PlayEvent(34);
            }
            // Waits 0.5 seconds after the effect starts and does nothing more.
            CyteTia.Framework.GameKernel.StartMonoCoroutine(AfterStarEffectPlay());
      }

      //Toggle off first so an already running effect plays again
      private static void RestartEffect(GameObject effect)
      {
            if (effect.activeSelf)
            {
                  effect.SetActive(false);
            }
            effect.SetActive(true);
      }

      private IEnumerator AfterStarEffectPlay()
      {
            yield return new WaitForSeconds(0.5f);
      }
}
