/*
 * Plays an actor's revive from a BirthEvent. Posting arms a half-second timer, and beginning calls
 * PlayerPort.Die(0) and broadcasts OnActorRevive with the actor and the birth event. Each update
 * then counts the timer down and ends the action once it runs out.
 */
using System;
using UnityEngine;

namespace CyteTia
{
    // Revive Action
    public class ReviveAction : BaseAction
    {
        public FastEvent<OnActorReviveEvent> OnActorRevive = new FastEvent<OnActorReviveEvent>();

        private float m_fProcessTimeLeft = 0.0f;

        // 构造函数
        public ReviveAction()
        {

        }

        // 获取出生事件（拥有最终出生坐标）
        public BirthEvent GetBrithEvent()
        {
            if (m_ActionEvent == null)
                return null;
            // The cast yields null when the current event is not a BirthEvent.
            return (m_ActionEvent as BirthEvent);
        }
        // 发送消息给Action后候响应
        protected override void OnActionPostedSucess()
        {
            m_fProcessTimeLeft = 0.5f;
        }
        // Action开始响应
        protected override void OnActionBegin(float deltaTime)
        {
            BirthEvent birthEvent = GetBrithEvent();
            // Without a BirthEvent, the port call and the broadcast are skipped, yet the timer
            // still runs, so the action still ends.
            if (birthEvent == null)
            {
                return;
            }
            if(this.PlayerPort != null)
            {
                this.PlayerPort.Die(0);
            }
            if (OnActorRevive != null)
            {
                OnActorRevive.Invoke(new object[] { this.OwnerActor, birthEvent });
            }
        }
        // Action更新
        protected override void OnActionProcess(float deltaTime)
        {
            // A missing event, or one already done, stops the countdown entirely.
            if (m_ActionEvent == null || m_ActionEvent.m_eState == eActionEventState.eDone)
            {
                return;
            }
            // Example: with 0.2 s updates the timer goes 0.5, 0.3, 0.1, -0.1, and End is called on
            // the fourth update.
            if (m_fProcessTimeLeft > 0)
            {
                m_fProcessTimeLeft -= deltaTime;
                return;
            }
            this.End();
        }
        // Action结束
        protected override void OnActionEnd()
        {

        }
        // Action被打断
        protected override void OnActionAbort(BaseActorActionEvent e)
        {

        }

    }
}
