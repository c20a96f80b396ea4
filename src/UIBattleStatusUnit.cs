/*
 * One clickable entry in a battle status list. The parent fills it through the setters and public
 * fields. A click sends the hero toward the stored position, either to fight there or only to walk
 * there, then shows the stored game text and fires the shared static click callback.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using CyteTia;

public class UIBattleStatusUnit : MonoBehaviour {
    public Image m_BattleItem;
    public Text m_BattleItemText;
    public Image m_BattleItemHp;
    public Text m_AtkDefText;

    public bool         m_AutoCombat;
    public ENMGameTextID m_GameTextId;
    public uint m_NpcNo;

    /// <summary>
    /// Because this is static, every unit shares one callback. It fires on each click, whether the
    /// unit is dead or not.
    /// </summary>
    public static System.Action OnItemClickAction;

    private int m_PosX;
    private int m_PosZ;
    private GameObject m_SelfGo;
    private bool m_IsDead;

    /// <summary>
    /// SetActive uses this cached object, so it relies on Awake having run first.
    /// </summary>
    void Awake()
    {
        m_SelfGo = gameObject;
    }

    /// <summary>
    /// hpPercent is a fill fraction from 0 to 1; for example, 0.45 fills 45 percent of the bar.
    /// </summary>
    public void SetHp(float hpPercent)
    {
        m_BattleItemHp.fillAmount = hpPercent;
    }

    public void SetPos(int posX, int posZ)
    {
        m_PosX = posX;
        m_PosZ = posZ;
    }

    public void SetItemSprite(Sprite itemSprite)
    {
        m_BattleItem.sprite = itemSprite;
    }

    public void SetNameText(string itemName )
    {
        m_BattleItemText.text = itemName;
    }

    public void SetActive(bool active)
    {
        m_SelfGo.SetActive(active);
    }

    public void OnStatusClick()
    {
        if (!m_IsDead)
        {
            IAutoFindPathSys pathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (pathSys != null)
            {
                // A positive m_NpcNo restricts auto combat to that NPC by passing it as a
                // one-element list. Zero passes null instead.
                if (m_AutoCombat)
                {
                    if (m_NpcNo > 0)
                    {
                        pathSys.AutoFindPathAndCombat(m_PosX, m_PosZ, -1, eCountryType.SelfCountry, null, new System.Collections.Generic.List<uint>() { m_NpcNo }, 2f);
                    }
                    else
                    {
                        pathSys.AutoFindPathAndCombat(m_PosX, m_PosZ, -1, eCountryType.SelfCountry, null, null, 2f);
                    }
                }  
                else
                {
                    pathSys.AutoFindPath(m_PosX, m_PosZ, -1, eCountryType.SelfCountry, null, null, null, 2f);
                }
            }

            // The game text is shown after path finding starts, and it is shown even when no path
            // service was found.
            IGameTextManager textSys = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (textSys != null)
            {
                textSys.ShowGameText(m_GameTextId);
            }
        }

        if (OnItemClickAction != null)
        {
            OnItemClickAction();
        }
    }

    void OnDestroy(){
        m_BattleItem     = null;
        m_BattleItemText = null;
        m_BattleItemHp   = null;
        m_AtkDefText     = null;
        m_SelfGo         = null;
    }
}
