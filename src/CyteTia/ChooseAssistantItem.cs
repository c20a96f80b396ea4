/*
 * Shows one selectable assistant item: builds its props data from the item number, shows it in the
 * icon box with button-free tips, and sets the name text and its quality color.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class ChooseAssistantItem : MonoBehaviour
    {        
        public IconBox       m_IconBox;        
        public Text            m_AssistantName;

        public void Init(int ItemNO)
        {
            GameProps PropsInfo = Singleton<GamePropsSys>.Instance.BuildGameProps((uint)ItemNO);          

            if (PropsInfo != null)
            {
                if (null != m_IconBox)
                {
                    // Passes only the Use operation flag as the layer mask for the icon box.
                    int showLayerMask = (int)EnmPropsOpType.Use;
                    m_IconBox.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
                    m_IconBox.SetProps(PropsInfo, showLayerMask);
                }
                m_AssistantName.text = PropsInfo.PropsName;
                m_AssistantName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)PropsInfo.Color);

            }
        }

        private void OnDestroy()
        {
            m_IconBox = null;   
            m_AssistantName = null; 
        }
    }
}
