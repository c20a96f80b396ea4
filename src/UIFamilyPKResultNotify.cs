/*
 * Result screen for a finished family match. Callers set the win or lose banner, the sword
 * puller's name, and up to one reward icon per icon box. For each side they also set the family
 * name, remaining score, fighter list and an optional server name. The view-cup button asks the
 * family PK service for its main screen without closing this one, while the reward and close
 * buttons only close this screen.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;
using pelnelix;

public class UIFamilyPKResultNotify : MonoBehaviour 
{
    public const string SCORE_PREFIX = "剩餘積分:";
    public const string GET_SWORD_PREFIX = "拔劍者:";

    public Sprite m_WinSprite;
    public Sprite m_LoseSprite;
    public Image m_ResultImg;
    public Text m_GetSwordPlayerNameText; 
    public Text m_WinFamilyNameText;
    public Text m_WinFamilyScoreText;
    public Text m_LoseFamilyNameText;
    public Text m_LoseFamilyScoreText;
    public Text m_WinFamilySvrNameText;
    public Text m_LostFamilySvrNameText;
    public DynamicScrollContent m_WinFighterContent;
    public DynamicScrollContent m_LoseFighterContent;
    /// <summary>
    /// Reward slots that SetRewardIcon fills in order; rewards beyond the array's length are
    /// dropped.
    /// </summary>
    public IconBox[] m_RewardIconBoxArr;
    //---------------------------------------------------------
    void OnDestroy()
    {
        m_GetSwordPlayerNameText = null;
        m_WinFamilyNameText = null;
        m_WinFamilyScoreText = null;
        m_LoseFamilyNameText = null;
        m_LoseFamilyScoreText = null;
        m_WinFighterContent = null;
        m_LoseFighterContent = null;

        for (int i = 0; i < m_RewardIconBoxArr.Length; i++)
        {
            m_RewardIconBoxArr[i] = null;
        }
        m_RewardIconBoxArr = null;

        m_ResultImg = null;
        m_WinSprite = null;
        m_LoseSprite = null;
    }
    //---------------------------------------------------------
    public void SetResultImg(bool bWin)
    {
        if (bWin)
        {
            m_ResultImg.sprite = m_WinSprite;
        }
        else
        {
            m_ResultImg.sprite = m_LoseSprite;
        }
    }
    //---------------------------------------------------------
    public void SetGetSwordPlayerName(string heroName)
    {
        // Null or empty names are written through unchanged, so the line stays blank instead of
        // showing the prefix alone.
        if (heroName == null || heroName.Equals(string.Empty))
        {
            m_GetSwordPlayerNameText.text = heroName;
        }
        else
        {
            m_GetSwordPlayerNameText.text = UIFamilyPKResultNotify.GET_SWORD_PREFIX + heroName;
        }
    }
    //---------------------------------------------------------
    public void SetRewardIcon(FamilyCupGoodsAwardConf[] rewardArr)
    {
        // With nothing to pair on either side, the existing icons are left as they were.
        if (rewardArr == null || rewardArr.Length == 0 || m_RewardIconBoxArr == null || m_RewardIconBoxArr.Length == 0)
        {
            return;
        }

        IGamePropsSys propSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        if (propSys != null)
        {
            int rewardLength = rewardArr.Length;
            // Pairs rewards with boxes by index and stops at the shorter list. For example, 5
            // rewards and 3 boxes fill only boxes 0 to 2.
            for (int i = 0; i < rewardLength; i++)
            {
                if (i >= m_RewardIconBoxArr.Length)
                {
                    break;
                }

                FamilyCupGoodsAwardConf awardData = rewardArr[i];

                GameProps props = propSys.BuildGameProps((uint)awardData.ItemID);
                // A reward whose item ID yields no props leaves its box untouched and not
                // activated by this call. Later rewards keep their own index rather than shifting
                // up.
                if (props != null)
                {
                    // The count comes from the reward entry, overriding whatever count the built
                    // props carried.
                    props.Count = awardData.ItemCnt;
                    m_RewardIconBoxArr[i].SetProps(props, IconBox.BoxShowType.BoxStyleFamilyCupResult);
                    m_RewardIconBoxArr[i].gameObject.SetActive(true);
                }
            }
        }
    }
    //---------------------------------------------------------
    public void SetWinInfo(string winFamilyName,int winScore,List<FamilyPKFighterInfo> winFighterInfoList, int svrId = 0)
    {
        m_WinFamilyNameText.text = winFamilyName;
        m_WinFamilyScoreText.text = winScore.ToString();
        m_WinFighterContent.Init<FamilyPKFighterInfo>(winFighterInfoList);
        // Server ID 0 means no server label, so the label is hidden and emptied. Any other ID is
        // shown as the server name looked up from that world ID.
        if (svrId == 0)
        {
            m_WinFamilySvrNameText.gameObject.SetActive(false);
            m_WinFamilySvrNameText.text = string.Empty;
        }
        else
        {
            m_WinFamilySvrNameText.gameObject.SetActive(true);
            m_WinFamilySvrNameText.text = EnterGameData.GetSerVerNameByWorldID(svrId);
        }
    }
    //---------------------------------------------------------
    public void SetLoseInfo(string loseFamilyName,int loseScore,List<FamilyPKFighterInfo> loseFighterInfoList, int svrId = 0)
    {
        m_LoseFamilyNameText.text = loseFamilyName;
        m_LoseFamilyScoreText.text = loseScore.ToString();
        m_LoseFighterContent.Init<FamilyPKFighterInfo>(loseFighterInfoList);
        // Applies the same server-label rule as the winning side, here to the losing side's label.
        if (svrId == 0)
        {
            m_LostFamilySvrNameText.gameObject.SetActive(false);
            m_LostFamilySvrNameText.text = string.Empty;
        }
        else
        {
            m_LostFamilySvrNameText.gameObject.SetActive(true);
            m_LostFamilySvrNameText.text = EnterGameData.GetSerVerNameByWorldID(svrId);
        }
    }
    //---------------------------------------------------------
    public void OnViewCupBtnClick()
    {
        IFamilyPKSys pkSys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
        if (pkSys != null)
        {
            pkSys.OpenFamilyPKUI();
        }
    }
    //---------------------------------------------------------
    public void OnGetRewardBtnClick()
    {
        // Closes the screen in the same way as the close button; no reward request is sent from
        // here.
        Singleton<UISys>.Instance.DestroyUI(UIID.UIID_FamilyPKResultNotify, false);
    }
    //---------------------------------------------------------
    public void OnCloseBtnClick()
    {
        Singleton<UISys>.Instance.DestroyUI(UIID.UIID_FamilyPKResultNotify, false);
    }
    //---------------------------------------------------------
}
