/*
 * Declares a lifecycle of Initialize and UnInitialize, a service state query, and per-frame
 * Update, FixedUpdate and LateUpdate calls.
 */
using UnityEngine;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public interface INativeLib
    {

        void Initialize();
        void UnInitialize();
        eServiceState GetServiceState();

        void Update();
        void FixedUpdate();
        void LateUpdate();
    }
}
