/*
 * Shows the hero player's name, level and portrait on the share tip card when the card starts,
 * along with a tip line that AnchorShareCtrl sets through SetTip.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

namespace CyteTia
{
    public class ShareTipCtrl : MonoBehaviour
    {
        public Text     m_NameLb;
        public Text     m_LevelLb;
       
        public GameObject m_Head;
        public Sprite[] m_HeadSprites;
        public Text shareTipLb;

        // Use this for initialization
        void Start () 
        {
            // Expects the actor manager and a hero player to exist when the card starts.
            PlayerActor actor = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
            m_NameLb.text = actor.Attribute.GetStringAttribute((int)ENMAttrTypeLocal.ATTR_TYPE_NAME);
            m_LevelLb.text = actor.Attribute.GetIntAttribute((int)ENMAttrTypeLocal.ATTR_TYPE_LEVEL).ToString();

            Image headIcon = m_Head.GetComponent<Image>();
            if(headIcon!=null)
            {
                // The portrait is chosen from the profession attribute via
                // ActorUtility.GetPortrait.
                int curHeadId = actor.Attribute.GetIntAttribute((int)ENMAttrTypeLocal.ATTR_TYPE_PROFESSION);
                headIcon.sprite = ActorUtility.GetPortrait(curHeadId);
            }
        }


        void OnDestroy()
        {
            m_NameLb = null;
            m_LevelLb = null;
            m_Head = null;
            m_HeadSprites = null;
            shareTipLb = null;
        }

        public void SetTip(string tips)
        {
            // This only touches the tip label, so it can be called before Start has run.
            shareTipLb.text = tips;
        }
    }
 }
