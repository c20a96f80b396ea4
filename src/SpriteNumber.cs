/*
 * Shows an integer as a row of digit images, taking image objects from a pool transform and
 * putting them back on each refresh. SetPower first moves every child of the grid back to the
 * pool. Then, for each character of the number, it takes the pool's first child, or a copy of the
 * template when the pool is empty, and gives it the matching entry of m_NumberSprites. SharePoolTo
 * lets several instances draw from one pool.
 */
#define CALRINOR_LOG_ERROR_ON
using CyteTia;
using UnityEngine;
using UnityEngine.UI;

public class SpriteNumber : MonoBehaviour {
    /// <summary>
    /// Indexed by digit value, so entries 0 to 9 must hold the sprites for those digits in order.
    /// </summary>
    public Sprite[] m_NumberSprites;
    public GameObject m_objNumberT;
    public Transform m_fightnumGrid;
    public Transform m_fightnumPool;//list的panel
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }
    void OnDestroy()
    {
        if (m_NumberSprites != null)
        {
            for (int i = 0; i < m_NumberSprites.Length; ++i)
            {
                m_NumberSprites[i] = null;
            }
            m_NumberSprites = null;
        }
        m_objNumberT = null;
        m_fightnumGrid = null;
        m_fightnumPool = null;
    }

    /// <summary>
    /// Returns the pool's first child; the caller moves it under the grid, so the next call gets
    /// the following child.
    /// </summary>
    GameObject GetNumImageFromPool(Transform parentPool)
    {
        if(parentPool == null)
        {
            return null;
        }

        if(parentPool.childCount > 0)
        {
            Transform digitTS = parentPool.GetChild(0);
            if (digitTS != null)
            {
                return digitTS.gameObject;
            }
        }

        if(m_objNumberT == null)
        {
            CyteTia.Debug.Error("未配置戰鬥力數字資源模板！！");
            return null;
        }

        return Instantiate(m_objNumberT) as GameObject;
    }

    public void SharePoolTo(SpriteNumber sn)
    {
        sn.m_fightnumPool = this.m_fightnumPool;
    }

    public void SetPower(int num)
    {
        Transform numberPanel = m_fightnumGrid;
        Transform parentPool = m_fightnumPool;
        if(numberPanel == null || parentPool == null)
        {
            return;
        }

        while (numberPanel.childCount > 0)
        {
            Transform digitTS = numberPanel.GetChild(0);
            digitTS.SetParent(parentPool,false);
        }
        
        // For example, 305 gives the characters 3, 0 and 5, which pick sprites 3, 0 and 5; a minus
        // sign gives '-' minus '0', which is -3, and is logged.
        string strNum = num.ToString();
        char[] charArray = strNum.ToCharArray();

       
        for(int i = 0; i < charArray.Length; ++i)
        {
            int singleNumber = charArray[i] - '0';
            GameObject numObj = GetNumImageFromPool(parentPool);

            if (numObj != null)
            {
                Image singleImg = numObj.GetComponent<Image>();
                if (singleImg != null)
                {
                    singleImg.transform.SetParent(numberPanel, false);
                    singleImg.transform.localScale = Vector3.one;
                    singleImg.transform.localPosition = Vector3.zero;//如果从池里取出来的位置在颠倒的，这里setactive后显示会有问题
                    // A character outside 0 to 9 is logged, yet its image is still shown with
                    // whatever sprite it already had.
                    if (singleNumber >= 0 && singleNumber <= 9)
                        singleImg.sprite = m_NumberSprites[singleNumber];
                    else
                        CyteTia.Debug.Error("超出範圍 index:" + singleNumber + "   char:" + charArray[i]);
                    singleImg.gameObject.SetActive(true);
                }
            }
        }
    }
}
