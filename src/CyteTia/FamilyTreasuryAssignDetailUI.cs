/*
 * Holds the three text fields of one member row in the treasury assignment list.
 */
using UnityEngine;
using UnityEngine.UI;


namespace CyteTia
{
    public class FamilyTreasuryAssignDetailUI : MonoBehaviour
    {
        public Text m_name;
        public Text contribute;
        public Text money;
    }
} //namespace CyteTia
