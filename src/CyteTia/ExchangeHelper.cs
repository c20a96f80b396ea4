/*
 * Holds one category toggle's parent id, own id and sub-category list, and gives cached access to
 * its Toggle and to the Text and Image of its children named "Label" and "ResImg". Each component
 * getter looks the component up on first access and keeps the result; if the child or component is
 * missing it returns null and searches again on the next call. OnDestroy drops the cached
 * component references, while the ids and the list stay.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class ExchangeHelper : MonoBehaviour
    {
        private Toggle m_toggle;
        private Text m_label;
        private Image m_resImg;
        private int m_paretId;
        private int m_id;
        /// <summary>
        /// Replaced only by a non-null value and never cleared by this class.
        /// </summary>
        private List<pelnelix.C_ExchangeCateIDConf> m_subIdLst;

        public Toggle ToggleComponent
        {
            get
            {
                if (m_toggle == null)
                {
                    m_toggle = this.transform.GetComponent<Toggle>();
                }
                return m_toggle;
            }
        }

        public Text TextComponent
        {
            get
            {
                if (m_label == null)
                {
                    Transform trans = this.transform.FindChild("Label");
                    if (trans != null)
                    {
                        m_label = trans.GetComponent<Text>();
                    }
                }
                return m_label;
            }
        }

        public Image ResImgComponent
        {
            get
            {
                if (m_resImg == null)
                {
                    Transform trans = this.transform.FindChild("ResImg");
                    if (trans != null)
                    {
                        m_resImg = trans.GetComponent<Image>();
                    }
                }
                return m_resImg;
            }
        }

        public int ParetID
        {
            get 
            { 
                return m_paretId; 
            }
            set
            { 
                m_paretId = value; 
            }
        }

        public int ID
        {
            get 
            { 
                return m_id; 
            }
            set
            { 
                m_id = value;
            }
        }

        public List<pelnelix.C_ExchangeCateIDConf> SubIDList
        {
            get
            {
                return m_subIdLst;
            }
            set
            {
                // A null assignment is ignored, so any list set earlier stays in place.
                if (value != null)
                {
                    m_subIdLst = value;
                }
            }
        }

        /// <summary>
        /// The ids and sub-list are not reset here.
        /// </summary>
        void OnDestroy()
        {
            m_toggle = null;
            m_label = null;
            m_resImg = null;
        }  
    }
}
