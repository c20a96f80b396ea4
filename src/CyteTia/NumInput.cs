/*
 * Shows a numeric keypad popup that builds a non-negative integer in result from digit and
 * backspace clicks, optionally clamps it to minLimit and maxLimit, and mirrors it into the
 * InputField handed over by NumInputField. Start places the popup above or below targetTransform,
 * so that field must be set before Start runs. Confirm and outside clicks both raise the field's
 * onEndEdit with result's text, then ask the UI system to destroy this popup.
 */
using System;
using CyteTia.Framework;
using Debug = CyteTia.Debug;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using UnityEngine.Events;

namespace CyteTia
{
    public class NumInput : MonoBehaviour
    {
        int result;
        public InputField inputField;
        public GameObject ArrowUp;
        public GameObject ArrowDown;
        public RectTransform inputRoot;
        public Transform targetTransform;

        public bool bcountLimit = false;
        public int minLimit = 1;
        public int maxLimit = 9999;

        void Start()
        {
            if (targetTransform != null && Camera.main != null)
            {
                float fcameraOffset = 0.0f;
                IUISys _UISys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (_UISys != null)
                {
                    Camera _cameraComp = _UISys.GetUICamera().GetComponent<Camera>();
                    // Screen y of the target minus half the UI camera's pixel height, so a
                    // positive value means the target is in the upper half: with pixelHeight 720
                    // and the target at y 500 this is 140, and the popup goes below it. Without a
                    // UI system the offset stays 0 and the popup goes above.
                    fcameraOffset = _cameraComp.WorldToScreenPoint(targetTransform.position).y - (float)(_cameraComp.pixelHeight * 0.5);
                }

                if(fcameraOffset > 0f)
                {
                    inputRoot.transform.position = targetTransform.position;
                    // Shifts by half the popup's height plus 25 units so its edge clears the
                    // target, with the up arrow pointing back at it.
                    inputRoot.transform.localPosition = inputRoot.transform.localPosition - new Vector3(0f, inputRoot.rect.height * 0.5f + 25f, 0f);
                    ArrowUp.SetActive(true);
                    ArrowDown.SetActive(false);
                }
                else
                {
                    inputRoot.transform.position = targetTransform.position;
                    inputRoot.transform.localPosition = inputRoot.transform.localPosition + new Vector3(0f, inputRoot.rect.height * 0.5f + 25f, 0f);
                    ArrowUp.SetActive(false);
                    ArrowDown.SetActive(true);
                }
            }

            inputField.onValueChange.AddListener(OnValueChanged);
        }

        void OnValueChanged(string para)
        {
            // UpdateInput writes result into the text, which fires this listener again; the
            // equality check turns that echo into a no-op.
            if (!para.Equals(result.ToString()))
            {
                if (string.IsNullOrEmpty(para))
                {
                    return;
                }
                try
                {
                    int tempResult = int.Parse(para);
                    // A parsed value above the current result sets result to 0, and an equal or
                    // smaller one is taken as is; unparsable text also gives 0.
                    if (tempResult > result)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = tempResult;
                    }
                }
                catch (FormatException)
                {
                    result = 0;
                }
            }
        }

        void OnDestroy()
        {
            if(inputField != null)
            {
                // The field belongs to the object that opened the popup and outlives it, so the
                // listener has to be removed here.
                inputField.onValueChange.RemoveListener(OnValueChanged);
            }
            inputField = null;
            ArrowUp = null;
            ArrowDown = null;
            inputRoot = null;
            targetTransform = null;
        }

        public void OnClickOuter()
        {
            if (inputField != null && inputField.onEndEdit != null)
            {
                inputField.onEndEdit.Invoke(result.ToString());
            }
            IUISys _UISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (_UISys != null)
            {
                _UISys.DestroyUI(UIID.UIID_NumInput, false);
            }
        }

        public void OnCilckNum(int index)
        {
            // A zero result is replaced rather than extended, so leading zeros never build up: 0
            // then 7 gives 7, while 12 then 5 gives 125.
            if (result == 0)
            {
                result = index;
            }
            else
            {
                // 214748364 is int.MaxValue / 10; from there, appending a digit could exceed
                // int.MaxValue, so further digits are ignored.
                if (result >= 214748364)
                {
                    return;
                }
                else
                {
                    result = 10 * result + index;
                }
            }

            if (bcountLimit == true)
            {
                // With limits 1 to 9999, pressing 1 on 9999 makes 99991, clamped back to 9999;
                // pressing 0 on 0 gives 0, raised to 1.
                if (maxLimit < result)
                {
                    result = maxLimit;
                }

                if (result < minLimit)
                {
                    result = minLimit;
                }
            }

            UpdateInput();
        }

        void UpdateInput()
        {
            if (inputField != null)
            {
                inputField.text = result.ToString();
            }
        }

        public void OnClickBack()
        {
            // Drops the last digit, so 125 becomes 12 and 7 becomes 0; with limits on, that 0 is
            // raised to minLimit, so backspace never goes below it.
            if (result < 10)
            {
                result = 0;
            }
            else
            {
                result = result / 10;
            }

            if (bcountLimit == true)
            {
                if (maxLimit < result)
                {
                    result = maxLimit;
                }

                if (result < minLimit)
                {
                    result = minLimit;
                }
            }

            UpdateInput();
        }

        public void OnClickComfirm()
        {
            if (inputField != null && inputField.onEndEdit != null)
            {
                inputField.onEndEdit.Invoke(result.ToString());
            }
            IUISys _UISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (_UISys != null)
            {
                _UISys.DestroyUI(UIID.UIID_NumInput, false);
            }
        }
    }
}
