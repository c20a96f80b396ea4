/*
 * Base MonoBehaviour for a scene installer: on Awake it sets the frame rate, turns off the gyro
 * and compass, and passes itself to GameKernel.Create. Subclasses bind services in DoInstall and
 * supply the type lists that order the initialize, update, fixed update, late update and
 * server-event phases.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace CyteTia.Framework
{
    public abstract class UnityGameInstaller : MonoBehaviour, IGameInstaller
    {
        public bool DestroyAfterInstall = true;

        protected UnityGameInstaller()
        {
        }

        public virtual void PreInstall()
        {

        }

        public abstract void DoInstall(IServiceLocator binder);

        #region Unity Messages

        protected virtual void DoAwake()
        {
            GameKernel.Create(this);
        }

        protected void SetScreenParameter()
        {
            // Caps rendering at 30 frames per second, and this runs before DoAwake.
            Application.targetFrameRate = 30;

            Input.gyro.enabled = false;

            Input.compass.enabled = false;
        }

        private void Awake()
        {
            SetScreenParameter();

            DoAwake();
        }

        private void Update()
        {
            // When the flag is set, the whole GameObject is destroyed on its first Update, after
            // Awake has already run GameKernel.Create.
            if (DestroyAfterInstall)
            {
                Destroy(this.gameObject);
            }
            
        }

        #endregion //Unity Messages

        #region Properties

        public abstract IList<Type> InitializeablesOrder { get; }
        public abstract IList<Type> UpdateablesOrder { get; }

        public abstract IList<Type> FixedUpdateablesOrder { get; }

        public abstract IList<Type> LateUpdateablesOrder { get; }

        public abstract IList<Type> ServerEventHandlerOrder { get; }

        #endregion //Properties
    }
}
