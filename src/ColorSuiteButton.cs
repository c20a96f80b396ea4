/*
 * Shows an equipment suite's color as a diamond sprite with a tip text, and replays a sweep effect
 * over the diamond at a fixed interval while a colored suite is shown. SetColorSuiteImage looks
 * the suite up through the equip-suite service, picks the sprite and tip, sets m_NeedRebindFlag
 * and requests the effect prefab once. OnEffectResourceLoaded instantiates the prefab under the
 * image and stores its UITextureAnimator. Update then plays that animator each time
 * m_RebindInterval seconds have passed.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class ColorSuiteButton : MonoBehaviour
{
    /// <summary>
    /// One diamond sprite per suite color; m_GrayDiamond is used for unknown colors and for missing
    /// or other-typed suites.
    /// </summary>
    public Sprite m_GrayDiamond;
    public Sprite m_YellowDiamond;
    public Sprite m_GreenDiamond;
    public Sprite m_PurpleDiamond;
    public Sprite m_OrangeDiamond;

    public Image m_ColorSuiteImage;

    public Text m_txColorTip;

    public float m_RebindInterval = 10.0F;

    /// <summary>
    /// Time.time of the last replay; SetColorSuiteImage sets it negative so the first check in
    /// Update passes at once.
    /// </summary>
    private float m_LastRebindTime;
    private bool m_NeedRebindFlag;
    /// <summary>
    /// Assigned only by OnEffectResourceLoaded; while it is null, Update skips playing.
    /// </summary>
    private UITextureAnimator m_EffectAnimator;

    /// <summary>
    /// Clears the replay flag first, so any path that does not reach a colored case leaves Update
    /// idle. If the equip-suite service is missing, neither the image nor the tip is touched.
    /// </summary>
    public void SetColorSuiteImage(int suiteId)
    {
        m_NeedRebindFlag = false;
        IEquipSuiteSys system = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
        if (system != null)
        {
            pelnelix.ClientEquipSuiteData equipSuiteData = system.GetEquipSuiteData(suiteId);
            if (equipSuiteData != null)
            {
                // 类型是：普通品质和暗金品质！
                if (equipSuiteData.SuiteType == 1 || equipSuiteData.SuiteType == 3)
                {
                    // 从SuiteType == 2中拆出一个Type，INPUT_SUIT_DARK_COLOR_STAR = 3作为暗金品质!
                    IEquipSuiteSys iEquipSuiteSys = GameKernel.Get<IEquipSuiteSys>(EServiceType.EquipSuiteSys);
                    // Reduces the suite name to the quality keyword it contains, checked in this
                    // order so the first match wins; a name with none of them gives an empty
                    // prefix, and the branch ending in 階 rebuilds the prefix from
                    // equipSuiteData.Prefix instead of the name.
                    string colorStr = string.Empty;
                    if (iEquipSuiteSys != null)
                    {
                        BinStringTable iBinStringTable = iEquipSuiteSys.GetEquipSuiteBinStringTable();
                        if (iBinStringTable != null)
                        {
                            colorStr = iBinStringTable.GetStringByID(equipSuiteData.SuiteName);
                        }

                        if (colorStr.Contains("普通"))
                        {
                            colorStr = "普通";
                        }
                        else if (colorStr.Contains("加強"))
                        {
                            colorStr = "加強";
                        }
                        else if (colorStr.Contains("精良"))
                        {
                            colorStr = "精良";
                        }
                        else if (colorStr.Contains("極品"))
                        {
                            colorStr = "極品";
                        }
                        else if (colorStr.Contains("橙色") || colorStr.Contains("階"))
                        {
                            colorStr = TextUtility.GetChineseNumberSample(equipSuiteData.Prefix) + "階";
                        }
                        else
                        {
                            colorStr = string.Empty;
                        }
                    }

                    // SuiteSubtype selects the color; the tip is the quality prefix followed by
                    // the color's suit text, so an empty prefix with COLOR_GREEN shows only the
                    // green text.
                    EnmPropsColorType NewColorType = (EnmPropsColorType)equipSuiteData.SuiteSubtype;

                    Sprite sprite = m_GrayDiamond;
                    switch (NewColorType)
                    {
                        case EnmPropsColorType.COLOR_YELLOW:
                            sprite = m_YellowDiamond;
                            SetTipText(colorStr + "黃色套裝");
                            m_NeedRebindFlag=true;
                            break;

                        case EnmPropsColorType.COLOR_GREEN:
                            sprite = m_GreenDiamond;
                            SetTipText(colorStr +"綠色套裝");
                            m_NeedRebindFlag=true;
                            break;

                        case EnmPropsColorType.COLOR_PURPLE:
                            sprite = m_PurpleDiamond;
                            SetTipText(colorStr + "紫色套裝");
                            m_NeedRebindFlag=true;
                            break;

                        case EnmPropsColorType.COLOR_ORANGE:
                            sprite = m_OrangeDiamond;
                            SetTipText(colorStr + "橙色套裝");
                            m_NeedRebindFlag=true;
                            break;

                        // Unknown colors keep the gray sprite and skip SetTipText, so the tip
                        // keeps its previous text and no effect replays.
                        default:
                            m_NeedRebindFlag=false;
                            break;
                    }

                    if (m_ColorSuiteImage != null)
                    {
                        m_ColorSuiteImage.sprite = sprite;
                    }

                    // 将上次播放特效的时间设为负的播放间隔，使特效加载后立即播放
                    m_LastRebindTime = -m_RebindInterval;

                    // The prefab is requested only while no animator exists, so later calls reuse
                    // the loaded effect.
                    if (m_EffectAnimator == null)
                    {
                        IResourceManager iResourceMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                        if (iResourceMgr != null)
                        {
                            iResourceMgr.LoadResource("Resources/Effect/ui/Y_UI_yuansaoguang.prefab",typeof(GameObject), OnEffectResourceLoaded, null, true, false);
                        }
                    }

                    // Returning here skips the gray fallback below, which runs for missing data or
                    // suite types other than 1 and 3.
                    return;
                }                
            }

            if (m_ColorSuiteImage != null)
            {
                m_ColorSuiteImage.sprite = m_GrayDiamond;
            }
            SetTipText();
        }        
    }

    /// <summary>
    /// A null argument shows the fixed not-activated text; with no Text component this does
    /// nothing.
    /// </summary>
    private void SetTipText(string str = null)
    {
        if (m_txColorTip == null)
        {
            return;
        }

        if (str == null)
        {
            m_txColorTip.text = "未啟動套裝";
        }
        else
        {
            m_txColorTip.text = str;
        }
    }

    /// <summary>
    /// On failure, logs the path and error and leaves m_EffectAnimator null, so Update never plays.
    /// On success, takes the first UITextureAnimator, inactive children included, and parents the
    /// instance under the suite image with worldPositionStays false so it keeps its local layout.
    /// </summary>
    void OnEffectResourceLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        if (resource == null)
        {
            CyteTia.Debug.Error("加载"+resourcePath + "资源失败!! error="+error);
            return;
        }

        GameObject prefab = ((object)resource) as GameObject;
        GameObject effectObj = Instantiate(prefab) as GameObject;
        m_EffectAnimator = effectObj.GetComponentsInChildren<UITextureAnimator>(true)[0];
        effectObj.transform.SetParent(m_ColorSuiteImage.transform, false);
    }


    /// <summary>
    /// With an interval of 10, the last time starts at -10, so at Time.time 3 the difference is 13
    /// and the effect plays at once; the next play comes at Time.time 13. An inactive effect object
    /// is activated before playing.
    /// </summary>
    void Update()
    {
        if(!m_NeedRebindFlag)
        {
            return;
        }

        if (m_EffectAnimator == null)
        {
            return;
        }

        if ((Time.time - m_LastRebindTime)>=m_RebindInterval)
        {
            if(m_EffectAnimator.gameObject.activeSelf==false)
            {
                m_EffectAnimator.gameObject.SetActive(true);
            }
            m_EffectAnimator.Play(1);
            m_LastRebindTime = Time.time;
        }
    }
}
