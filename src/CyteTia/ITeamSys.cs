/*
 * Reads the local player's team. Members can be found by slot index or by ulong role id, along
 * with the leader and the hero's own entry. Recruit configs are looked up by activity id. The team
 * id, team flag and shield settings are read-only properties.
 */
using net;
using System;
using System.Collections.Generic;
using bralevan;
using CyteTia;

namespace CyteTia
{
    internal interface ITeamSys
    {
        UInt64 myTeamID { get; }

        TeamMemberInfo GetTeamMemberByIndex(int iIndex);
        List<TeamMemberInfo> GetMyTeam();
        TeamMemberInfo GetMemberByRoleId(ulong ullID);
        TeamMemberInfo GetHeroMemberInfo();
        void UpdateFollowArmyState(ulong ullID, byte followState);
        int GetHeroTeamIndex();
        ulong GetTeamLeaderRoleID();

        bool AmITeamLeader();

        bool GetAutoTeamFlag();

        bool IsTeamMember(ulong ullID);

        bool IsTeamLeader(ulong ullID);

        CTeamRecuritConfInfo GetTeamRecuritConfInfoByID(int ActID);

        string GetCompressedBinString(int iStringID);
        List<bralevan.CTeamRecuritConfInfo> teamConfList { get; }

        bool ifHasTeam { get; }

        int miTeamShieldType { get; }

        bool bTeamShield { get; }
    }
}
