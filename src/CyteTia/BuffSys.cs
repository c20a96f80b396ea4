/*
 * Keeps each scene actor's buffs in step with the buff lists the server sends. Initialize creates
 * a BuffDataMgr and marks the service Initialized only after all its tables load, then registers
 * handlers for two game-server messages. Both handlers find the target actor and call ProcessBuff.
 * ProcessBuff removes client buffs absent from the server list, refreshes or creates the rest
 * through the data manager, and raises onBuffListChangedCallback when the actor is the hero.
 */
using pelnelix;
using System;

namespace CyteTia
{
    /// <summary>
    /// The service state reported by GetServiceState goes Shutdown, then Initialized after the
    /// table loads, then Shutdown again on UnInitialize.
    /// </summary>
    public class BuffSys : Framework.IInitializeable, IBuffSys
    {
        //别人的Buff列表改变时的回调
        public event Action<BuffActorComponent> onBuffListChangedCallback;

        /// <summary>
        /// Created in Initialize; null before that.
        /// </summary>
        private BuffDataMgr m_BuffDataMgr = null;
        public BuffDataMgr GetBuffDataMgr()
        {
            return m_BuffDataMgr;
        }

        public uint uiServiceLevel { get; set; }


        #region IInitializeable
        private Framework.eServiceState m_eServiceState;

