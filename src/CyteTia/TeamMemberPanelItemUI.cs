/*
 * Drives one portrait slot of the team panel. Init keeps a TeamMemberInfo, and UpdateUI fills
 * every widget from it, including a tint showing whether the member is in the viewer's current
 * country and scene. The single-purpose setters (SetHeadImage, SetName, SetLevel, SetTeamLeader,
 * SetOffLine, SetHp and SetHpForLua) fill the slot without a TeamMemberInfo, as TeamMemberPanelUI
 * does for the QunYing battle list. Awake caches the level block that SetLevel hides, so SetLevel
 * can hide it only after Awake has run.
 */
using UnityEngine;
using UnityEngine.UI;
using net;

namespace CyteTia
{
    /// <summary>
    /// 队伍面板中单个成员的头像。
    /// </summary>
    public class TeamMemberPanelItemUI : MonoBehaviour
    {
        [SerializeField]
        private Image HeadImage = null;

        [SerializeField]
        private Image TeamLeaderFlagImage = null;

        [SerializeField]
        private Text NameText = null;

        [SerializeField]
        private Image HpSliderImg = null;

        [SerializeField]
        private Text LevelText = null;

        [SerializeField]
        private Image OfflineImage = null;

        /// <summary>
        /// Only Init sets this; slots filled through the single-purpose setters keep whatever
        /// member they last had, or null.
        /// </summary>
        private TeamMemberInfo m_Member = null;

        // 为了lua可以关闭等级图标部分
        private Transform mLevelObj = null;
        /// <summary>
        /// Caches LevelText's parent so SetLevel can hide the whole level block rather than only
        /// its text; stays null when LevelText is unassigned.
        /// </summary>
        void Awake()
        {
            if (LevelText != null)
            {
                mLevelObj = LevelText.transform.parent;
            }
            
        }

        /// <summary>
        /// Returns 0 when no member has been set, so a search for role ID 0 matches every slot that
        /// was never initialised.
        /// </summary>
        public ulong roldID
        {
            get
            {
                if (m_Member != null)
                    return m_Member.ullRoleID;
                else
                    return 0;
            }
        }

        void OnDestroy()
        {
            HeadImage = null;
            TeamLeaderFlagImage = null;
            NameText = null;
            HpSliderImg = null;
            LevelText = null;
            OfflineImage = null;
            m_Member = null;

            mLevelObj = null;
        }

        public void Init(TeamMemberInfo member)
        {
            m_Member = member;
            UpdateUI(member);
        }

        public void UpdateUI(TeamMemberInfo member)
        {
            // head img
            if (HeadImage != null)
            {
                Sprite portraitSprite = ActorUtility.GetPortrait(member.iCharacterType);
                HeadImage.sprite = portraitSprite;
                
                ISceneMgr sceneMgr =  CyteTia.Framework.GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                if (sceneMgr != null)
                {
                    // The portrait is white only when both the scene's country ID and scene ID
                    // equal the member's; otherwise it gets a fixed tint. With no scene manager
                    // the colour is left as it was.
                    if (sceneMgr.GetSceneCountryID() == member.bCurCountryID 
                        && sceneMgr.GetCurrentSceneID() == member.iCurMapStaticID)
                    {
                        HeadImage.color = Color.white;
                    }
                    else
                    {
                        HeadImage.color = new Color(182f / 255f, 32f / 255f, 33f / 255f);
                    }
                }
            }

            if (NameText != null)
                NameText.text = StringUtility.UTF8BytesToString(ref member.szName);

            // Called even when HpSliderImg is unassigned, because SetHp checks for that itself.
            SetHp(member.llCurHp, member.llMaxHp);
            if (LevelText != null)
                LevelText.text = member.iLevel.ToString();

            if (TeamLeaderFlagImage != null)
            {
                if (member.bMemberFlag == 1)
                    TeamLeaderFlagImage.gameObject.SetActive(true);
                else
                    TeamLeaderFlagImage.gameObject.SetActive(false);
            }

            if (OfflineImage != null)
            {
                if (member.bOnlineFlag == 1)
                    OfflineImage.gameObject.SetActive(true);
                else
                    OfflineImage.gameObject.SetActive(false);
            }
        }

        public void SetHp(long curHp, long maxHp)
        {
            if (HpSliderImg != null)
            {                
                // A max of 0 shows a full bar and avoids dividing by zero; otherwise the fill is
                // the ratio, e.g. 750 of 1000 gives 0.75. Unity's Image clamps fillAmount to the
                // 0..1 range.
                if (maxHp == 0)
                {
                    HpSliderImg.fillAmount = 1f;
                }
                else
                {
                    HpSliderImg.fillAmount =(float) curHp / (float)maxHp;
                }
            }
        }

        // 由lua传过来
        public void SetHpForLua(Ylm_LuaInt64 curHp, Ylm_LuaInt64 maxHp)
        {
            if (HpSliderImg != null)
            {
                // Same rule as SetHp, with both values read through getValue.
                if (maxHp.getValue() == 0)
                {
                    HpSliderImg.fillAmount = 1f;
                }
                else
                {
                    HpSliderImg.fillAmount = (float)curHp.getValue() / (float)maxHp.getValue();
                }
            }
        }
        

        // 用在群英战中---------------
        public void SetHeadImage(int iCharacterType, bool bInSameScene)
        {
            if (HeadImage != null)
            {
                Sprite portraitSprite = ActorUtility.GetPortrait(iCharacterType);
                HeadImage.sprite = portraitSprite;

                // Same tint rule as UpdateUI, but the caller decides whether the member shares the
                // scene.
                if (bInSameScene)
                {
                    HeadImage.color = Color.white;
                }
                else
                {
                    HeadImage.color = new Color(182f / 255f, 32f / 255f, 33f / 255f);
                }
            }
        }

        public void SetName(string strName)
        {
            if (NameText != null)
                NameText.text = strName;
        }

        public void SetLevel(int iLevel, bool bShow = true)
        {
            // bShow shows or hides the whole level block; when it is false the text keeps its old
            // value.
            if (mLevelObj != null)
            {
                mLevelObj.gameObject.SetActive(bShow);
            }

            if (LevelText != null)
            {
                if ( bShow )
                    LevelText.text = iLevel.ToString();
            }
        }

        public void SetTeamLeader(bool bLeader)
        {
            if (TeamLeaderFlagImage != null)
            {
                if (bLeader)
                    TeamLeaderFlagImage.gameObject.SetActive(true);
                else
                    TeamLeaderFlagImage.gameObject.SetActive(false);
            }
        }

        public void SetOffLine(bool bOff)
        {
            if (OfflineImage != null)
            {
                if (bOff)
                    OfflineImage.gameObject.SetActive(true);
                else
                    OfflineImage.gameObject.SetActive(false);
            }
        }
    }
}
