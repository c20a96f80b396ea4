/*
 * Notify dialog that shows a text and, on OK, starts automatic NPC pathfinding through the country
 * war before closing.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class NPCKillNotify : NotifyClientDialogBase
{
    public Text m_kNotifyText;
    
    public override void UpdateDialogInfo()
    {
        // 设置文本数值
        if ((null != m_kNotifyText) && (m_kNotifyDlgHanderParam != null))
        {
            m_kNotifyText.text = m_kNotifyDlgHanderParam.m_strNotifyText;
        }
    }

    public override void OnBtnClickOk()
    {
        ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);

        if (countrySys != null && countrySys.GetCountryWar() != null)
        {
            CountryWar countryWar = countrySys.GetCountryWar();
            countryWar.AutoNPCFindPath();
        }

        // The dialog closes whether or not a country war existed to start pathfinding.
        OnCloseDialog();
    }
}
