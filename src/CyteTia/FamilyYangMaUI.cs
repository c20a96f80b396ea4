/*
 * Activity view for YangMa. After the base refresh, it rebuilds the quality combo box so that it
 * lists only the qualities allowed by the family's building level. GetFamilyYangMaUI finds the
 * instance under the loaded activity-manager UI, or returns null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class FamilyYangMaUI : FamilyActUIBase
    {
        public static FamilyYangMaUI GetFamilyYangMaUI()
        {
            IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null != uisys)
            {
                GameObject go = uisys.GetUI(UIID.UIID_FamilyActManagerUI);
                if (null != go)
                {
                    return go.GetComponentInChildren<FamilyYangMaUI>();
                }
            }

            return null;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            IFamilySys familysys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
            if (null != familysys)
            {
                FamilyYangMaAct act = familysys.GetFamilyActByID(enmFamilyActID.YangMa) as FamilyYangMaAct;
                net.CSResFamilyActInfo info = familysys.familyActMgr.familyActInfo;
                if (null != act && null != info)
                {
                    // The level of building type 3 is used as the number of quality entries to
                    // list. Example: level 2 lists only the first two names.
                    int buildinglevel = familysys.GetFamilyBuildingMgr().GetFamilyBuildingLevel(3); //马厩等级，决定开启品质
                    //重新设置品质下拉框
                    if (null != SetQualityComboBox)
                    {
                        string[] qualitys = new string[] { "白色品質", "藍色品質", "黃色品質", "綠色品質", "紫色品質" };
                        List<string> arr = new List<string>();
                        for (int index = 0; index < buildinglevel; index++)
                        {
                            arr.Add(qualitys[index]);
                        }

                        SetQualityComboBox.InitComboBoxList(arr);
                        // Color values start at 1 and items start at 0, so color 3 selects item 2.
                        // A color of 0 or less is passed through unchanged.
                        SetQualityComboBox.OnShowItem((int)act.color <= 0 ? (int)act.color : (int)act.color - 1);
                    }
                }
            }
        }
    }
}
