using UnityEngine;
using net;

namespace CyteTia
{
    /// <summary>
    /// The hero's account and login data, filled from the account login, role list, role login
    /// and change-zone replies.
    /// </summary>
    public class HeroCreateData : RoleData
    {
        public ulong UID;
        public int PlayerID;
        public int iPayZoneID;
        /// <summary>
        /// Countries open for new roles (server's total country count).
        /// </summary>
        public int countryCount;
        public ENMCountryID m_recommendCountryID;
        public ENMCountryID CountryID;
        public ENMCountryID CurPosCountryID;
        public int SceneID;
        /// <summary>
        /// Map position in centimetres on the ground plane (y is 0).
        /// </summary>
        public Vector3 Pos;
    }
}
