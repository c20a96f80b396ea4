/*
 * Actor component that keeps a temple's effects in step with pushed temple status. When another
 * actor enters sight, it passes the owner to that actor's TempleEffectController and subscribes to
 * temple status pushes. Leaving sight hides that controller's effects and unsubscribes. Each push
 * is applied only when its country matches the owner actor's country, and it goes to the owner's
 * own controller.
 */
using CyteTia.Framework;

namespace CyteTia
{
    public class TempleEffectComponent : BaseActorComponent
    {
        public TempleEffectComponent()
        {
        }

        public override void Initialize()
        {
            m_UpdateType = BaseActorComponent.eUpdateType.LowFreq;
            m_type = eActorComponentType.eTempleEffect;
            base.Initialize();
        }

        public override void UnInitialize()
        {
            m_bInitialized = false;
        }

        public override void OnActorInSight(SceneActor actor)
        {
            TempleEffectController ctrl = actor.GetComponent<TempleEffectController>();
            if (ctrl != null)
                ctrl.OnActorInSight(m_OwnerActor);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler(
                (ushort)net.EnmCmdID.CS_COUNTRY_NOTIFY_TOUJING_STATUS,
                _OnResponseNPCStatusChange, eYlmConnectorType.GameSvr);            
        }

        public override void OnActorOutSight(SceneActor actor)
        {
            TempleEffectController ctrl = actor.GetComponent<TempleEffectController>();
            if (ctrl != null)
                ctrl.OnActorOutSight();


            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(
                (ushort)net.EnmCmdID.CS_COUNTRY_NOTIFY_TOUJING_STATUS,
                _OnResponseNPCStatusChange,
                eYlmConnectorType.GameSvr);
        }


        public override void Update(float deltaTime)
        {

        }

        #region Net Msg Response

        private void _OnResponseNPCStatusChange(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            byte tempStatus = msg.stBody.stCSNotifyToujingStatus.bToujingStatus;
            byte countryID = msg.stBody.stCSNotifyToujingStatus.bCountryID;

            // Pushes for other countries are ignored, so this temple reacts only to its own
            // country's status.
            if (countryID != (int)m_OwnerActor.GetCountryId())
            {
                return;
            }

            TempleEffectController ctrl =
                m_OwnerActor.GetComponent<TempleEffectController>();
            if (ctrl != null)
            {
                // The status byte is passed straight through; the controller decides which effect
                // shows.
                ctrl.ChangeTempleEffect(tempStatus);
            }
        }
        #endregion
    }
}
