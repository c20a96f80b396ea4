/*
 * Drives the rename dialog. It checks the typed name against a length budget, requires at least
 * one rename item, and sends a rename request to the game server. OpenRename and CloseRename are
 * static so that other panels, such as the general settings page, can load or remove the dialog
 * through the UI service. When the hero's nickname attribute changes, the dialog closes itself, so
 * a successful rename ends the flow without any extra handling.
 */
using UnityEngine;
using CyteTia;
using net;
using UnityEngine.UI;

public class ReNameUI : MonoBehaviour
{
    /// <summary>
    /// Item whose count is checked before sending; it is also passed to the acquisition channel
    /// when the player holds none.
    /// </summary>
    const int m_reNameItemId = 110881;
    const int m_reNameItemPortId = 110881;
    const int MAX_RENAME_NAME_LEN = 8;

    #region 组件
    public InputField m_inputfildeRename;
    #endregion
    private IGameTextManager m_gameTextMgr = null;

    void Start()
    {
        m_gameTextMgr = Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        IActorManager actormgr = (IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager);
        if (actormgr != null)
        {
            PlayerActor play = actormgr.GetHeroPlayer();
            if (play != null)
            {
                // Closing is tied to the nickname attribute changing, not to the button press, so
                // the dialog stays open until the hero's name actually changes.
                play.Attribute.OnModifyStringAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyStringAttrCallback(OnHeroStringAttrChange));
            }
        }
    }

    void OnHeroStringAttrChange(int iAttrType, string iOldValue, string iNewValue)
    {
        switch (iAttrType)
        {
            case (int)ENMActorPlayerStringAttributeType.MORE_STR_ATTR_NICKNAME:
                {
                    CloseRename();
                }
                break;
        }
    }

    public static void OpenRename()
    {
        IUISys sys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (sys != null)
        {
            sys.ReqLoadUI(UIID.UIID_ReName);
        }
    }

    public static void CloseRename()
    {
        IUISys sys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (sys != null)
        {
            // Destroys only a loaded instance, so calling this when the dialog is already gone
            // does nothing.
            if (sys.GetUI(UIID.UIID_ReName) != null)
            {
                sys.DestroyUI(UIID.UIID_ReName);
            }
        }
    }

    public void OnClickCloseReName()
    {
        CloseRename();
    }

    public void OnClickReqRename()
    {
        if (m_gameTextMgr != null)
        {
            int iCnt = 0;
            int iLen = 0;
            StringUtility.CalculateUTF8ChineseCharNum(m_inputfildeRename.text, out iCnt, out iLen);
            // The first count weighs double against a budget of 16. For example, counts of 5 and 7
            // give 10 + 7 = 17, which is rejected. The whole check is skipped when the text
            // manager is missing.
            if ((iCnt * 2 + iLen) > (MAX_RENAME_NAME_LEN * 2))
            {
                m_gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_EXCEED_MAX_LEN);
                return;
            }
        }

        IGamePropsSys gameProps = Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (gameProps != null)
        {
            int iNum = gameProps.GetItemNum(m_reNameItemId);
            // With no rename item, the acquisition channel is shown and no request is sent.
            if (iNum < 1)
            {
                Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel(m_reNameItemId, 0);
                return;
            }
        }

        CSReqChgRoleName reqChgRole = new CSReqChgRoleName();
        StringUtility.StringToUTF8Bytes(m_inputfildeRename.text, ref reqChgRole.szRoleName);

        CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.ENMProtocolCmd.CMD_CS_REQ_RENAME, 0);
        pkg.stBody.stCSReqChgRoleName = reqChgRole;

        Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
    }

    public void OnClickClearRename()
    {
        m_inputfildeRename.text = string.Empty;
    }

    public void OnNameEditEnd()
    {
        if (m_inputfildeRename != null)
        {
            InputField editField = m_inputfildeRename.GetComponent<InputField>();
            if (editField != null)
            {
                string strValue = editField.text;
                float fStrLen = StringUtility.GetStringWidth(strValue, editField.textComponent.fontSize, FontsType.DroidSansFallback);

                // Width is measured in font-size units, so the limit is 8 font sizes wide. On
                // overflow the text is cut to 16 characters when the font size is 1, and to 8
                // otherwise.
                if (fStrLen > MAX_RENAME_NAME_LEN * editField.textComponent.fontSize)
                {
                    if (editField.textComponent.fontSize == 1)
                    {
                        strValue = strValue.Substring(0, MAX_RENAME_NAME_LEN * 2);
                    }
                    else
                    {
                        strValue = strValue.Substring(0, MAX_RENAME_NAME_LEN);
                    }

                    editField.text = strValue;
                }
            }
        }
    }

    void OnDestroy()
    {
        m_inputfildeRename = null;
    }
}
