using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    /// <summary>
    /// One category tab of a shop window.
    /// </summary>
    public class ShopTabIndex : MonoBehaviour
    {
        public int m_iCategoryID;
        public Text m_TableName;

        /// <summary>
        /// Reads an empty string and ignores writes when no label Text is assigned.
        /// </summary>
        public string TableName
        {
            get { return m_TableName != null ? m_TableName.text : string.Empty; }
            set
            {
                if (m_TableName != null)
                {
                    m_TableName.text = value;
                }
            }
        }
    }
}
