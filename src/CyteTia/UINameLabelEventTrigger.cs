/*
 * Data holders for name labels, plus a click relay. UINameLabelEventTrigger forwards a pointer
 * click on its object to a settable parameterless callback and does nothing when none is set.
 * NameLabelInfo gathers the child objects a label may use, NamelabelData describes a label to
 * build, and ImageNameLabelData carries a sprite's look.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;


namespace CyteTia
{
    public class UINameLabelEventTrigger : MonoBehaviour, IPointerClickHandler
    {
        /// <summary>
        /// Public so that the code building the label can assign it; nothing here clears it, so it
        /// stays until replaced.
        /// </summary>
        public NoParaDelegate OnClickCallBack = null;

        #region IPointerClickHandler
        public void OnPointerClick(PointerEventData eventData)
        {
            if (OnClickCallBack != null)
            {
                OnClickCallBack();
            }
        }
        #endregion
    }

    public class NameLabelInfo
    {
        public NameLabelSourceType SourceType;

        #region 子物体
        public GameObject SubNameLabel = null; //3D和FT不会有

        public RectTransform m_UIRectTrans = null;//UI使用
        public Text m_UINamelabelText = null;//UI使用
        public NameLabelText m_NamelabelText = null;
        public NamelabelImage m_NamelabelImage = null;
        public NamelabelImage m_NamelableFlipImage = null;
        public EffectObject NameLabelEffect = null;// 3D NameLabel 上的特效
        public EffectObject NameLabelFlipEffect = null;
        public float Height = 0;
        #endregion
        #region 重置
        /// <summary>
        /// SourceType is left as it is, so a reused instance keeps its source type while all child
        /// references and Height are cleared.
        /// </summary>
        public void Reset()
        {
            SubNameLabel = null;

            m_UIRectTrans = null;//UI使用
            m_UINamelabelText = null;//UI使用
            m_NamelabelText = null;
            m_NamelabelImage = null;
            m_NamelableFlipImage = null;
            NameLabelEffect = null;// 3D NameLabel 上的特效
            NameLabelFlipEffect = null;
            Height = 0;
        }
        #endregion
    }

    public class NamelabelData
    {
        public NameLabelType labelType;
        public System.Object Para;
        public NameLabelSourceType sourceType;
        public Int32 colorTableID;
        /// <summary>
        /// Labels are enabled unless this is set to false.
        /// </summary>
        public bool bEnable = true;
        public NoParaDelegate OnClickCallBack = null;
    }

    public class ImageNameLabelData
    {
        public Sprite m_sprite = null;
        /////defalut material
        public Material m_Material = null;
        /// <summary>
        /// The defaults give an ungrayed, white-tinted sprite with no material set.
        /// </summary>
        public bool m_bGray = false;
        public Color m_color = Color.white;
    }
}
