/*
 * Shows a batch of reward items in a pop-up. SetTipsItemToShow copies the items and a type, clears
 * the previous show, fades in a background and builds one hidden icon clone per item; each clone
 * is filled from the props and sprite services. When the background tween completes, a chain of
 * DOTween callbacks flies an effect clone to each item's grid slot in turn, using the shared index
 * iCurEffectIcon, and reveals that item's icon when it lands. After the last item lands, end
 * objects, a price row and a continue button appear. The continue and close handlers request
 * another draw through the statue system or Lua, then destroy the UI; the type picks the
 * background, price source and continue action.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia.Framework;

namespace CyteTia
{
    #region 道具信息
    /// <summary>
    /// One reward as a value record: the item number looked up through the props service, the count
    /// shown on the icon, and a bind byte passed unchanged to SetBindStatus.
    /// </summary>
    public struct ImportantItem
    {
        public int iItemNo;
        public int iItemNum;
        public byte bBindAttr;
        public ImportantItem(int itemNo, int itemNum, byte bindAttr)
        {
            iItemNo = itemNo;
            iItemNum = itemNum;
            bBindAttr = bindAttr;
        }
    }
    #endregion

    public class GetImportantItemShowUI : MonoBehaviour
    {
        #region public 字段(最好的做法应该是改成脚本构件。现在暂时为节约打包空间使用这样的方式写。)
        public Sprite m_SptWhite;//白色框
        public Sprite m_SptBlue;//蓝色框
        public Sprite m_SptYellow;//黄色框
        public Sprite m_SptGreen;//绿色框
        public Sprite m_SptPurple;//紫色框

        public Image m_BkgNormal;
        public Image m_BkgImportant;
        public Text m_Text;
        public GameObject m_iCon;//奖励Icon

        /// <summary>
        /// These arrays hold the icon clones and flying-effect clones of the current show.
        /// BuildGiftItem replaces both with arrays sized to the item count, and BeginShow destroys
        /// what they hold before the next show.
        /// </summary>
        public GameObject[] m_IconGroup;
        public GameObject[] m_IconEffectGroup;
        public GameObject m_iConEffect;

        public GameObject m_BkgEffect;

        /// <summary>
        /// Duration in seconds of the background alpha tween; the tween's completion starts the
        /// per-item icon sequence.
        /// </summary>
        public float m_fBkgEffTime = 0f;

        /// <summary>
        /// Optional object, tolerated as null: it is hidden when the background fade starts and
        /// shown again after each icon lands.
        /// </summary>
        public GameObject m_OneIconBkEff = null;
        #endregion


        #region 设计师提供的数编字端
        public Vector3 TextScaleVec;
        public float TextScaleTime;
        public Color TextColorVec;
        public float TextColorTime;

        public Vector3 IconGroupRotateVec;

        public float IconGroupFadeTime;
        /// <summary>
        /// Seconds each effect clone takes to fly from IniIconVec to its item's slot.
        /// </summary>
        public float IconGroupMoveTime;

        public Vector3 IconRotateVec;
        public float IconRotateTime;


        public Vector3 IniTextVec;
        /// <summary>
        /// Local start position of every flying effect clone, under the same parent as the icons.
        /// </summary>
        public Vector3 IniIconVec;
        #endregion

        //当展示消耗性货币的时候才会用到。
        public Image m_MoneyType;
        public Text m_Price;

        public GameObject m_ChooseBtn;
        public GameObject m_OKBtn;

        /// <summary>
        /// Hidden at the start of every show and switched on once the last item's effect lands.
        /// </summary>
        public GameObject[] EffectEndObj;

        #region private 数据
        /// <summary>
        /// Index of the item whose effect is animating; reset to 0 when the background fade ends
        /// and advanced after each landing.
        /// </summary>
        private int iCurEffectIcon = 0;
        /// <summary>
        /// Number of items to animate, copied from the list size in BuildGiftItem; an empty list
        /// leaves the earlier value in place.
        /// </summary>
        private int iMaxEffectIcon;
        /// <summary>
        /// Type 3 gets the important background and the others the normal one. Type 1 takes its
        /// price and continue action from the statue system, types 2 and 3 from Lua, and other
        /// values get neither.
        /// </summary>
        private int m_Type;

        /// <summary>
        /// Set by BkgEffect; SetIconBkgPos reads its position, so it must be assigned before the
        /// icons are built.
        /// </summary>
        private Image m_BkgLeft = null;

        private List<ImportantItem> m_lstItemList = new List<ImportantItem>();
        #endregion

        /// <summary>
        /// The items are copied element by element (the struct is copied by value), so later edits
        /// to the caller's list do not change the show. Calling this again restarts the whole
        /// sequence.
        /// </summary>
        public void SetTipsItemToShow(List<ImportantItem> tipItems, int type)
        {
            m_lstItemList.Clear();
            for(int i = 0;i < tipItems.Count;i++)
            {
                m_lstItemList.Add(tipItems[i]);
			}
            m_Type = type;
            BeginShow();
        }

        /// <summary>
        /// 开始显示道具
        /// </summary>
        private void BeginShow()
        {
            // Destroys clones left from a previous show; Unity carries out the destruction at the
            // end of the frame, and BuildGiftItem then replaces the arrays.
            for (int l = 0; l < m_IconGroup.Length; ++l)
            {
                GameObject.Destroy(m_IconGroup[l].gameObject);
            }
            for (int l = 0; l < m_IconEffectGroup.Length; ++l)
            {
                GameObject.Destroy(m_IconEffectGroup[l].gameObject);
            }

            for (int i = 0; i < EffectEndObj.Length; ++i)
            {
                EffectEndObj[i].SetActive(false);
            }

            AudioManager.Instance.PlayEvent(Audio.UI_MagicStatue_Get); //新增魔像获得音效

            // Order matters: BkgEffect sets m_BkgLeft, which SetIconBkgPos reads while
            // BuildGiftItem places each clone.
            BkgEffect();
            BuildGiftItem();
        }

        /// <summary>
        /// Drops the references held in the serialized fields and array slots; the referenced
        /// objects themselves are not destroyed here.
        /// </summary>
        void OnDestroy()
        {
            m_SptWhite = null;
            m_SptBlue = null;
            m_SptYellow = null;
            m_SptGreen = null;
            m_SptPurple = null;
            m_BkgNormal = null;
            m_BkgImportant = null;
            m_Text = null;
            m_iCon = null;

            for (int l = 0; l < m_IconGroup.Length; ++l)
            {
                m_IconGroup[l] = null;
            }
            for (int l = 0; l < m_IconEffectGroup.Length; ++l)
            {
                m_IconEffectGroup[l] = null;
            }
            m_iConEffect = null;
            m_BkgEffect = null;

            m_MoneyType = null;
            m_Price = null;
            m_ChooseBtn = null;
            m_OKBtn = null;

            for (int i = 0; i < EffectEndObj.Length; ++i)
            {
                EffectEndObj[i] = null;
            }
        }

        /// <summary>
        /// 创建物品框
        /// </summary>
        private void BuildGiftItem()
        {
            // An empty list builds nothing and leaves the arrays and iMaxEffectIcon as they were.
            if (m_lstItemList.Count > 0)
            {
                iMaxEffectIcon = m_lstItemList.Count; //按物品数量逐个弹出
                m_IconGroup = new GameObject[iMaxEffectIcon];
                m_IconEffectGroup = new GameObject[iMaxEffectIcon];
                for (int i = 0; i < m_lstItemList.Count; i++)
                {
                    // Each clone starts hidden; PlayIconEffectFadeIn reveals it after its effect
                    // lands.
                    m_IconGroup[i] = GameObject.Instantiate(m_iCon) as GameObject;
                    m_IconGroup[i].SetActive(false);
                    // Row and column are computed here, but SetIconBkgPos uses only the object, so
                    // every clone starts at the background's position. The grid slot is applied
                    // later in PlayIconEffectMove.
                    int iRow = (int)(i / 5);
                    int iLine = i % 5;
                    SetIconBkgPos(iRow, iLine, m_IconGroup[i]);

                    // Builds a props object from the item number; when the service returns null,
                    // the clone keeps its prefab image and text.
                    GameProps props = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).BuildGameProps((uint)m_lstItemList[i].iItemNo);
                    if (props != null)
                    {
                        props.Count = m_lstItemList[i].iItemNum;
                        props.SetBindStatus(m_lstItemList[i].bBindAttr);
                        // The second and third Image in the clone's hierarchy, inactive children
                        // included, are used as the item icon and the quality frame.
                        Image[] img = m_IconGroup[i].GetComponentsInChildren<Image>(true);
                        if (img != null && img.Length > 1)
                        {
                            Text[] text = m_IconGroup[i].GetComponentsInChildren<Text>(true);
                            if (text != null && text.Length > 0)
                            {
                                SetIconProps(props, img[1], img[2], text);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 设置背景位置
        /// </summary>
        private void SetIconBkgPos(int iRowNum, int iLineNum, GameObject go)
        {
            // Parents the clone beside the template icon and copies the background's local
            // position. Rotation and scale are reset so the prefab's own transform does not carry
            // over.
            go.transform.SetParent(m_iCon.transform.parent);
            go.transform.localPosition = m_BkgLeft.transform.localPosition;

            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
        }

        /// <summary>
        /// 背景特效
        /// </summary>
        private void BkgEffect()
        {
            // Type 3 uses the important background; 1, 2 and any other value use the normal one.
            switch (m_Type)
            {
                case 1: 
                    {
                        m_BkgLeft = m_BkgNormal;
                        break;
                    }
                case 2: 
                    {
                        m_BkgLeft = m_BkgNormal;
                        break;
                    }
                case 3:
                    {
                        m_BkgLeft = m_BkgImportant;
                        break;
                    }
                default: m_BkgLeft = m_BkgNormal; break;
            }
            if (null != m_BkgEffect)
                m_BkgEffect.SetActive(true);
            if (null != m_OneIconBkEff)
                m_OneIconBkEff.SetActive(false);

            // Only alpha is tweened to 1, keeping RGB, over m_fBkgEffTime with linear easing. Its
            // completion callback drives the rest of the sequence, so icons appear only after this
            // tween finishes.
            Color eff = m_BkgLeft.color;

            eff.a = 1;
            Tweener tween = m_BkgLeft.DOColor(eff, m_fBkgEffTime);
            tween.OnComplete(OnBkgEffectEnd);
            tween.SetEase(Ease.Linear);
        }

        /// <summary>
        /// 每组显示完的特效
        /// </summary>
        private void OnBkgEffectEnd()
        {
            if (null != m_BkgEffect)
                m_BkgEffect.SetActive(false);

            OnIconEffectBegin();
        }

        /// <summary>
        /// Restarts the item index at 0 before the per-item chain begins.
        /// </summary>
        void OnIconEffectBegin()
        {
            iCurEffectIcon = 0;
            PlayIconEffect();
        }

        /// <summary>
        /// 播放道具特效
        /// </summary>
        void PlayIconEffect()
        {
            // With items to animate, the chain starts. If iMaxEffectIcon is not above the index (0
            // items on a first show), the UI is closed right away.
            if(iMaxEffectIcon > iCurEffectIcon)
            {
                PlayIconEffectMove();
            }
            else
            {
                OnIconEffectsEnd();
            }
        }

        /// <summary>
        /// Icon道具位移
        /// </summary>
        void PlayIconEffectMove()
        {
            AudioManager.Instance.PlayEvent(Audio.UI_MagicStatue_Effect); //新增魔像动态栏移动到背包音效

            // Grid anchor: column c sits at x = -240 + 120c, so columns 0 to 4 give -240, -120, 0,
            // 120 and 240.
            Vector3 iniIconVec = new Vector3(-240, 0, 1);
            int iRow = (int)(iCurEffectIcon / 5);
            int iLine = iCurEffectIcon % 5;
            // A single item is forced into column 2, which gives x = 0, the centre.
            if(1 == m_lstItemList.Count)//单个物品居中
            {
                iLine = 2;
            }


            // A single row sits at y = -16. With more than five items, rows start at 25 and step
            // down by 150; for example item index 7 is row 1, column 2, placed at (0, -125).
            float yPos = -16f;
            if(iMaxEffectIcon > 5)//多于一行，居上
            {
                yPos = 25 - iRow * 150;
            }

            if(iCurEffectIcon < m_IconGroup.Length)
            {
                m_IconGroup[iCurEffectIcon].SetActive(false);

                // The real icon is moved to its slot at 0.7 scale while still hidden.
                m_IconGroup[iCurEffectIcon].transform.localPosition = new Vector3(iniIconVec.x + iLine * 120, yPos, iniIconVec.z);
                m_IconGroup[iCurEffectIcon].transform.localScale = new Vector3(0.7f, 0.7f, 1);

                // A fresh effect clone flies from IniIconVec to the same slot over
                // IconGroupMoveTime, and its completion hands off to OnIconBkgEffectEnd.
                m_IconEffectGroup[iCurEffectIcon] = GameObject.Instantiate(m_iConEffect) as GameObject;
                m_IconEffectGroup[iCurEffectIcon].transform.SetParent(m_iCon.transform.parent);
                m_IconEffectGroup[iCurEffectIcon].transform.localScale = Vector3.one;
                m_IconEffectGroup[iCurEffectIcon].SetActive(true);

                m_IconEffectGroup[iCurEffectIcon].transform.localPosition = IniIconVec;
                Tweener tween = m_IconEffectGroup[iCurEffectIcon].transform.DOLocalMove(new Vector3(iniIconVec.x + iLine * 120, yPos, iniIconVec.z), IconGroupMoveTime);
                tween.OnComplete(OnIconBkgEffectEnd);
            }
        }

        void OnIconBkgEffectEnd()
        {
            // Only when the last item lands: end objects appear, the price is refreshed, the
            // continue button is shown, and the OK button moves to x = -225 while keeping its y.
            if (iCurEffectIcon == m_lstItemList.Count - 1)
            {
                for (int i = 0; i < EffectEndObj.Length; ++i)
                {
                    EffectEndObj[i].SetActive(true);
                }

                UpdateShowedMoney();

                m_ChooseBtn.gameObject.SetActive(true);

                Vector3 vecLocalPosition = m_OKBtn.transform.localPosition;
                m_OKBtn.transform.localPosition = new Vector3(-225f, vecLocalPosition.y, 0);
            }

            if (null != m_OneIconBkEff)
                m_OneIconBkEff.SetActive(true);
            //使道具框显示
            PlayIconEffectFadeIn(iCurEffectIcon);

            // Advances and goes straight to the next move rather than through PlayIconEffect.
            // After the last item the index equals the array length, so the move's bounds check
            // skips it and the chain stops with every icon shown.
            ++iCurEffectIcon;
            PlayIconEffectMove();
        }

        /// <summary>
        /// Fills the price row shown beside the continue button; types other than 1, 2 and 3 leave
        /// it untouched.
        /// </summary>
        private void UpdateShowedMoney()
        {
            switch (m_Type)
            {
                case 1: //魔像。
                    {
                        IStatuarySys pStatuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
                        if (null != pStatuarySys)
                        {
                            // The price comes from the statue system's current wish cost and
                            // currency.
                            net.EnmMoneyType eMoneyType = pStatuarySys.wishMoneyType;
                            int nConsumeCount = pStatuarySys.wishConsumeCount;

                            m_MoneyType.sprite = CurrencySys.Instance.GetCurrencyIcon(eMoneyType);
                            m_MoneyType.SetNativeSize();
                            m_Price.text = TextUtility.GetPriceNumStr(eMoneyType, nConsumeCount);

                            IMoneyManager pMoneyManager = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
                            if (null != pMoneyManager)
                            {
                                // White when the cost fits the player's balance, red otherwise;
                                // for example a cost of 100 with 80 owned shows red. Without the
                                // money service the colour is left unchanged.
                                m_Price.color = nConsumeCount <= pMoneyManager.GetPlayerMoneyCount(eMoneyType, true)
                                              ? Color.white : Color.red;
                            }
                        }
                        break;
                    }

                case 2: //VIP经验抽取。
                case 3: //VIP界面升级获得的金色宝箱。
                    {
                        // Types 2 and 3 show an experience icon and take both the price text and
                        // its colour from Lua calls.
                        m_MoneyType.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "ui_exp_RGB");
                        m_MoneyType.SetNativeSize();//有roundBG所以用image

                        string strValue = LuaScriptMgr.Instance.InvokeFunc<string, string, string>("YlmCallSysFunc",
                                                                                                   false,
                                                                                                   "YlmExpWishSystem",
                                                                                                   "GetExpForWishString");
                        m_Price.text = strValue;
                        //VIP经验抽不满足条件时置红色文本。
                        bool bCanContinue = LuaScriptMgr.Instance.InvokeFunc<bool, string, string>("YlmCallSysFunc",
                                                                                                  false,
                                                                                                  "YlmExpWishSystem",
                                                                                                  "CanContinueWish");
                        m_Price.color = bCanContinue
                                      ? Color.white : Color.red;

                        break;
                    }
            }
        }

        /// <summary>
        /// The parameter shadows the field of the same name; an index outside the array is ignored.
        /// </summary>
        private void PlayIconEffectFadeIn(int iCurEffectIcon)
        {
            if(iCurEffectIcon < m_IconGroup.Length)
            {
                m_IconGroup[iCurEffectIcon].SetActive(true);
            }
        }

        /// <summary>
        /// 获取特效播放完
        /// </summary>
        void OnIconEffectsEnd()
        {
            // Reached only when there is nothing to animate; it closes the UI registered as
            // UIID_ItemGiftUI.
            AudioManager.Instance.PlayEvent(Audio.UI_MagicStatue_Button); //新增点击魔像恭喜获得界面所有道具播放完成后点击音效
            //关闭界面
            IUISys pUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null != pUISys)
            {
                pUISys.DestroyUI(UIID.UIID_ItemGiftUI);
            }
        }

        /// <summary>
        /// 设置获得物品参数
        /// </summary>
        private void SetIconProps(GameProps kGameProps, Image img, Image imgColorLayer, Text[] txt)
        {
            if (kGameProps != null)
            {
                
                // The icon is loaded asynchronously, with the target Image passed as the custom
                // parameter so the callback knows which Image to fill.
                ISpriteManager resSys = (ISpriteManager)GameKernel.Get(EServiceType.SpriteManager);
                if (resSys != null)
                {
                    resSys.LoadSpriteAsync(kGameProps.PropsImgAtlasKey, OnShowSpriteResourceLoaded, img);
                }

                // Text colour defaults to white and changes with the quality tier; only a
                // GamePropsItem gets a frame, colour and text here.
                Color32 col = new Color32(255, 255, 255, 255);
                //如果是装备
                GamePropsItem gameItem = kGameProps as GamePropsItem;
                if (gameItem != null)
                {
                    if (imgColorLayer != null)
                        switch (gameItem.Color)
                        {
                            // Tiers 1 to 5 use the inspector frames, and tier 6 uses an orange
                            // frame from the permanent atlas with matching text colour. Other
                            // values keep the prefab frame and white text.
                            case 1:
                                imgColorLayer.sprite = m_SptWhite;
                                break;
                            case 2:
                                col = new Color32(53, 180, 255, 255);
                                imgColorLayer.sprite = m_SptBlue;
                                break;
                            case 3:
                                col = new Color32(255, 235, 4, 255);
                                imgColorLayer.sprite = m_SptYellow;
                                break;
                            case 4:
                                col = new Color32(0, 255, 0, 255);
                                imgColorLayer.sprite = m_SptGreen;
                                break;
                            case 5:
                                col = new Color32(175, 47, 255, 255);
                                imgColorLayer.sprite = m_SptPurple;
                                break;
                            case 6:
                                col = new Color32(255, 165, 00, 255);
                                imgColorLayer.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "ui_frame_orange_RGB");
                                break;
                            default:
                                break;
                        }
                    if (txt != null)
                    {
                        for (int i = 0; i < txt.Length; ++i)
                        {
                            if (txt[i] == null) continue;
                            // A child named Num shows the count only when it is above 1. Other
                            // texts show the name, with the count appended when above 1; for
                            // example name Gem with count 3 gives Gemx3.
                            if (txt[i].gameObject.name == "Num")
                            {
                                if (kGameProps.Count > 1)
                                {
                                    txt[i].text = kGameProps.Count.ToString();
                                }
                                else
                                {
                                    txt[i].text = string.Empty;
                                }
                            }
                            else
                            {
                                txt[i].color = col;
                                if (kGameProps.Count <= 1)
                                    txt[i].text = gameItem.PropsName;
                                else
                                {
                                    txt[i].text = string.Format("{0}x{1}", gameItem.PropsName, kGameProps.Count);
                                }
                            }
                        }

                    }
                }
            }
        }

        void OnShowSpriteResourceLoaded(Sprite sprite,
                              string error,
                              string resourcePath,
                              object customParam)
        {
            // On failure the error is logged and the Image keeps its prefab sprite.
            if (sprite == null)
            {
                Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
                return;
            }
            //设置图标的图
            Image img = customParam as Image;
            if (img != null)
            {
                img.sprite = sprite;
            }
        }

        /// <summary>
        /// Hides the background, the title text and all icons; it needs BkgEffect to have run first
        /// so that m_BkgLeft is set.
        /// </summary>
        private void HideMain()
        {
            m_BkgLeft.gameObject.SetActive(false);
            m_Text.gameObject.SetActive(false);
            for (int l = 0; l < m_IconGroup.Length; ++l)
            {
                m_IconGroup[l].gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        public void OnClose()
        {
            AudioManager.Instance.PlayEvent(Audio.UI_MagicStatue_Button); //新增点击魔像恭喜获得界面返回按钮音效

            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_ImportantItemShowUI);
            }
        }

        /// <summary>
        /// Continue handler: reads the current wish cost from the statue system, and does nothing
        /// at all if that system is missing, even for types 2 and 3.
        /// </summary>
        public void OnContinuChoose()
        {
            IStatuarySys pStatuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (null != pStatuarySys)
            {
                OnChooseBtnClick(pStatuarySys.wishMoneyType, pStatuarySys.wishConsumeCount);
            }
        }

        /// <summary>
        /// 选牌
        /// </summary>
        private void OnChooseBtnClick(net.EnmMoneyType mType, int costMoney)
        {
            switch (m_Type)
            {
                case 1: //魔像。
                    {
                        IMoneyManager pMoneyManager = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
                        if (null != pMoneyManager)
                        {
                            // The delegate goes to the money check. When invoked, it looks the
                            // statue system up again, records the cost, and requests another wish.
                            pMoneyManager.CheckMoneyIsEnough(mType, costMoney,
                                                             delegate()
                                                             {
                                                                 IStatuarySys pStatuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
                                                                 if (null != pStatuarySys)
                                                                 {
                                                                     ImportantPopSystem.Instance.SetLastPayMoneyForWish(costMoney);
                                                                     pStatuarySys.ReqWishStatuary(); //继续魔像抽奖。
                                                                 }
                                                             });
                        }
                        break;
                    }

                case 2: //VIP经验抽取。
                case 3: //VIP界面升级获得的金色宝箱。
                    {
                        LuaScriptMgr.Instance.InvokeFuncEx("YlmLuaUIMgr.CallUIFunc",
                                                           false,
                                                           200111, //CountCardScrollView.lua中的窗口ID。
                                                           "OnClickWishBtn");
                        break;
                    }
            }
            // The UI is destroyed after any branch, including unknown types.
            OnClose();
        }

        /// <summary>
        /// 如果按钮要变为可点击状态，则要等动画播放完。
        /// </summary>
        private System.Collections.IEnumerator WaitForButtonEnable(GameObject btn,
                                                        float fWaitTime,
                                                        Material mat, Material grayMat)
        {
            // Coroutine: greys the button with grayMat, then adds up frame deltas until they
            // exceed fWaitTime or the button is deactivated, and restores it with mat. For
            // example, 0.5 s at a steady 60 fps ends on the 31st frame. A null button only yields
            // once.
            if (null != btn)
            {
                UI_Utl.SetButtonGrey(btn, true, grayMat);
                var time = 0f;

                while (true)
                {
                    yield return null;

                    time += Time.deltaTime;
                    if (time > fWaitTime)
                    {
                        break;
                    }
                    else
                    {
                        if (null != btn
                            && false == btn.activeSelf)
                        {
                            break; //用户换场景，摧毁此界面。动作被中断。break之。
                        }
                    }
                }

                UI_Utl.SetButtonGrey(btn, false, mat);
            }
            
            yield return null;
        }
    }
}
