/*
 * Shows one attribute row of a level-up preview: the name, the current value and the new value.
 * InitAttr maps the client-defined attribute ID to the server ID, which both the name lookup and
 * the value formatting use.
 */
using UnityEngine.UI;
using UnityEngine;
using pelnelix;
using CyteTia.Framework;


namespace CyteTia
{
    public class AssistantLevelUpAttr : MonoBehaviour
    {
        public Text m_textAttrName;
        public Text m_textSrcAttr;
        public Text m_textToAttr;


        private void OnDestroy()
        {
            m_textAttrName = null;
            m_textSrcAttr = null;
            m_textToAttr = null;
        }

        //属性ID是客户端定义的
        public void InitAttr(int iAttrID, int iSrcAttrValue ,int iToAttrValue)
        {
            int iServerAttrID = CyteTia.Framework.Singleton<GamePropsSys>.Instance.
                GetServerAttrIDFromConfAttrID((EnmResActorAttrType)iAttrID);

            // Each label is only written when it is assigned, so a row can leave out any of the
            // three.
            if (m_textAttrName != null)
            {
                m_textAttrName.text = ActorUtility.GetAttrNameByAttrID(iServerAttrID, false, true);
            }
            if (m_textSrcAttr != null)
            {
                m_textSrcAttr.text = GamePropsTipsHepler.FormatAttrValue(iServerAttrID,iSrcAttrValue);
            }
            if (m_textToAttr != null)
            {
                m_textToAttr.text = GamePropsTipsHepler.FormatAttrValue(iServerAttrID, iToAttrValue);
            }
        }

        
    }
}
