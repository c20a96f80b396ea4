/*
 * Fills a combo box with five localized hide-mode options and routes its clicks to
 * PKRelationMgr.SetCharactorHideModeForDelete. It then selects the mode the PK relation manager
 * currently reports. The box is kept in a static field so SetCharaModeByClick can change the
 * selection from elsewhere.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using System.Collections.Generic;
using net;

public class HideMode : MonoBehaviour {

    public GameObject m_HideModeCombox;

    public static int m_Count;
        
    public static ComboBox HideModeBox;

	void Start () 
    {
        HideModeBox = m_HideModeCombox.GetComponent<ComboBox>();
        IPKRelationMgr pkRelationMgr = (IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr);
        HideModeBox.ComboBoxClickEvent += ((PKRelationMgr)pkRelationMgr).SetCharactorHideModeForDelete;
        List<string> lstcontent = new List<string>();
        string _content;
        // Entries are added in a fixed order, and SetCharaModeByClick uses the enum value as the
        // item index, so this order must follow eCharactorHideMode.
        GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.TEXTID_HIDE_NONE, out _content);
        lstcontent.Add(_content);
        GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.TEXTID_HIDE_NONE_AUTO, out _content);
        lstcontent.Add(_content);
        GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.TEXTID_HIDE_ALLIANCE, out _content);
        lstcontent.Add(_content);
        GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.TEXTID_HIDE_CAR, out _content);
        lstcontent.Add(_content);
        GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.TEXTID_HIDE_ALLIANCE_CAR, out _content);
        lstcontent.Add(_content);

        HideModeBox.InitComboBoxList(lstcontent);
        
        m_Count = 0;
        SetCharaModeByClick(pkRelationMgr.GetCharactorHideMode());
	}

    public static void SetCharaModeByClick(eCharactorHideMode mode)
    {
        // m_bPopTips is false only for this programmatic selection and is then set to true, not
        // back to its earlier value.
        PKRelationMgr.m_bPopTips = false;
        if (HideModeBox != null)
        {
            HideModeBox.OnClickItem((int) mode);
        }
        PKRelationMgr.m_bPopTips = true;
    }

   void OnDestroy()
   {
       m_HideModeCombox = null;
    }
}
