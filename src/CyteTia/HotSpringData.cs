/*
 * Plain record of a player's role id, country, name and gender.
 */
using UnityEngine;

namespace CyteTia
{
    public class HotSpringData
    {
        public ulong    roleID;
        public int      countryID;
        public string   name;
        public int      gender;
    }

}
