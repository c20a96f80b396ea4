/*
 * Sits under an InputField. When clicked while that field is interactable and enabled, it asks the
 * UI system for the NumInput keypad and hands the loaded keypad this transform for positioning,
 * the same InputField to write into, and the count limits.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class NumInputField : MonoBehaviour
    {
        public InputField inputField;
        bool isInteractable;

        public bool bcountLimit = false;
        public int minLimit = 1;
        public int maxLimit = 9999;

        void Start()
        {
            if (inputField == null)
            {
                // Without an explicit field the parent's InputField is used, so this object is
                // expected to be that field's child.
                inputField = transform.parent.GetComponent<InputField>();
            }
            gameObject.GetComponent<RectTransform>().rect.Set(0, 0, 0, 0);
        }

        void Update()
        {
            if (inputField != null)
            {
                // Cached every frame, so the click handler sees the field's state as of the latest
                // Update.
                isInteractable = inputField.interactable && inputField.enabled;
            }
        }

        public void OnPointerClick()
        {
            if (!isInteractable)
            {
                return;
            }
            IUISys _UISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (_UISys != null)
            {
                _UISys.ReqLoadUI(UIID.UIID_NumInput, OnNumInputLoaded, null);
            }
        }

        void OnNumInputLoaded(object para, GameObject go)
        {
            NumInput numInput = go.GetComponent<NumInput>();
            numInput.targetTransform = transform;
            numInput.inputField = inputField;
            numInput.maxLimit = maxLimit;
            numInput.minLimit = minLimit;
            numInput.bcountLimit = bcountLimit;
        }

        void OnDestroy()
        {
            inputField = null;
        }
    }
}
