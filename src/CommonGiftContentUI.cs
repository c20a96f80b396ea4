/*
 * Shows a gift's reward list as item icons and closes itself when the player confirms. Callers
 * queue rewards through Append before Unity runs Start. Start turns each queued reward into a game
 * prop with its bind status and count, and puts it in the icon box at the same index. Rewards
 * appended after Start are not drawn. The confirm handler clears the queue and asks the UI system
 * to destroy this window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using pelnelix;
using CyteTia;
using CyteTia.Framework;

public class CommonGiftContentUI : MonoBehaviour
{
    public IconBox[] m_listIconBox;
    public Text m_texGiftName;
    
    /// <summary>
    /// Rewards queued by Append. Reward i is drawn in m_listIconBox[i], so the array needs at least
    /// as many entries as this list.
    /// </summary>
    List<ActivityExtraRewardItem> m_Reward = new List<ActivityExtraRewardItem>();

    void Start()
    {
        BuildGiftItem();
    }

    public void Append(ActivityExtraRewardItem reward)
    {
        m_Reward.Add(reward);
    }

    private void BuildGiftItem()
    {
        for (int i = 0; i < m_Reward.Count; i++)
        {
            ActivityExtraRewardItem rewardItem = m_Reward[i];
            GameProps props = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).BuildGameProps((uint)rewardItem.iItemNO);
            // A reward whose item number builds no prop is skipped, and its icon box is left as it
            // was.
            if (null != props)
            {
                props.SetBindAttr(rewardItem.bItemBindAttr);
                // BIND_NO_IN_PACHET also maps to the bound status, so only BIND_NO shows as
                // unbound. Any other value sets no bind status here.
                switch (rewardItem.bItemBindAttr)
                {
                    case (int)CSBindAttr.BIND_NO:
                        props.SetBindStatus((int)eProps_Bind.PROPS_BIND_NO);
                        break;
                    case (int)CSBindAttr.BIND_YES:
                        props.SetBindStatus((int)eProps_Bind.PROPS_BIND_YES);
                        break;
                    case (int)CSBindAttr.BIND_NO_IN_PACHET:
                        props.SetBindStatus((int)eProps_Bind.PROPS_BIND_YES);
                        break;
                }
                props.Count = rewardItem.iItemCount;
                m_listIconBox[i].SetProps(props);
            }
        }
    }

    public void OnClickSure()
    {
        m_Reward.Clear();
        IUISys uiSys = (GameKernel.Get(EServiceType.UISys) as IUISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_CommonGiftContentUI);
        }
    }

    void OnDestroy()
    {
        m_texGiftName = null;
        if (m_listIconBox != null)
        {
            for (int i = 0; i < m_listIconBox.Length; ++i)
                m_listIconBox[i] = null;
            m_listIconBox = null;
        }
    }
}
