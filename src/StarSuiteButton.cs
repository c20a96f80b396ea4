/*
 * Builds a row of suite icons from an equip suite's subtype. The subtype is split into one
 * m_SunSprite per 6, one m_MoonSprite per remaining 3 and one m_StarSprite per remaining 1. The
 * template image is cloned once per extra icon, the row is resized, and the tip shows the level.
 * After the icons are built, an effect prefab is loaded asynchronously and one copy is attached to
 * each icon. While the rebind flag is set, Update replays every effect animator once per
 * m_RebindInterval seconds. Each SetStarSuiteImage call first destroys the previous clones and
 * effects, so the template image is reused.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

//星套装界面
public class StarSuiteButton : MonoBehaviour
{
    //初始化图片（不显示）
    public GameObject m_StarSuiteImg01;

    //日月图标
    public Sprite m_SunSprite;
    public Sprite m_MoonSprite;
    public Sprite m_StarSprite;
    public Sprite m_GrayMoonSprite;

    //提示部分
    public Text m_txStarTip;

    //使用的图标总数
    private int m_TotalCnt; 

    //记录上次更新时间
    private float m_LastRebindTime;

    //重新绑定周期
    public float m_RebindInterval = 10f;

    //需要重新绑定
    private bool m_NeedRebindFlag;

	//增加闪光
	private List<Image> imgList = new List<Image>();
	/// <summary>
	/// Hold one effect root and one animator per icon, filled by OnEffectResourceLoaded;
	/// imgList[0], when present, is the template image m_StarSuiteImg01.
	/// </summary>
	private List<GameObject> animatorRootGoList = new List<GameObject>();
	private List<CyteTia.UITextureAnimator> animatorList = new List<CyteTia.UITextureAnimator>();

    public void SetStarSuiteImage(int suiteId)
    {
		for (int i=0; i<animatorRootGoList.Count; i++)
		{
			DestroyImmediate(animatorRootGoList [i]);
		}
		animatorRootGoList.Clear ();

        // Starts at 1 so the template image at index 0 survives; only its clones are destroyed.
        for (int i = 1; i < imgList.Count; i++)
        {
			Destroy(imgList[i].gameObject);
        }

        imgList.Clear();
		animatorList.Clear ();

        m_NeedRebindFlag = false;

        RectTransform rectTrans = this.GetComponent<RectTransform>();
        Image firstImg = m_StarSuiteImg01.GetComponent<Image>();

        // Default width when no icons are shown; widened below to 30 per icon plus one extra slot.
        rectTrans.sizeDelta = new Vector2(60, rectTrans.sizeDelta.y);
        
        IEquipSuiteSys equipInfoSys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
        if (equipInfoSys != null)
        {
            pelnelix.ClientEquipSuiteData suiteData = equipInfoSys.GetEquipSuiteData(suiteId);
            if (suiteData != null && (suiteData.SuiteType == 2 || suiteData.SuiteType == 4))  //  月亮，星
            {
                int suitSubType = suiteData.SuiteSubtype;

                SetTipText(GetChineseNum(suitSubType) + "星套裝");

                //开始组织图片
                int iStarCnt = suitSubType / 6;
                int leftCnt = suitSubType % 6;
                int iMoonCnt = leftCnt / 3;
                int leftCnt2 = leftCnt % 3;

                int actualTotalCnt = iStarCnt + iMoonCnt + leftCnt2;

                m_TotalCnt = actualTotalCnt;

                // A zero or negative subtype yields no icons and leaves the flag false, so Update
                // does nothing.
                if (actualTotalCnt <= 0)
                    return;

                m_NeedRebindFlag = true;

                rectTrans.sizeDelta = new Vector2((30.0f * (m_TotalCnt + 1)), rectTrans.sizeDelta.y);

				imgList.Add(firstImg);

				Transform parentTrans = m_StarSuiteImg01.transform.parent;

                // Starts at 1 because the template itself is the first icon; clones share its
                // parent so they sit beside it.
                for (int i = 1; i < actualTotalCnt; i++)
                {
                    GameObject newGo = Instantiate(m_StarSuiteImg01) as GameObject;
					newGo.transform.SetParent (parentTrans, false);
                    imgList.Add(newGo.GetComponent<Image>());
                }

                for (int i = 0; i < actualTotalCnt; i++)
                {
                    if (i < iStarCnt)
                    {
                        if (imgList[i] != null)
                        {
                            imgList[i].sprite = m_SunSprite;
                        }
                    }
                    else if (i < iStarCnt + iMoonCnt)
                    {
                        if (imgList[i] != null)
                        {
                            imgList[i].sprite = m_MoonSprite;
                        }
                    }
                    else if (i < iStarCnt + iMoonCnt + leftCnt2)
                    {
                        if (imgList[i] != null)
                        {
                            imgList[i].sprite = m_StarSprite;
                        }
                    }
                }

				// Loaded only after imgList is complete, because the callback attaches one effect
				// copy to each image in that list.
				IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
				if (resMgr != null)
				{
					resMgr.LoadResource("Resources/Effect/ui/Y_UI_yuansaoguang.prefab", typeof(GameObject), OnEffectResourceLoaded, null, true, false);
				}
            }
            else
            {
                // For other suite types or an unknown id, only the template shows, with
                // m_GrayMoonSprite and the default tip, and the width stays 60.
                if (m_StarSuiteImg01.GetComponent<Image>() != null)
                {
                    m_StarSuiteImg01.GetComponent<Image>().sprite = m_GrayMoonSprite;
                }
                SetTipText();     
            }
        }
    }

    /// <summary>
    /// Only a tens digit of 1 is written as 十, followed by the ones numeral, e.g. 14 gives 十四; a
    /// ones digit of 0 adds nothing.
    /// </summary>
    public static string GetChineseNum(int num)
    {
        string retStr = string.Empty;

        int shi = num / 10;
        int ge = num % 10;

        string tensText = string.Empty;
        string onesText = string.Empty;

        if (num == 10)
        {
            return "十";
        }

        if (shi == 1)
        {
            tensText = "十";
        }

        switch (ge)
        {
            case 1:
                onesText = "一";
                break;
            case 2:
                onesText = "二";
                break;
            case 3:
                onesText = "三";
                break;
            case 4:
                onesText = "四";
                break;
            case 5:
                onesText = "五";
                break;
            case 6:
                onesText = "六";
                break;
            case 7:
                onesText = "七";
                break;
            case 8:
                onesText = "八";
                break;
            case 9:
                onesText = "九";
                break;
            default:
                break;
        }

        retStr = tensText + onesText;

        return retStr;
    }


    /// <summary>
    /// A null argument shows the fixed not-activated message; without a Text component the call
    /// does nothing.
    /// </summary>
    void SetTipText(string str = null)
    {
        if (m_txStarTip == null)
            return;

        if (str == null)
        {
            m_txStarTip.text = "未啟動套裝";
        }
        else
        {
            m_txStarTip.text = str;
        }
    }

	/// <summary>
	/// On success, instantiates the prefab once per current image, parents it under that image and
	/// records its first UITextureAnimator, inactive children included, for Update to replay.
	/// </summary>
	void OnEffectResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
	{
		if(resource == null)
		{
			CyteTia.Debug.Error("加載" + resourcePath + "資源失敗!! error=" + error);
			return;
		}
		GameObject prefabGo = resource as GameObject;
		for (int i=0; i<imgList.Count; i++)
		{
			GameObject newGo = Instantiate (prefabGo) as GameObject;
			CyteTia.UITextureAnimator animator = newGo.GetComponentsInChildren<CyteTia.UITextureAnimator> (true) [0];
			animatorList.Add (animator);
			newGo.transform.SetParent (imgList[i].transform, false);
			animatorRootGoList.Add (newGo);
		}
	}


    /// <summary>
    /// m_LastRebindTime starts at 0, so the first replay comes once Time.time reaches the interval,
    /// then at most once per interval after that.
    /// </summary>
    void Update()
    {
        if(m_NeedRebindFlag ==false)
            return;

        if (Time.time - m_LastRebindTime < m_RebindInterval)
            return;

        for (int i = 0; i < animatorList.Count; i++)
            animatorList[i].Play(1);

        m_LastRebindTime = Time.time;
    }
}
