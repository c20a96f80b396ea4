/*
 * Notify dialog that shows the hero's name and a notification text. Start writes the name and
 * registers for the hero's string attribute changes, so a rename updates it; OnDestroy unregisters
 * the same handler. UpdateDialogInfo copies the text from the dialog parameter held by the base
 * class.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CyteTia;
using CyteTia.Framework;

public class LauchWarNotifyUI : NotifyClientDialogBase
{
    public Text m_kRoleNameText;
    public Text m_kNotifyText;

    #region UnityFucns
    // Use this for initialization
    void Start ()
    {
        if(null != m_kRoleNameText)
        {
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (null != actorMgr && null != actorMgr.GetHero())
            {
                // 设置玩家角色名字
                m_kRoleNameText.text = actorMgr.GetHero().Attribute.GetStringAttribute((int)eRoleAttr.eRA_name);
                // Registered only when the name Text and the hero both exist.
                actorMgr.GetHero().Attribute.OnModifyStringAttributeEvent.RegisterHandler(OnHeroStringAttrChange);
            }
        }
    }
    

    void OnHeroStringAttrChange(int iAttrType, string iOldValue, string iNewValue)
    {
        switch (iAttrType)
        {
            // Other string attributes are ignored.
            case (int)eRoleAttr.eRA_name:
                {
                    IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                    if (null != actorMgr)
                    {
                        PlayerActor hero = actorMgr.GetHeroPlayer();
                        if (null != hero)
                        {
                            // Reads the name again from the hero player instead of using
                            // iNewValue.
                            m_kRoleNameText.text = hero.Attribute.GetStringAttribute((int)eRoleAttr.eRA_name);
                        }
                    }
                }; break;
        }
    }


    void OnDestroy()
    {
        IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
        if (null != actorMgr)
        {
            var hero = actorMgr.GetHeroPlayer();
            if (null != hero)
            {
                hero.Attribute.OnModifyStringAttributeEvent.UnregisterHandler(OnHeroStringAttrChange);
            }
        }
    }

    #endregion

    #region Dialog

    #region Public
    public override void UpdateDialogInfo()
    {
        // Without a parameter the text is left unchanged.
        if( null == m_kNotifyDlgHanderParam)
        {
            return;
        }
        // 设置文本数值
        if (null != m_kNotifyText)
        {
            m_kNotifyText.text = m_kNotifyDlgHanderParam.m_strNotifyText;
        }
    }
    #endregion

    #endregion
}
