/*
 * Declares the login reward contract: reward update and red-point events, read-only beginner
 * sign-in info and current reward index, and a request that returns a bool.
 */
using System;
using UnityEngine;
using net;
using CyteTia.Framework;
using bralevan;
using DataCenter;
namespace CyteTia
{
    public interface ILoginRewardSys
    {
        event Action RewardUpdateAction;
        event Action<bool> LoginRewardRedPointAction;
        CSNotifyBeginnerSigninInfo beginnerSigninInfo
        {
            get;
        }
        /// <summary>
        /// Unlike most request methods in this project's interfaces, this returns a bool to the
        /// caller.
        /// </summary>
        bool ReqNextReward();
        bool HasRedPoint();
        int currentRewardIndex { get;  }
    }
}
