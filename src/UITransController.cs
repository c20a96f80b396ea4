/*
 * Shows either the cancel-transform button or the ride button for the hero. Start waits until the
 * kernel service level reaches 3, subscribes to the hero's transform start and end events, and
 * sets the initial buttons from the current TransformID. A cancel click asks for confirmation,
 * then sends the cancel request and hides the cancel button. Awake stores a static instance, so
 * the most recently awakened controller is the one that GetIntance returns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia;
using CyteTia.Framework;

public class UITransController : MonoBehaviour
{
    private static UITransController instance_;

    public GameObject m_CancelTransBtnGo;
    public GameObject m_RideBtnGo;

    private SceneActor mHero;

    public static UITransController GetIntance()
    {
        return instance_;
    }

    void Awake()
    {
        instance_ = this;
    }

    // Use this for initialization
    System.Collections.IEnumerator Start()
    {
        // Polls every frame until ServiceLevel is at least 3, because the actor manager is read
        // right after.
        while (GameKernel.ServiceLevel < 3)
        {
            yield return null;
        }

        mHero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        if (mHero != null)
        {
            mHero.ActorTransformStart.RegisterHandler(OnHeroTransformStart);
            mHero.ActorTransformEnd.RegisterHandler(OnHeroTransformEnd);

            if (m_CancelTransBtnGo != null)
            {
                int iTransId = mHero.Attribute.GetIntAttribute((int)EPropID.TransformID);
                // A TransformID of 0 means the hero is not transformed.
                if (iTransId != 0 && IsTransCanCancel(iTransId))
                {
                    m_CancelTransBtnGo.SetActive(true);
                    m_RideBtnGo.SetActive(false);
                }
                else
                {
                    m_CancelTransBtnGo.SetActive(false);
                    m_RideBtnGo.SetActive(true);
                }
            }
        }
    }

    void OnDestroy()
    {
        if (mHero != null)
        {
            // Unsubscribes the same handlers that Start registered, if a hero was found.
            mHero.ActorTransformStart.UnregisterHandler(OnHeroTransformStart);
            mHero.ActorTransformEnd.UnregisterHandler(OnHeroTransformEnd);
        }
    }

    bool IsTransCanCancel(int transId)
    {
        IDataCenter dc = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
        // Returns true only when the transform's table row exists and canCancel equals 1; a
        // missing row returns false.
        bralevan.ClientTransData transData = dc.GetTableDataEx<bralevan.ClientTransData>((uint)transId, 0);
        if (transData == null)
        {
            return false;
        }

        return transData.canCancel == 1;
    }

    public void OnHeroTransformStart(SceneActor actor, int transId)
    {
        // A transform that cannot be cancelled leaves both buttons as they were.
        if (m_CancelTransBtnGo != null && IsTransCanCancel(transId))
        {
            m_CancelTransBtnGo.SetActive(true);
            m_RideBtnGo.SetActive(false);
        }
    }

    public void OnHeroTransformEnd(SceneActor actor, int transId)
    {
        // Any transform end restores the ride button, whichever transform ended.
        if (m_CancelTransBtnGo != null)
        {
            m_CancelTransBtnGo.SetActive(false);
            m_RideBtnGo.SetActive(true);
        }
    }

    public void OnCancelTransBtnClick()
    {
        // Relies on mHero having been set in Start.
        int iTransId = mHero.Attribute.GetIntAttribute((int)EPropID.TransformID);
        if (iTransId != 0)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_TRANS_CANCEL, false, new MessageboxCallBack(OnSendCancelTrans), null, null, null, false, true, 30, null, null, false, null, true);
            }
        }
    }

    void OnSendCancelTrans(object o)
    {
        // TransformID is read again at confirm time because the transform may have ended while the
        // dialog was open.
        int iTransId = mHero.Attribute.GetIntAttribute((int)EPropID.TransformID);
        if (iTransId != 0)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_HERO_CANCEL_TRANSFORM, 0);
            msg.stBody.stCSReqHeroCancelTransform.iTransID = iTransId;
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);

            if (m_CancelTransBtnGo != null)
            {
                // Only the cancel button is hidden here; the ride button comes back through
                // OnHeroTransformEnd.
                m_CancelTransBtnGo.SetActive(false);
            }
        }
    }
}
