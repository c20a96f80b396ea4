/*
 * Defines the shared lifecycle for per-actor activities. Initialize stores the owner actor, the
 * hero flag and the owning component, then calls AfterInitialize. AwakeActivity and
 * SuspendActivity flip IsRunning and call their hooks only on a real state change, so a repeated
 * call does nothing. Subclasses override the After* hooks and Update, not the public entry points.
 */
using CyteTia;

namespace CyteTia
{
    //角色活动基类，所有活动的虚基类
    public abstract class BaseActorActivity
    {
        protected BaseActorActivity()
        {
        }

        public bool IsHeroOwner { get; protected set; }

        public SceneActor OwnerActor { get; protected set; }

        public bool IsRunning { get; protected set; }

        public ActorActivityComponent ActivityComponent { get; protected set; }

        /// <summary>
        /// Stores the three references before calling AfterInitialize, so the subclass hooks can
        /// rely on OwnerActor, IsHeroOwner and ActivityComponent.
        /// </summary>
        public virtual void Initialize(SceneActor actor, bool bHero, ActorActivityComponent activityComponent)
        {
            this.OwnerActor = actor;
            this.IsHeroOwner = bHero;
            this.ActivityComponent = activityComponent;

            AfterInitialize();
        }

        public virtual void UnInitialize()
        {
            AfterUnInitialize();
        }

        public virtual void Update(float deltaTime)
        {
            
        }

        /// <summary>
        /// AfterAwakeActivity runs once per change from stopped to running.
        /// </summary>
        public void AwakeActivity()
        {
            if (!IsRunning)
            {
                IsRunning = true;
                AfterAwakeActivity();
            }
        }

        /// <summary>
        /// IsRunning is already false when AfterSuspendActivity runs, so a hook that checks
        /// IsRunning sees the stopped state.
        /// </summary>
        public void SuspendActivity()
        {
            if (IsRunning)
            {
                IsRunning = false;
                AfterSuspendActivity();
            }
        }

        protected virtual void AfterInitialize() {}

        protected virtual void AfterUnInitialize() { }

        protected virtual void AfterAwakeActivity() { }

        protected virtual void AfterSuspendActivity() { }
    }
}
