/*
 * Shows a marker above a fixed world point of an NPC, with icons for which side holds it and a
 * fill bar for the score. Init records the point once and reparents the panel. Show and Update
 * re-project that point to the screen, and Refresh sets the icons and the fill from the scores.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuffOccupyStatusUIPanel : MonoBehaviour
{
    public Image mMySideImg;
    public Image mOtherSideImg;
    public Image mMySideSliderGreen;

    Vector3 mBindActorPos = Vector3.zero;
    bool mbInit = false;

    void OnDestroy()
    {
        mMySideImg = null;
        mOtherSideImg = null;
        mMySideSliderGreen = null;
    }

    public void Init(CyteTia.NPCActor actor, Transform parent)
    {
        mbInit = true;
        // Vector3 is a struct, so this is a snapshot taken at Init: the panel stays at this point
        // even if the actor later moves.
        mBindActorPos = actor.position + Vector3.up * actor.m_ResInfo.Height;
        gameObject.transform.SetParent(parent);
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.localRotation = Quaternion.identity;
    }

    public void Show(bool bShow)
    {
        if (bShow)
            UpdatePos();
        gameObject.SetActive(bShow);
    }

    public void Refresh(int iNpcOccupyGroup, int iHeroBattleMode, int iOccupyScore, int iAttackScore)
    {
        bool bNeutral = iNpcOccupyGroup == 0;
        bool bSameSide = iNpcOccupyGroup == iHeroBattleMode;
        bool bAttackSide = iHeroBattleMode == 1;

        if (mMySideImg != null)
        {
            mMySideImg.gameObject.SetActive(!bNeutral && bSameSide);
        }
        if (mOtherSideImg != null)
        {
            mOtherSideImg.gameObject.SetActive(!bNeutral && !bSameSide);
        }


        float fMaxValidValue = (float)iOccupyScore;
        // For the attacking side (mode 1) the bar shows attack/occupy; otherwise it shows the
        // remainder. Example: occupy 100, attack 30 gives 0.3 for the attacker and 0.7 for the
        // other side.
        float fRemainValue = bAttackSide ? iAttackScore : iOccupyScore - iAttackScore;
        if (mMySideSliderGreen != null)
        {
            mMySideSliderGreen.fillAmount = fRemainValue / fMaxValidValue;
        }
    }

    void Update()
    {
        UpdatePos();
    }

    void UpdatePos()
    {
        // Before Init runs, the panel is not moved.
        if (Camera.main != null && mbInit)
        {
            Vector3 vMyPos = Camera.main.WorldToScreenPoint(mBindActorPos);
            // Screen points count from the bottom-left corner, so half the screen size is
            // subtracted to get an offset from the screen centre, which is then used as the local
            // position.
            vMyPos.x = vMyPos.x - Screen.width / 2;
            vMyPos.y = vMyPos.y - Screen.height / 2;
            vMyPos.z = 0;
            this.gameObject.transform.localPosition = vMyPos;
        }
    }
}
