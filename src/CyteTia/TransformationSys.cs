/*
 * Tracks a service state for the transformation service: Initialize sets it to Initialized,
 * UnInitialize sets it to Shutdown, and GetServiceState returns whichever was set last. None of
 * the other members read or change that state.
 */
namespace CyteTia
{
    #region Transformation

    /// <summary>
    /// Transform Service
    /// </summary>
    public class TransformationSys : CyteTia.Framework.IInitializeable, ITransformationSys
	{
        /// <summary>
        /// Holds the enum's default value until Initialize runs, and GetServiceState returns that
        /// value if it is called earlier.
        /// </summary>
        CyteTia.Framework.eServiceState m_eServiceState;

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
        }
        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void OnSrvDisConnected()
        {
        }

        public void OnSrvReConnected()
        {
        }

        public void ProcessTransformation()
        {
        }
        public void StartTransformation()
        {
        }
        public void CancelTransformation()
        {
        }
    }

    #endregion
}