        public void Initialize()
        {
            // The state stays Shutdown until OnBinLoadFinished runs, so callers checking
            // GetServiceState can tell whether the buff tables are ready.
            m_eServiceState = Framework.eServiceState.Shutdown;
            m_BuffDataMgr = new BuffDataMgr();
            m_BuffDataMgr.Initialize(OnBinLoadFinished);
           
            // Handlers are registered right away, so a message can arrive before the tables finish
            // loading.
            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_BUFF_IMPACT, _OnRecvNotifyBuffSkill, eYlmConnectorType.GameSvr);
            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_SKILL_EFFECT, _OnRecvNotifySkillEffect, eYlmConnectorType.GameSvr);

        }

        private void OnBinLoadFinished()
        {
            // Runs only when all four buff tables have loaded successfully.
            m_eServiceState = Framework.eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // Unregisters the same command ids and handlers that Initialize registered.
            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_BUFF_IMPACT, _OnRecvNotifyBuffSkill, eYlmConnectorType.GameSvr);
            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_SKILL_EFFECT, _OnRecvNotifySkillEffect, eYlmConnectorType.GameSvr);

            m_eServiceState = Framework.eServiceState.Shutdown;
        }

        public Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        #region 对actor的buff
        /// <summary>
        /// 设置对应actor的Buff
        /// </summary>
        /// <param name="ownerActor"></param>
        /// <param name="buffList"></param>
        public void ProcessBuff(SceneActor ownerActor, net.BuffList buffList, SceneActor castActor = null)
        {


            // Null inputs return without changes and without raising onBuffListChangedCallback.
            if (ownerActor == null || buffList == null)
            {
                return; ;
            }



            //得到组件
            BuffActorComponent buffActorComponent = ownerActor.GetActorComponent<BuffActorComponent>();

            // Actors get a BuffActorComponent on their first buff list, so callers do not need to
            // add one beforehand.
            if (buffActorComponent == null)
            {
                buffActorComponent = new BuffActorComponent();
                ownerActor.AddActorComponent(buffActorComponent);
            }

            //如果服务器下发的buff列表中除去已有的Buff，然后使用剩下的Buff的话，
            //就会让所有殘留的賸余property保存在Actor中，会使Actor一直存在这些无用的Buff；
            //因此要先清除，然后才会选择。

            //遍历删除actor客户端组件原先存在，但是服务器下发的bufflist中没有包含的Buff
            int actorBuffNum = buffActorComponent.allBuffList.Count;
            // Walks backwards, so removing an entry does not shift the indices still to be
            // visited.
            for (int i = actorBuffNum - 1; i >= 0; --i)
            {
                Buff actorBuff = buffActorComponent.allBuffList[i];
                bool isDiff = false;
                // isDiff ends true when the server list contains this buff's full server id, which
                // covers both buff id and level. Only the first cBuffNum entries of stBuffInfo are
                // read.
                for (int j = 0; j < buffList.cBuffNum; ++j)
                {
                    if (actorBuff.buffSvrId == (int)buffList.stBuffInfo[j].unBuffID)
                    {
                        isDiff = true;
                        break;
                    }

                }
                //不在服务器bufflist中，就要删除
                if (!isDiff)
                {
                    // Example: the client holds ids A, B and the server sends B, C; A is removed
                    // here, B is refreshed and C is created below.
                    buffActorComponent.RemoveBuff(actorBuff.buffSvrId);
                }
            }

            //依次更新和添加Buff
            for (int i = 0; i < buffList.cBuffNum; ++i)
            {
                // SyncBuff's result decides the path: true means an existing buff was updated with
                // the new time, false means a new Buff must be built.
                net.SpellBuffInfo buff = buffList.stBuffInfo[i];

                //actor如果本来就有这个Buff并且需要更新时间
                bool syncResult = buffActorComponent.SyncBuff((int)buff.unBuffID, buff.unBuffTime);
                //更新时间没有成功的话，就要新建，然后添加到Actor中
                if (!syncResult)
                {
                    //创建对应服务器Buff,然后添加到客户端组件actorBuffComponent中
                    Buff actorBuff = m_BuffDataMgr.CreateBuffBySvrId(buff.unBuffID, buff.unBuffTime);
                    // CreateBuffBySvrId returns null for an id missing from the buff data table;
                    // that server buff is then skipped.
                    if (actorBuff != null)
                    {
                        buffActorComponent.AddBuff(actorBuff);
                    }
                }
            }

            

            SceneActor hero = ((IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager)).GetHero();
            // Only the local hero's changes raise the event; buffs on other actors are still
            // updated, but silently.
            if (onBuffListChangedCallback != null && hero != null && hero == ownerActor)
            {
                onBuffListChangedCallback(buffActorComponent);
            }

        }


        /// <summary>
        /// 收到服务器下发添加Buff的响应
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        protected void _OnRecvNotifyBuffSkill(CSMsgResult result, net.CSPKG msg)
        {
            // Error results are dropped without touching any actor.
            if (result != CSMsgResult.NoError) return;

            net.NotifyBuffSKill pCMKBS = msg.stBody.stNotifyBuffSKill;

            //得到相应的Actor
            SceneActor ownerActor = ((IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager)).GetActorByID((int)pCMKBS.unTargetID);
            // Actors not known to the actor manager are ignored, so their buff lists are not
            // stored.
            if (ownerActor != null)
            {
                ProcessBuff(ownerActor, pCMKBS.stBuffList);
            }
        }

        /// <summary>
        /// 技能效果通知
        /// </summary>
        protected void _OnRecvNotifySkillEffect(CSMsgResult result, net.CSPKG msg)
        {
            // Error results are dropped.
            if (result != CSMsgResult.NoError)
                return;

            net.NotifySkillEffect info = msg.stBody.stNotifySkillEffect;

            // May be null; it is only passed on to ProcessBuff as castActor.
            SceneActor castActor= ((IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetActorByID((int)info.unCasterID);

            //效果数量
            for (int i = 0; i < info.bTargetNum; i++)
            {
                //这里就知道一个技能打中了哪些targets

                net.EffectToOneTarget effectToOneTarget = info.stEffect[i];
                //拥有Buff信息的话，就要查询或者更新
                if (effectToOneTarget.bBuffInfoExist == 1)
                {
                    //更新对应Actor的BuffList
                    SceneActor ownerActor = ((IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetActorByID((int)effectToOneTarget.unTargetID);
                    // Only targets flagged with bBuffInfoExist == 1 and found by the actor manager
                    // have their buff lists reconciled.
                    if (ownerActor != null)
                    {
                        ProcessBuff(ownerActor, effectToOneTarget.stBuffList, castActor);
                    }
                }
            }
        }
        #endregion
    }
}
