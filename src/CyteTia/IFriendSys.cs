/*
 * Declares the friend system. It exposes a plain event and a FastEvent for new friends, UI
 * openers, and void add, delete and blacklist requests. Boolean queries check friendship,
 * blacklist and online status by role id or name, and there are calls to fetch and clear online
 * info for non-friends.
 */
using System;
using UnityEngine;
using bralevan;
using CyteTia.Framework;
using Protocol;
using pelnelix;
using net;

namespace CyteTia
{
    public interface IFriendSys
    {
        #region Event
        event Action m_evtNewFriendEvent;
        #endregion

        #region FastEvent  用于Lua
        FastEvent<Action> eventOnNewFriend { get; }
        #endregion

        #region 功能
        void OpenFriendUI();
        /// <summary>
        /// Only roleId and Name are required. charaType defaults to 1, and country and level
        /// default to 0.
        /// </summary>
        void OpenPrivateChatPanel(UInt64 roleId, string Name, int charaType = 1, byte country = 0, short level = 0);
        #endregion

        #region 请求上行
        /// <summary>
        /// Adding a friend comes in two forms: the name as a raw byte array here, or as a string in
        /// OnAddFriendWithStringName.
        /// </summary>
        void OnAddFriend(ulong _roleID, byte[] _roleName);
        void OnAddFriendWithStringName(ulong _roleID, string _roleName);
        void OnReqDelFriend(ulong _roleID);
        void OnReqAddBlackList(ulong _roleID, byte[] _roleName);
        #endregion

        /// <summary>
        /// Friend checks exist both as the named ByID and ByName methods and as IsFriend overloads
        /// on ulong and string.
        /// </summary>
        bool IsFriendByID(ulong _roleId);
        bool IsFriendByName(string _name);
        bool IsFriend(ulong _roleId);
        bool IsFriend(string _name);
        bool IsBlack(ulong _roleId);
        bool IsFriendOnline(ulong _roleId);

        void ReqOnlineInfoByRoleID(ulong _roleId);
        void ClearStrangerOnlineInfo();

        void InitializeFriendList();
    }
}
