/*
 * Draws an equipment star level as a row of icons plus a caption. Show splits the level into suns
 * worth six, moons worth three and single stars. It fills the stars images in that order and hides
 * the unused ones. The caption shows the protection level when one is given, otherwise the level's
 * name from ms_StarChinse.
 */
using UnityEngine;
using UnityEngine.UI;

using net;

using CyteTia;
using CyteTia.Framework;

[System.Serializable]
public class EquipStarInfo
{
    public GameObject startInfoRoot;

    public Image[] stars;

    public Text starDesc;

    public Sprite sptSun;

    public Sprite sptMoon;

    public Sprite sptStar;

    /// <summary>
    /// Indexed by star level minus one, so it covers levels 1 to 18.
    /// </summary>
    public static string[] ms_StarChinse = {
                                                "一星焠鍊", "二星焠鍊", "三星焠鍊", "四星焠鍊", "五星焠鍊",
                                                "六星焠鍊", "七星焠鍊", "八星焠鍊", "九星焠鍊", "十星焠鍊",
                                                "十一星焠鍊", "十二星焠鍊", "十三星焠鍊", "十四星焠鍊", "十五星焠煉", "十六星焠煉", "十七星焠鍊", "十八星焠鍊"
                                            };
    /// <summary>
    /// starProtect takes precedence over iStarValue for the caption. Without protection, a positive
    /// iStarValue must be at most 18 to index ms_StarChinse.
    /// </summary>
    public void Show( int iStarValue, byte starProtect = 0)
    {
        if( starDesc != null )
        {
            if (starProtect > 0)
            {
                starDesc.gameObject.SetActive( true );
                starDesc.text = StarSuiteButton.GetChineseNum(starProtect) + "星保護";
            }
            else if ( iStarValue > 0 )
            {
                starDesc.gameObject.SetActive( true );
                starDesc.text = EquipStarInfo.ms_StarChinse[iStarValue-1];
            }
            else
            {
                starDesc.gameObject.SetActive( false );
            }
        }

        int iIndex = 0;
        // Example for 17: 2 suns use 12, leaving 5; 1 moon uses 3, leaving 2 stars, so 5 icons are
        // shown.
        int iSunCnt = iStarValue / 6;
        
        iStarValue = iStarValue - iSunCnt * 6;
        int iMoonCnt = iStarValue / 3;
        
        iStarValue = iStarValue - iMoonCnt * 3;
        int iStarCnt = iStarValue;
        
        for( int i = 0; i < iSunCnt; i++ )
        {
            // The counter still advances past the array end but nothing is drawn there, so icons
            // beyond the available images are dropped.
            if (iIndex < stars.Length)
            {
                stars[iIndex].gameObject.SetActive( true );
                stars[iIndex].sprite = sptSun;
            }
            iIndex++;
        }

        for( int j = 0; j < iMoonCnt; j++ )
        {
            if (iIndex < stars.Length)
            {
                stars[iIndex].gameObject.SetActive( true );
                stars[iIndex].sprite = sptMoon;
            }
            iIndex++;
        }

        for( int k = 0; k < iStarCnt; k++ )
        {
            if (iIndex < stars.Length)
            {
                stars[iIndex].gameObject.SetActive( true );
                stars[iIndex].sprite = sptStar;
            }
            iIndex++;
        }
        
        // Hides every image after the last one drawn, which clears icons left over from a previous
        // higher level.
        for( int n = iIndex; n < stars.Length; n++ )
        {
            stars[n].gameObject.SetActive( false );
        }
    }

    public void OnDestroy()
    {
        startInfoRoot = null;
        if( stars != null )
        {
            for( int i = 0; i < stars.Length; i++ )
            {
                stars[i] = null;
            }
            stars = null;
        }
        starDesc = null;
        
        sptSun = null;
        sptMoon = null;
        sptStar = null;
    }
};
