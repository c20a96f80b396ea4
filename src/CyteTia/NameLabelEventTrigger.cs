/*
 * Passes a parameterless pointer-click call on to an assignable callback, and drops the callback
 * when the object is destroyed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public delegate void NoParaDelegate();

namespace CyteTia
{
    public class NameLabelEventTrigger : MonoBehaviour
    {
        public NoParaDelegate OnClickCallBack;
        public void OnPointerClick()
        {
            if (null != OnClickCallBack)
            {
                OnClickCallBack();
            }
        }

        void OnDestroy()
        {
            OnClickCallBack = null;
        }
    }
}
