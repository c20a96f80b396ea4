//战斗力增加面板

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class FightValueUp : MonoBehaviour
{
    [SerializeField]
    public GameObject m_fightValue = null;
    [SerializeField]
    public GameObject m_fightObj = null;
    [SerializeField]
    public Sprite[] m_arrSprites = null; //战斗力数据图片
    [SerializeField]
    public Text m_textAddValue = null;
    /// <summary>
    /// Size of the increase being shown. ShowFightUpValue replaces a non-positive value with 135.
    /// </summary>
    private int m_iValueUp;
    /// <summary>
    /// Id of the sound started by SetValueUp; 0 means none has started. A running sound is stopped
    /// before a new one plays and when the object is disabled.
    /// </summary>
    uint m_playSoundid;

    void OnDisable()
    {
        // Stops the count-up and its sound. The panel is not destroyed here, because the destroy
        // call sits at the end of that coroutine.
        StopAllCoroutines();
        if(m_playSoundid > 0)
        {
            AudioManager.Instance.StopEvent(m_playSoundid);
        }
    }

    void OnDestroy()
    {
        m_fightValue = null;
        m_fightObj = null;
        if (m_arrSprites != null)
        {
            for (int i = 0; i < m_arrSprites.Length; ++i)
            {
                m_arrSprites[i] = null;
            }
            m_arrSprites = null;
        }
        m_textAddValue = null;
    }

    public void SetValueUp(int iValue)
    {
        m_iValueUp = iValue;
        if(m_playSoundid > 0)
        {
            AudioManager.Instance.StopEvent(m_playSoundid);
        }
        m_playSoundid = AudioManager.Instance.PlayEvent((int)ENMAudioSounds.ENM_Sounds_SB_Zhengli_finish);
        // The hero's fight value should already include the increase, since the count-up starts
        // below the current value and climbs to it.
        StartCoroutine(ShowFightUpValue());
    }

    IEnumerator ShowFightUpValue()
    {
        SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        int iFightValue = hero.Attribute.GetIntAttribute((int)enAttrType.eATT_FIGHT_VALUE);
        // A positive increase starts the count at least 41 below the current value. A non-positive
        // one starts 135 below (never under 1) and shows no "+" text.
        int iShowValue = iFightValue - m_iValueUp;
        if(m_iValueUp > 0)
        {
            m_textAddValue.text = string.Format("  +{0}", m_iValueUp);

            if (m_iValueUp < 41)
            {
                iShowValue = iFightValue - 41;
            }
        }
        else
        {
            iShowValue = iFightValue - 135;
            if(iShowValue <= 1)
                iShowValue = 1;
            m_textAddValue.text = string.Empty;
            m_iValueUp = 135;
        }

        // The step is one 41st of the increase, at least 1. With value 1000 and increase 100, it
        // starts at 900 and takes 50 steps of 2. An increase of 20 starts at 959 and takes 41
        // steps of 1. No increase starts at 865 and takes 45 steps of 3.
        int deltaValue = m_iValueUp / 41;
        if (deltaValue < 1)
            deltaValue = 1;

        do
        {
            // Each step is clamped, so the last frame shows exactly the hero's value. The do-while
            // renders at least once even when the start is already at the target.
            iShowValue += deltaValue;
            if(iShowValue > iFightValue)
            {
                iShowValue = iFightValue;
            }
            UpdateFightValue(iShowValue);
            yield return new WaitForSeconds(0.01f);

        } while (iShowValue < iFightValue);

        yield return new WaitForSeconds(2.0f);

        // After the final value has been held for 2 seconds, the panel removes itself through the
        // UI system.
        GameKernel.Get<IUISys>(EServiceType.UISys).DestroyUI(UIID.UIID_FightValueUpUI, false);
    }

    /// <summary>
    /// 更新战斗力
    /// </summary>
    public void UpdateFightValue(int iShowValue)
    {
        //战斗力显示字符图片
        List<int> arrWarValues = new List<int>();
        int nSeperateNum;
        // Digits come out least significant first: 1234 gives [4,3,2,1], and 0 still yields one
        // digit.
        do
        {
            nSeperateNum = iShowValue % 10;
            arrWarValues.Add(nSeperateNum);
            iShowValue /= 10;
        } while (iShowValue > 0);

        // Used only to centre m_fightObj: 18 per digit plus 60. For example, 4 digits give 132, so
        // the x position becomes 70 - 66 = 4.
        int nDigitWidth = arrWarValues.Count * 18 + 60;
        int nFightValueWidth = 10;
        int nFightValueHeight = -10; //页面上起始位置

        // Existing child images are reused, with child i always holding digit i. A positive
        // difference is the number of children to create, and a negative one is the surplus to
        // hide.
        int newfightvaluelen = arrWarValues.Count - m_fightValue.transform.childCount;
        // Going from the highest index down puts the most significant reused digit leftmost,
        // shifted right past the slots kept for new leading digits. Each placed digit advances x
        // by 18.
        for (int n = m_fightValue.transform.childCount - 1; n >= 0; n--)
        {
            if (n < arrWarValues.Count)
            {
                int nDigitSprite = arrWarValues[n];
                if (nDigitSprite < m_arrSprites.Length && nDigitSprite >= 0)
                {
                    UpdateSpriteUI(m_fightValue.transform.GetChild(n), m_arrSprites[nDigitSprite],
                        nFightValueWidth + Mathf.Max(newfightvaluelen, 0) * 18, nFightValueHeight);
                    nFightValueWidth += 18;
                }
                else
                {
                    CyteTia.Debug.Error("nDigitSprite >= m_arrSprites.Length arry out of range!! nDigitSprite = {0}, m_arrSprites.Length = {1}", nDigitSprite, m_arrSprites.Length);
                }
            }
            else
            {
                DisableSpriteUI(m_fightValue.transform.GetChild(n));
            }
        }

        // Children keep index order, so new images are appended after the reused ones and hold the
        // leading digits, placed leftmost.
        for (int n = newfightvaluelen - 1; n >= 0; n--)
        {
            // Example: with 2 children and 1234, children 1 and 0 show 3 and 4 at x 46 and 64.
            // Then n=1 creates child 2 with digit 2 at x 28, and n=0 creates child 3 with digit 1
            // at x 10.
            int nDigitSprite = arrWarValues[arrWarValues.Count - 1 - n];
            if (nDigitSprite < m_arrSprites.Length && nDigitSprite >= 0)
            {
                CreateSpriteUI(m_fightValue, m_arrSprites[nDigitSprite],
                    10 + n * 18, nFightValueHeight, 23, 30);
                nFightValueWidth += 18;
            }
            else
            {
                CyteTia.Debug.Error("nDigitSprite >= m_arrSprites.Length arry out of range!! nDigitSprite = {0}, m_arrSprites.Length = {1}", nDigitSprite, m_arrSprites.Length);
            }
        }

        // With every digit placed, nFightValueWidth is 10 plus 18 per digit, so the "+" text sits
        // 23 past the last digit and 25 below the row.
        m_textAddValue.transform.localPosition = new Vector3(nFightValueWidth + 23, nFightValueHeight - 25, 0);
        m_fightObj.transform.localPosition = new Vector3(70 - nDigitWidth / 2, m_fightObj.transform.localPosition.y);
    }

    void UpdateSpriteUI(Transform go, Sprite sprite, int x, int y)
    {
        if (null == go)
        {
            return;
        }

        // A child without an Image is left in its current state and position.
        Image goSpriteUI = go.GetComponent<Image>();
        if (null == goSpriteUI)
        {
            return;
        }

        goSpriteUI.sprite = sprite;
        goSpriteUI.transform.localPosition = new Vector3(x, y, 0);

        go.gameObject.SetActive(true);
    }

    void DisableSpriteUI(Transform go)
    {
        if (null == go)
        {
            return;
        }

        go.gameObject.SetActive(false);
    }

    /// <summary>
    /// 创建UI
    /// </summary>
    Image CreateSpriteUI(GameObject parent, Sprite sprite, int x, int y, int width, int height)
    {

        GameObject goSpriteUI = new GameObject();
        // Parenting without keeping world position and then resetting the local transform puts the
        // image in the parent's space. Adding RectTransform lets sizeDelta apply the 23x30 size
        // from the caller.
        goSpriteUI.transform.SetParent(parent.transform, false);
        goSpriteUI.transform.localPosition = Vector3.zero;
        goSpriteUI.transform.localRotation = Quaternion.identity;
        goSpriteUI.transform.localScale = Vector3.one;
        RectTransform rect = goSpriteUI.AddComponent<RectTransform>();
        Image spriteUI = goSpriteUI.AddComponent<Image>();
        spriteUI.transform.localPosition = new Vector3(x, y, 0);
        spriteUI.sprite = sprite;
        rect.sizeDelta = new Vector2(width, height);

        return spriteUI;
    }
}
