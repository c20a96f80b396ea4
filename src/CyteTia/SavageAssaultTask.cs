/*
 * Activity entry whose invocation asks the savage assault system to open its current info UI.
 * GetCondition always returns an empty string.
 */
using UnityEngine;
using bralevan;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    public class SavageAssaultTask : IActivity
    {
        public override void Invole()
        {
            ISavageAssaultSys system = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
            if (system != null)
            {
                system.OpenCurSavageAssaultInfoUI();
            }
        }

        public override string GetCondition()
        {
            return string.Empty;
        }
    }
}
