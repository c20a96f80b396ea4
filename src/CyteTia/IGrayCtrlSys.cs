/*
 * Declares gray-state checks by ENMFunctionID plus listener registration. The interface has no
 * public modifier, so it is internal to its assembly.
 */
using UnityEngine;
using CyteTia;
using net;

namespace CyteTia
{
    interface IGrayCtrlSys
    {
        bool IsGray(ENMFunctionID ID);
        void RegisterGrayInfoListener(OnGrayInfoChange listener);
        void UnRegisterGrayInfoListener(OnGrayInfoChange listener);
    }

}
