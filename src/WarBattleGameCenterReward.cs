/*
 * Fills a win-streak reward panel from one WarAchieve record. Awake hides all four display parts.
 * BuildWarAward then shows only those it can fill: the honour description, the first award's icon
 * and name, and the m_SptWeixin image. Parts it cannot fill stay hidden, so the method should run
 * after Awake. A second call does not hide parts that were shown earlier.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;

/// <summary>
/// 国战连胜奖励
/// </summary>
public class WarBattleGameCenterReward : MonoBehaviour
{
    public Image m_ImgReward;
    public Sprite m_SptWeixin;
    /// <summary>
    /// 连胜文本奖励
    /// </summary>
    public Text m_TextReward;

    /// <summary>
    /// 连胜奖励图标
    /// </summary>
    public IconBox m_RewardIcon;

    /// <summary>
    /// 连胜奖励物品名称
    /// </summary>
    public Text m_RewardName;

    private void Awake()
    {
        m_ImgReward.gameObject.SetActive(false);
        m_TextReward.gameObject.SetActive(false);
        m_RewardIcon.gameObject.SetActive(false);
        m_RewardName.gameObject.SetActive(false);
    }


    /// <summary>
    /// 构造奖品信息
    /// </summary>
    public void BuildWarAward(net.WarAchieve stWarAchieve)
    {
        //连胜描述
        ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
        if (countrySys != null)
        {
            CountryWar countryWar = countrySys.GetCountryWar();
            if (countryWar != null)
            {
                // The honour is looked up by both ID and level; a failed lookup leaves the text
                // hidden. The stored description is passed through GetCompressedBinString before
                // display.
                bralevan.ResWarHonor warHonor = countryWar.GetResWarHonor(stWarAchieve.bHonorID, stWarAchieve.bHonorLevel);
                if (warHonor != null)
                {
                    m_TextReward.gameObject.SetActive(true);
                    m_TextReward.text = countryWar.GetCompressedBinString(warHonor.HonorDesc);
                }
            }
        }

        //物品奖励
        IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;

        net.WarAwardInfo[] listWarAWardInfo = stWarAchieve.stWarAwardInfo;
        // The array must hold at least one entry, and only the first one is shown.
        if (listWarAWardInfo != null
            && listWarAWardInfo.Length > 0
            && gamePropsSys != null
            )
        {
            // The award ID is cast to uint. If no props come back, the icon and name both stay
            // hidden.
            GameProps props = gamePropsSys.BuildGameProps((uint)listWarAWardInfo[0].iAwardID);
			if (props != null)
			{
				m_RewardIcon.gameObject.SetActive(true);
			    m_RewardIcon.SetProps(props);
			
			    m_RewardName.gameObject.SetActive(true);
			    m_RewardName.text = props.PropsName;
			}
        }

        // This check is independent of the two above, so the image can appear together with the
        // text and the item, or alone.
        if (stWarAchieve.bHonorID == CountryWarRewardAccount.bWeixinGameCenterRewardNumber)
        {
            //微信特权
            m_ImgReward.gameObject.SetActive(true);
            m_ImgReward.sprite = m_SptWeixin;
        }
    }
}
