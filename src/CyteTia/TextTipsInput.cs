/*
 * Adds a press-and-hold tooltip to a UI object. addTextTips attaches the TextTipsInput prefab as a
 * child, skips objects that already have it, and stores the text ID on the new copy. Pressing
 * loads the TextTips UI on the dynamic layer and fills it with the game text for textID, anchored
 * to this object's parent. Releasing destroys the tooltip UI.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 在物体上显示tips的脚本
    /// </summary>
    public class TextTipsInput : MonoBehaviour
    {
        /// <summary>
        /// Tips text的ID
        /// </summary>
        public int textID;
        
        public static void addTextTips(GameObject go, int textID)
        {
            // The duplicate check relies on the "(Clone)" name Unity gives the prefab instance.
            if (go.transform.Find("TextTipsInput(Clone)") != null)
            {
                return;
            }

            UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Tips/TextTipsInput.prefab", go, (GameObject attachedObj) =>
            {
                if (attachedObj != null)
                {
                    TextTipsInput tipsText = attachedObj.GetComponent<TextTipsInput>();

                    // The ID is stored after the asynchronous attach completes; until then the
                    // component keeps its prefab value.
                    tipsText.textID = textID;
                }
            });
        }
        
        void Start()
        {
            gameObject.GetComponent<RectTransform>().rect.Set(0, 0, 0, 0);
        }

        public void OnPointerDown()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_TextTips, OnTextTipsLoaded, null, UILayer.UILayer_Dynamic);
            }
        }

        public void OnPointerUp()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_TextTips);
            }
        }

        private void OnTextTipsLoaded(object para, GameObject go)
        {
            if (go != null)
            {
                // textID is cast to ENMGameTextID to look up the display string.
                string gameText = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)textID);

                TextTips tips = go.GetComponent<TextTips>();
                // The parent is the object the prefab was attached to, so TextTips positions
                // itself next to that object.
                tips.SetContent(gameText, transform.parent.gameObject);
            }
        }
    }
}
