/*
 * Turns a button on or off and keeps its container of sibling buttons visible while any of them is
 * active. SetEnable greys or restores the Image through the UI service and sets the Button's
 * interactable flag. It adds the effect only when the button is on and has never been clicked, and
 * OnClick counts clicks so the effect stays removed after that.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class ButtonIndicator:MonoBehaviour
{

    /// <summary>
    /// Counts clicks for the life of the component; once above zero, SetEnable never adds the
    /// effect again.
    /// </summary>
    private int clickTimes = 0;
    public GameObject m_AllBtnsObj;

    public void OnClick()
    {
        clickTimes ++;
        if(clickTimes > 0)
        {
            RemoveEffect();
        }
    }

    public  void SetEnable(bool isOn)
    {
        if(isOn)
        {
            m_AllBtnsObj.SetActive(true);

        }
        else
        {
            // The container is hidden only when no child is active, so turning off one button
            // leaves the others visible.
            if(IsAllBtnDisable())
                m_AllBtnsObj.SetActive(false);
        }

        Image theCtlImage = this.gameObject.GetComponent<Image>();
        if (theCtlImage != null)
        {
            IUISys sys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (!isOn)
            {
                if (sys != null)
                {
                    sys.SetImageGrey(theCtlImage, true);
                }
            }
            else
            {
                if (sys != null)
                {
                    sys.SetImageGrey(theCtlImage, false);
                }
            }

        }

        Button theCtlButton = this.gameObject.GetComponent<Button>();
        if (theCtlButton != null)
        {
            theCtlButton.interactable = isOn;
        }
        if (isOn && clickTimes == 0)
        {
            AddEffect();
        }
        else
        {
            RemoveEffect();
        }

    }

    public void AddEffect()
    {
    }

    public void RemoveEffect()
    {
    }
    
    /// <summary>
    /// Returns false when the container is unset or any direct child is itself active; a container
    /// with no children gives true.
    /// </summary>
    public bool IsAllBtnDisable()
    {
        if(m_AllBtnsObj == null)
        {
            return false;
        }

        for(int i = 0; i<m_AllBtnsObj.transform.childCount; i++)
        {
            Transform theTempTrans = m_AllBtnsObj.transform.GetChild(i);
            if(theTempTrans.gameObject.activeSelf)
            {
                return false;
            }
        }

        return true;
    }

    void OnDestroy()
    {
        m_AllBtnsObj = null;
    }
}
