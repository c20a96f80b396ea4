/*
 * Keeps a chosen quantity between 1 and a maximum, and mirrors it into an input field. SetMax sets
 * the upper bound and starts the count at that maximum. The add, subtract, set and typed-value
 * paths then clamp the count and rewrite the field text. GetSelectNum reads the result.
 */
using UnityEngine;

[System.Serializable]
public class BatchUseGoodsUI
{
    public GameObject m_SelectNumUI;
    public UnityEngine.UI.InputField m_SelNumText;

    private int maxNum = 0;
    private int currNum = 0;

    public int GetSelectNum()
    {
        return currNum;
    }

    public void SetMax(int max)
    {
        currNum = max;
        maxNum = max;
        if (m_SelNumText != null)
        {
            m_SelNumText.text = currNum.ToString();
        }
    }
    
    public void ShowUI(bool show)
    {
        if (m_SelectNumUI != null)
        {
            m_SelectNumUI.SetActive(show);
        }
    }

    public void OnAdd()
    {
        currNum++;
        if (currNum > maxNum)
        {
            currNum = maxNum;
        }
        if (m_SelNumText != null)
        {
            m_SelNumText.text = currNum.ToString();
        }
    }

    public void OnSub()
    {
        currNum--;
        // Only the lower bound is checked here, so stepping down from 1 stays at 1.
        if (currNum < 1)
        {
            currNum = 1;
        }
        if(m_SelNumText != null)
        {
            m_SelNumText.text = currNum.ToString();
        }
    }

    public void SetNum(int num)
    {
        currNum = num;
        if (currNum > maxNum)
        {
            currNum = maxNum;
        }
        // The lower clamp runs last, so when maxNum is 0 the count still ends at 1. With maxNum
        // 10, SetNum(25) gives 10 and SetNum(-3) gives 1.
        if (currNum < 1)
        {
            currNum = 1;
        }
        if (m_SelNumText != null)
        {
            m_SelNumText.text = currNum.ToString();
        }
    }

    public void OnChangeValue()
    {
        if (m_SelNumText == null)
        {
            return;
        }

        int parsedNum = 0;
        // Text that fails to parse leaves the previous count in place, and the write-back at the
        // end replaces the bad text with it.
        if(int.TryParse(m_SelNumText.text, out parsedNum))
        {
            currNum = parsedNum;
        }
        if (currNum > maxNum)
        {
            currNum = maxNum;
        }
        if (currNum < 1)
        {
            currNum = 1;
        }
        m_SelNumText.text = currNum.ToString();
    }

    public void OnSetMax()
    {
        if (m_SelNumText == null)
        {
            return;
        }

        // When the input field is null this method returns above without changing the count.
        currNum = maxNum;
        m_SelNumText.text = currNum.ToString();
    }

    public void OnDestroy()
    {
        m_SelectNumUI = null;
        m_SelNumText = null;
    }
}
