/*
 * Holds one country official ID as a public serialized field, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

namespace CyteTia
{
    public class SelectRoleToAppointOfficialUI : MonoBehaviour
    {
        public net.ENMCountryOfficialID SetOfficialID;
    }
}
