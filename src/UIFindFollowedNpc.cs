/*
 * A window that lets the player ask to follow the NPC recorded on the hero. Open loads it through
 * the UI service only when it is not already loaded, and Close destroys it. The window also closes
 * itself when FollowSys raises its follow-failed event, which it subscribes to in Start and
 * unsubscribes from in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
public class UIFindFollowedNpc : MonoBehaviour {
    void Start()
    {
        IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
        if (followSys != null)
        {
            followSys.m_OnFollowFailedEvent += _OnFollowFailed;
        }
    }

   void OnDestroy()
   {
        IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
        if (followSys != null)
        {
            followSys.m_OnFollowFailedEvent -= _OnFollowFailed;
        }
    }

    /// <summary>
    /// The result code is ignored; any follow failure closes the window.
    /// </summary>
    void _OnFollowFailed(int res)
    {
        Close();
    }
    public static void Open()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (null != uiSys)
        {
            UIFindFollowedNpc findFollowedNpc = uiSys.GetUI<UIFindFollowedNpc>(UIID.UIID_FindFollowedNpc);
            // An already loaded window is left as it is, so calling Open repeatedly loads it once.
            if (null == findFollowedNpc)
            {
                uiSys.ReqLoadUI(UIID.UIID_FindFollowedNpc, null, null, UILayer.UILayer_Illegal);
            }
        }
    }

    public static void Close()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (null != uiSys)
        {
            uiSys.DestroyUI(UIID.UIID_FindFollowedNpc, false);
        }
    }

    public void OnFindNpcBtnClicked()
    {
        IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
        IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        if (null != followSys && null != actorManager)
        {
            SceneActor hero = actorManager.GetHero();
            ulong targetinguid = hero.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_FOLLOWED_NPC_GID);
            // A followed-NPC GID of zero means there is nothing to follow, so no request is sent.
            if (targetinguid > 0)
            {
                followSys.ReqFollow(targetinguid, (int)net.EFollowType.EFOLLOWTYPE_NPCID, 2f);
            }
        }
    }
}
