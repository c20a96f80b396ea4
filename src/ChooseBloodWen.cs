/*
 * Lets the player pick one of a fixed set of BloodWen items. Start fills each icon slot from the
 * configured item IDs. SelectMaterial, called from the click masks, highlights one slot and
 * records curIndex. OnClickConfirm opens the skill window's BloodWen page, preset to the chosen
 * item's color, and then closes this window. curIndex stays -1 until a slot is chosen, and
 * confirming in that state only shows a prompt.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using DG.Tweening;
using pelnelix;
using net;
//==========================================================================================//
public class ChooseBloodWen : MonoBehaviour
{
    public IconBox[] lstIcon;
    public Text[] lstName;
    public GameObject[] m_arrMatSelect;
    /// <summary>
    /// An array created with both a size and an initializer compiles only when BLOOD_TYPE.MAX
    /// equals the three listed IDs. Slot i of the icon, name and highlight arrays shows itemIDs[i].
    /// </summary>
    public uint[] itemIDs = new uint[(int)BLOOD_TYPE.MAX] {490052, 490053, 490054};
    public int curIndex = -1;


    /// <summary>
    /// This is a fallback prompt; Start replaces it with text from the game text table.
    /// </summary>
    String str_tip = "請選擇一個血紋";


    void OnDestroy()
    {
        //== 血纹图
        if (lstIcon != null)
        {
            for (int i = 0; i < lstIcon.Length; i++)
            {
                lstIcon[i] = null;
            }
            lstIcon = null;
        }
        //== 血纹名字
        if (lstName != null)
        {
            for (int i = 0; i < lstName.Length; i++)
            {
                lstName[i] = null;
            }
            lstName = null;
        }
        //== 选择框
        if (m_arrMatSelect != null)
        {
            for (int i = 0; i < m_arrMatSelect.Length; i++)
            {
                m_arrMatSelect[i] = null;
            }
            m_arrMatSelect = null;
        }
    }

	public void SelectMaterial(int iIndex)
    {
        // The bound comes from itemIDs while the loop runs over lstIcon, so m_arrMatSelect must be
        // at least as long as lstIcon.
        if (iIndex >= 0 && iIndex < itemIDs.Length)
        {
            for (int i = 0; i < lstIcon.Length; i++)
            {
                if (i == iIndex)
                {
                    // Clicking the already selected slot again forwards the click to that icon's
                    // own handler with no event data.
                    if(curIndex == iIndex)
                    {
                        lstIcon[i].OnPointerClick(null);
                    }
                    curIndex = iIndex;
                    m_arrMatSelect[i].SetActive(true);
                }
                else
                {
                    m_arrMatSelect[i].SetActive(false);
                }
            }
        }
    }
    
    void Start()
    {
        EquipmentSys equipSys = Framework.Singleton<EquipmentSys>.Instance;

        str_tip = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.No_Choosed_BloodWen);
        
        for (int i = 0; i < lstIcon.Length; i++)
        {
            // A slot whose ID has no BloodWen config, or whose equipment cannot be built, keeps
            // its inspector contents.
            C_BloodWenItemConf bConf = equipSys.GetBloodWenItemByID((int)itemIDs[i]);
            if (bConf != null)
            {
                var prop = Framework.Singleton<GamePropsSys>.Instance.BuildGameEquip(itemIDs[i], 1, 1);
                if (prop != null)
                {
                    lstIcon[i].SetProps(prop, 12367);
                    lstName[i].text = prop.PropsName;
                    lstName[i].color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)prop.Color);
                }
            }
        }
    }

    public void OnClickClose()
    {
        Framework.Singleton<UISys>.Instance.DestroyUI(UIID.UIID_ChooseBW, false);
    }

    public void OnClickConfirm()
    {
        // This check rejects the initial -1 and any index past the last slot.
        if(curIndex < 0 || curIndex > (int)BLOOD_TYPE.MAX - 1)
        {
            Framework.Singleton<GameTextManager>.Instance.ShowGameText(str_tip, enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, (byte)0);
            return;
        }

        // The skill window is opened first so that SkillUI can find it. Setting the toggle and
        // calling the button handler then selects the BloodWen page.
        FunclistUI_Stable.Instance.OnClickSkill();
        SkillUI skillUI = SkillUI.GetSkillUI();
        if (skillUI != null)
        {
            skillUI.m_bloodBtn.GetComponent<Toggle>().isOn = true;
            skillUI.OnClickBloodWenBtn();
            BloodWen bw = skillUI.m_bloodWenScript;
            if (bw != null)
            {
                // The page is reset to its first level. When the chosen item has a config, the
                // page also takes that item's color.
                bw.curLevelIndex = 0;
                EquipmentSys equipmengSys = Framework.Singleton<EquipmentSys>.Instance;
                C_BloodWenItemConf bwcfconfig = equipmengSys.GetBloodWenItemByID((int)itemIDs[curIndex]);
                if (bwcfconfig != null)
                {
                    bw.curColor = bwcfconfig.Color;
                }
            }
        }


        // After a valid confirm, the window closes even if the skill window was not found.
        OnClickClose();
    }
}
