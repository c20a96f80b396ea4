/*
 * Fills a tip card once, in Start, for the assistant AssistantSys reports as currently fighting.
 * The card shows an asynchronously loaded icon, a quality frame, the carried soldier type and a
 * coloured name and level line. Each part is skipped when its UI reference or its data is missing.
 * SetAnchor positions the card relative to another UI element.
 */
using UnityEngine;
using UnityEngine.UI;
using pelnelix;
using net;
using CyteTia;

public class QunYingAssistantTipsUI : MonoBehaviour
{
    public UnityEngine.UI.Image m_iconImg;
    public UnityEngine.UI.Image m_iconQuality;
    public UnityEngine.UI.Text m_name;
    public UnityEngine.UI.Text m_arm;
    public RectTransform m_anchorRoot;



    // Use this for initialization
    void Start()
    {
       if (CyteTia.Framework.Singleton<AssistantSys>.Instance != null)
        {
            // The config and the player's own assistant record are looked up by the same id. The
            // config is required for every part, and the record only for the name line.
            pelnelix.AssistantBaseInfoConf asinfo = CyteTia.Framework.Singleton<AssistantSys>.Instance.GetAssistantBaseConf(CyteTia.Framework.Singleton<AssistantSys>.Instance.CurFightAssistantID);
            OneAssistantInfo localinfo = CyteTia.Framework.Singleton<AssistantSys>.Instance.GetOneAssistantInfo(CyteTia.Framework.Singleton<AssistantSys>.Instance.CurFightAssistantID);
            if (asinfo != null)
            {
                if (m_iconImg != null)
                {
                    string icon = CyteTia.Framework.Singleton<AssistantSys>.Instance.GetAssistantBaseConfStringTable(asinfo.IconName);
                    if (!string.IsNullOrEmpty(icon))
                    {
                        string sIconPath = icon;
                        CyteTia.ISpriteManager iSpriteManager = CyteTia.Framework.GameKernel.Get<CyteTia.ISpriteManager>(EServiceType.SpriteManager);
                        if (iSpriteManager != null)
                        {
                            // The icon is assigned later, in OnAssistantIconLoaded.
                            iSpriteManager.LoadSpriteAsync(sIconPath, OnAssistantIconLoaded, null);
                        }
                    }
                }

                //品质
                if (m_iconQuality != null)
                {
                    m_iconQuality.sprite = CyteTia.UI_Utl.GetFrameSpriteByColor((net.EnmColorQuality)asinfo.AssistantQuality);
                }


                //携带兵种
                if (m_arm !=null)
                {
                    CyteTia.INPCManager npcManager = CyteTia.Framework.GameKernel.Get<CyteTia.INPCManager>(EServiceType.NPCManager);
                    if (npcManager != null)
                    {
                        // The assistant's CarrySoldierNo is used as the NPC property id whose role
                        // name is shown.
                        bralevan.ClientNpcPropertyInfo roleInfo = npcManager.GetNpcPropertyInfo((uint)asinfo.CarrySoldierNo);
                        if (roleInfo != null)
                        {
                            string RoleName = npcManager.GetNpcPropertyString(roleInfo.RoleName);
                            m_arm.text = string.Format("攜帶兵種：{0}", RoleName);
                        }
                    }
                }
                
                //姓名、等级
                if (localinfo != null)
                {
                    string name = CyteTia.GameApi.GetAssistantBaseConfStringTable(asinfo.AssistantName);
                    string level = CyteTia.GameApi.GetLevelDesc(localinfo.iAssistantNo, localinfo.iAssistantLevel);
                    if (m_name != null)
                    {
                        Color color = CyteTia.UI_Utl.GetColorByEnm((net.EnmColorQuality)asinfo.AssistantQuality);
                        // Builds a rich-text colour tag around the name and level joined by a
                        // middle dot. Example: a blue-quality assistant gets its name and level
                        // description in the colour for that quality.
                        m_name.text =string.Format("<color={0}>{1}·{2}</color>", UI_Utl.GetColorString(color), name, level);
                        
                    }
                }
            }
        }
    }

    void OnAssistantIconLoaded(Sprite sprite, string error, string resourcePath, object customParam)
    {
        // Any non-null error leaves the icon unchanged.
        if (error!=null)
        {
            return;
        }
        if (m_iconImg != null)
        {
            m_iconImg.sprite = sprite;
        }
    }

    public void SetAnchor(GameObject obj)
    {
        if (obj == null)
            return;

        RectTransform rect = obj.GetComponent<RectTransform>();
        if (rect == null)
            return;

        if (m_anchorRoot != null)
        {
            // Copies the given element's anchored position and raises it by 40 units. Example:
            // (120, -50) becomes (120, -10).
            m_anchorRoot.anchoredPosition = new Vector2(rect.anchoredPosition.x, rect.anchoredPosition.y + 40);
        }
    }
    
}
