using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using net;
#if (UNITY_IOS || UNITY_EDITOR) && ENABLE_IOS_EMOJI
using NgImageText;
#endif
using CyteTia.Framework;

namespace CyteTia
{
#if CALRINOR_LOG_ERROR_ON
    using MHDebug = MHLog;
#else
    using MHDebug = MHLog.Null;
#endif
    public class SceenCover : MonoBehaviour
    {
        public GameObject m_TopCover;
        public GameObject m_ButtonCover;

        [HeaderAttribute("遮屏显示隐藏时间")]
        public float m_TimeAni = 3f;

        [HeaderAttribute("加载后等待时间")]
        public float m_TimeWaiting;

        [HeaderAttribute("剧情名字")]
        public Text m_StoryText;

        [HeaderAttribute("QTE交互按钮")]
        public Button m_QteButton;

        [HeaderAttribute("QTE按钮闪光特效")]
        public Image m_QteEffect;

        [HeaderAttribute("QTE奖励飘文本")]
        public Text m_QteAwardText;
        public float m_RewardTextTime = 2f;

        public Text m_SuccText;
        public Text m_TopTips;
        public Text m_FailText;
        public Text m_SceneNameText;
        public CanvasGroup m_CanvasGroup;
        public List<Text> m_LstSceneDesc;
        public LightEffectControl m_QteNormalEffect;
        public GameObject m_QteBoomEffect;
        //原始的剧情遮屏高度
        private float m_TopH = 80;

        private float m_ButtomH = 80;
        //归位的坐标
        private Vector3 m_oldTopPos;
        private Vector3 m_oldBottomPos;
        //动画
        private Tweener m_TwTop;
        private Tweener m_TwBottom;
        //当前QTE动态索引
        private int m_CurQteIndex = -1;
        //静态
        private static SceenCover m_Context;
        private Dictionary<int, StoryEmojiTextItem> m_DicStroyEmojiTextItem = new Dictionary<int, StoryEmojiTextItem>();
        public StoryEmojiTextItem m_TmpStoryEmojiTextItem;
        public Button m_TmpTogetherSpaButton;
        private Dictionary<int, Button> m_DicTogetherSpaButtons = new Dictionary<int, Button>();
        public Sprite[] m_TogetherSpaButtonSprite;

        public static int QTE_INDEX_REQ_SPA_ZHENG = -100;
        public static int QTE_INDEX_REQ_SPA_FAN = -101;

        private HashSet<int> m_RengFeiZaoIds = new HashSet<int>();
        private HashSet<int> m_JianFeiZaoIds = new HashSet<int>();
        private int m_RengFeiZaoCnt = 0;
        private int m_JianFeiZaoCnt = 0;

        private void Init()
        {
            int[] arr;
            arr = new int[] { 24, 25, 26, 27, 28,
                              64, 65, 66 };
            for (int i = 0; i < arr.Length; ++i)
            {
                m_RengFeiZaoIds.Add(arr[i]);
            }
            arr = new int[] { 44, 45, 46, 47, 48,
                              75, 76, 77 };
            for (int i = 0; i < arr.Length; ++i)
            {
                m_JianFeiZaoIds.Add(arr[i]);
            }
            m_RengFeiZaoCnt = 0;
            m_JianFeiZaoCnt = 0;
        }

        private void UnInit()
        {
            m_RengFeiZaoIds.Clear();
            m_JianFeiZaoIds.Clear();
            m_RengFeiZaoCnt = 0;
            m_JianFeiZaoCnt = 0;
        }

        void Awake()
        {
            Init();
            _NameLabelOffset = -new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f) + new Vector3(0f, Screen.height * 0.25f, 0f);
            m_CanvasGroup.alpha = 0f;
            m_TopCover.SetActive(false);
            m_ButtonCover.SetActive(false);
            m_SuccText.gameObject.SetActive(false);
            m_TopTips.gameObject.SetActive(false);
            m_FailText.gameObject.SetActive(false);
            m_oldTopPos = m_TopCover.transform.localPosition;
            m_oldBottomPos = m_ButtonCover.transform.localPosition;
            m_QteBoomEffect.SetActive(false);
            if (m_TopCover.GetComponent<RectTransform>() != null)
            {
                m_TopH = m_TopCover.GetComponent<RectTransform>().rect.height;
            }

            if (m_ButtonCover.GetComponent<RectTransform>() != null)
            {
                m_ButtomH = m_ButtonCover.GetComponent<RectTransform>().rect.height;
            }

            m_TopCover.transform.localPosition = m_oldTopPos + new Vector3(0f, m_TopH, 0f);
            m_ButtonCover.transform.localPosition = m_oldBottomPos + new Vector3(0f, -m_ButtomH, 0f);

            if (StorySys.Instance != null)
            {
                m_ButtonCover.SetActive(StorySys.Instance.CanSkipCurStory());
            }

            if (StorySys.Instance != null && StorySys.Instance.CurActiveStoryType() == bralevan.EnmStoryType.QTE)
            {
                m_TopTips.gameObject.SetActive(true);
            }
        }

        void Start()
        {
            m_Context = this;
            m_TopCover.SetActive(true);
            m_ButtonCover.SetActive(StorySys.Instance == null || StorySys.Instance.CanSkipCurStory());
            DoTweenIn();
        }

        private void OnDestroy()
        {
            UnInit();
            m_Context = null;
            m_TopCover = null;
            m_ButtonCover = null;
            m_StoryText = null;
            m_TwBottom = null;
            m_QteButton = null;
            m_QteAwardText = null;
            m_QteEffect = null;
            m_TopTips = null;
            m_FailText = null;
            m_TmpStoryEmojiTextItem = null;

            if (null != m_DicStroyEmojiTextItem)
            {
                m_DicStroyEmojiTextItem.Clear();
            }
            m_TmpTogetherSpaButton = null;
            if (null != m_DicTogetherSpaButtons)
            {
                m_DicTogetherSpaButtons.Clear();
            }

            if (null != m_TogetherSpaButtonSprite)
            {
                for (int i = 0; i < m_TogetherSpaButtonSprite.Length; ++i)
                {
                    m_TogetherSpaButtonSprite[i] = null;
                }

                m_TogetherSpaButtonSprite = null;
            }
            m_InviterNameText = null;
            m_RecieverNameText = null;
        }

        public void OnClickSkipStory()
        {
            DoTweenOut();
        }

        //入动画
        private void DoTweenIn()
        {
            m_TwTop = m_TopCover.GetComponent<RectTransform>().DOAnchorPosY(-m_TopH / 2, m_TimeAni, false);
            m_TwBottom = m_ButtonCover.GetComponent<RectTransform>().DOAnchorPosY(m_ButtomH / 2, m_TimeAni, false);
            m_TwTop.SetDelay(m_TimeWaiting);
            m_TwBottom.SetDelay(m_TimeWaiting);
            m_TwTop.SetLoops(1);
            m_TwTop.OnComplete(TestOnComplete);
        }

        //出动画
        private void DoTweenOut()
        {
            m_TwTop = m_TopCover.GetComponent<RectTransform>().DOAnchorPosY(m_TopH / 2, m_TimeAni, false);
            m_TwBottom = m_ButtonCover.GetComponent<RectTransform>().DOAnchorPosY(-m_ButtomH / 2, m_TimeAni, false);
            m_TwBottom.OnComplete(FinalSkip);
        }

        private void FinalSkip()
        {
            if (StorySys.Instance != null)
            {
                StorySys.Instance.OnSkipStory();
            }

            DestroySelf();
        }

        private void TestOnComplete()
        {
            ShowSceneDesc();
        }

        public void DestroySelf()
        {
            Destroy(gameObject);
        }

        public void ShowTopTips()
        {
            m_TopTips.gameObject.SetActive(true);
        }

        public void HideEmojiText(int emojiTextID)
        {
            StoryEmojiTextItem tmpItem = null;
            if (m_DicStroyEmojiTextItem.TryGetValue(emojiTextID, out tmpItem))
            {
                GameObject.Destroy(tmpItem.gameObject);
                m_DicStroyEmojiTextItem.Remove(emojiTextID);
            }
            else
            {
                MHDebug.Error("id {0}. Attempt to destroy a StoryEmojiTextItem with invalid id", emojiTextID);
            }
        }

        public void ShowEmojiText(string strEmoji, string strText, float xPos, float yPos, int emojiTextID,
                                  enumSpringStoryShowType eShowType = enumSpringStoryShowType.eShowAll)
        {
            if (StorySys.Instance != null && StorySys.Instance.CurActiveStoryType() != bralevan.EnmStoryType.QTE)
            {
                return;
            }

            if (eShowType == enumSpringStoryShowType.eShowSend)
            {
                strText = strText.Replace("{0}", m_RengFeiZaoCnt.ToString());

                var iData = StorySys.Instance.GetInviteHotspringData();
                if (iData != null)
                {
                    strText = strText.Replace("{invitename}", iData.name);
                }
                iData = StorySys.Instance.GetTargetHotspringData();
                if (iData != null)
                {
                    strText = strText.Replace("{targetname}", iData.name);
                }
            }
            else if (eShowType == enumSpringStoryShowType.eShowRecv)
            {
                strText = strText.Replace("{0}", m_JianFeiZaoCnt.ToString());

                var iData = StorySys.Instance.GetInviteHotspringData();
                if (iData != null)
                {
                    strText = strText.Replace("{invitename}", iData.name);
                }
                iData = StorySys.Instance.GetTargetHotspringData();
                if (iData != null)
                {
                    strText = strText.Replace("{targetname}", iData.name);
                }
            }

            StoryEmojiTextItem tmpItem = null;
            bool again = m_DicStroyEmojiTextItem.TryGetValue(emojiTextID, out tmpItem);
            if (tmpItem == null)
            {
                tmpItem = GameObject.Instantiate(m_TmpStoryEmojiTextItem) as StoryEmojiTextItem;
                tmpItem.transform.SetParent(this.transform);
                tmpItem.transform.localScale = Vector3.one;
                tmpItem.transform.localRotation = Quaternion.identity;
                tmpItem.transform.localPosition = Vector3.zero;
                tmpItem.gameObject.name = string.Format("StoryEmojiTextItem_{0}", emojiTextID);
            }
            tmpItem.Initialize(strEmoji, strText, xPos, yPos, emojiTextID);
            tmpItem.gameObject.SetActive(true);
            if (!again)
            {
                m_DicStroyEmojiTextItem.Add(emojiTextID, tmpItem);
            }
        }

        public void ShowTogetherSpaButtonWithType(float xPos, float yPos, int QTEIndex, EnumQteButtonType eType = EnumQteButtonType.eInvalid, string extraString = "")
        {
            if (StorySys.Instance != null && StorySys.Instance.CurActiveStoryType() != bralevan.EnmStoryType.QTE)
            {
                return;
            }

            if (AudioManager.Instance != null)
            {
                AudioManager.Instance.PlayEvent("Play_QTE_tishi");
            }

            Button button = null;
            bool again = m_DicTogetherSpaButtons.TryGetValue(QTEIndex, out button);
            if (!again)
            {
                button = GameObject.Instantiate(m_TmpTogetherSpaButton) as Button;
                button.transform.SetParent(this.transform);
                button.transform.localScale = Vector3.one;
                button.transform.localRotation = Quaternion.identity;
                button.transform.localPosition = Vector3.zero;
                button.gameObject.name = string.Format("TogetherButton_{0}", QTEIndex);
                m_DicTogetherSpaButtons.Add(QTEIndex, button);
            }

            RectTransform rectTrans = null;
            if (button != null)
            {
                var text = button.transform.FindChild("Text").GetComponent<Text>();
                text.text = extraString;
                var iType = (int)eType;
                if (iType >= 0 && iType < 5)
                {
                    button.GetComponent<Image>().sprite = m_TogetherSpaButtonSprite[iType];
                }

                button.onClick.RemoveAllListeners();
                button.onClick.AddListener(() =>
                {
                    OnClickTogetherSpaButton(QTEIndex);
                });
                rectTrans = button.GetComponent<RectTransform>();
                if (rectTrans != null)
                {
                    rectTrans.anchoredPosition = new Vector2(xPos, yPos);
                }
                button.enabled = true;
                button.interactable = true;
                button.gameObject.SetActive(true);
            }
        }

        public void HideTogetherSpaButton(int iIndex)
        {
            Button button = null;
            if (m_DicTogetherSpaButtons.TryGetValue(iIndex, out button))
            {
                button.gameObject.SetActive(false);
            }
        }

        public void ShowQTEButton(float xPos, float yPos, int QTEIndex)
        {
            if (StorySys.Instance != null && StorySys.Instance.CurActiveStoryType() != bralevan.EnmStoryType.QTE)
            {
                return;
            }

            bSuccess = false;
            m_CurQteIndex = QTEIndex;
            RectTransform rectTransButton = null;
            if (m_QteButton != null)
            {
                rectTransButton = m_QteButton.GetComponent<RectTransform>();
            }
            if (rectTransButton != null)
            {
                rectTransButton.anchoredPosition = new Vector2(xPos, yPos);
            }

            RectTransform rectTransEffect = null;
            if (m_QteEffect != null)
            {
                rectTransEffect = m_QteEffect.GetComponent<RectTransform>();
                m_QteEffect.gameObject.SetActive(true);
                Animator animator = m_QteEffect.GetComponent<Animator>();
                if (animator != null)
                {
                    animator.enabled = true;
                }
            }
            if (rectTransEffect != null)
            {
                rectTransEffect.anchoredPosition = new Vector2(xPos, yPos);
            }
            if (m_QteButton != null)
            {
                m_QteButton.enabled = true;
                m_QteButton.interactable = true;
                m_QteButton.gameObject.SetActive(true);
                m_QteNormalEffect.ShowEffect();
            }

            m_FailText.gameObject.SetActive(false);
            m_SuccText.gameObject.SetActive(false);
        }

        private bool bSuccess = false;

        public void HideQTEButton()
        {
            if (StorySys.Instance != null && StorySys.Instance.CurActiveStoryType() != bralevan.EnmStoryType.QTE)
            {
                return;
            }
            if (bSuccess)
            {
                if (m_QteButton != null)
                {
                    m_QteButton.gameObject.SetActive(false);
                }

                if (m_QteEffect != null)
                {
                    m_QteEffect.gameObject.SetActive(false);
                }
            }
            else
            {
                List<Image> arrImg = new List<Image>();
                List<Image> childsImg = new List<Image>();
                if (m_QteButton != null)
                {
                    m_QteButton.enabled = false;
                    m_QteButton.interactable = false;
                    arrImg.Add(m_QteButton.GetComponent<Image>());
                    childsImg.AddRange(m_QteButton.GetComponentsInChildren<Image>());
                }
                if (m_QteEffect != null)
                {
                    arrImg.Add(m_QteEffect);
                    var animator = m_QteEffect.GetComponent<Animator>();
                    if (animator != null)
                    {
                        animator.enabled = false;
                    }
                }
                for (int i = 0; i < arrImg.Count; ++i)
                {
                    var img = arrImg[i];
                    if (img != null)
                    {
                        var oldColor = img.color;
                        Tweener twe = img.DOColor(new Color(oldColor.r, oldColor.g, oldColor.b, 0), 1f);
                        twe.OnComplete(() =>
                        {
                            img.gameObject.SetActive(false);
                            img.color = oldColor;
                        });
                    }
                }
                for (int i = 0; i < childsImg.Count; ++i)
                {
                    var img = childsImg[i];
                    if (img != null)
                    {
                        var oldColor = img.color;
                        Tweener twe = img.DOColor(new Color(oldColor.r, oldColor.g, oldColor.b, 0), 1f);
                        twe.OnComplete(() =>
                        {
                            img.color = oldColor;
                        });
                    }
                }

                m_FailText.gameObject.SetActive(true);
                GameKernel.StartMonoCoroutine(DelayHide(m_FailText.gameObject, 2f));
            }
        }

        public void OnClickQteButton()//点击按钮参加
        {
            if (m_QteButton != null)
            {
                m_QteBoomEffect.transform.SetParent(CyteTia.Framework.Singleton<UISys>.Instance.GetDynamicUIRoot());
                m_QteBoomEffect.transform.localPosition = m_QteButton.transform.localPosition;
                m_QteBoomEffect.transform.SetParent(transform, true);
                GameKernel.StartMonoCoroutine(DelayHide(m_QteBoomEffect, 0.5f));
            }
            m_QteBoomEffect.SetActive(true);
            bSuccess = true;
            if (m_CurQteIndex >= 0 && StorySys.Instance != null)
            {
                StorySys.Instance.ReqQTEReward(m_CurQteIndex);
            }

            if (m_QteEffect != null)
            {
                m_QteEffect.gameObject.SetActive(true);
            }

            _ShowRewardText("經驗增加", m_RewardTextTime);
            m_SuccText.gameObject.SetActive(true);
            GameKernel.StartMonoCoroutine(DelayHide(m_SuccText.gameObject, 2f));
            m_QteButton.enabled = false;
            m_QteButton.interactable = false;
            m_QteButton.gameObject.SetActive(false);
            m_QteEffect.gameObject.SetActive(false);
        }

        public void OnClickTogetherSpaButton(int iIndex)
        {
            Button button = null;

            if (m_DicTogetherSpaButtons.TryGetValue(iIndex, out button))
            {
                m_QteBoomEffect.transform.SetParent(CyteTia.Framework.Singleton<UISys>.Instance.GetDynamicUIRoot());
                m_QteBoomEffect.transform.localPosition = button.transform.localPosition;
                m_QteBoomEffect.transform.SetParent(transform, true);
                m_QteBoomEffect.SetActive(true);
                GameKernel.StartMonoCoroutine(DelayHide(m_QteBoomEffect, 0.5f));
                button.gameObject.SetActive(false);
            }

            if (m_RengFeiZaoIds.Contains(iIndex))
            {
                ++m_RengFeiZaoCnt;
            }
            if (m_JianFeiZaoIds.Contains(iIndex))
            {
                ++m_JianFeiZaoCnt;
            }

            if (iIndex == QTE_INDEX_REQ_SPA_ZHENG)
            {
                if (StorySys.Instance != null)
                {
                    StorySys.Instance.ReqChooseTogetherSpaBodyType(0);
                }

                HideTogetherSpaButton(QTE_INDEX_REQ_SPA_FAN);
            }
            else if (iIndex == QTE_INDEX_REQ_SPA_FAN)
            {
                if (StorySys.Instance != null)
                {
                    StorySys.Instance.ReqChooseTogetherSpaBodyType(1);
                }

                HideTogetherSpaButton(QTE_INDEX_REQ_SPA_ZHENG);
            }

            if (iIndex >= 0 && StorySys.Instance != null)
            {
                StorySys.Instance.ReqQTEReward(iIndex);
                _ShowRewardText("經驗增加", m_RewardTextTime);
                m_SuccText.gameObject.SetActive(true);
            }
        }

        public static SceenCover GetCurScreenCover()
        {
            return m_Context;
        }

        void _ShowRewardText(string s = "經驗增加", float t = 1f)
        {
            Color oldColor = m_QteAwardText.color;
            oldColor = new Color(oldColor.r, oldColor.g, oldColor.b, 1f);
            m_QteAwardText.text = s;
            m_QteAwardText.color = oldColor;
            m_QteAwardText.gameObject.SetActive(true);
            Vector2 oldPos = m_QteAwardText.rectTransform.anchoredPosition;
            Tweener twe = m_QteAwardText.rectTransform.DOAnchorPosY(oldPos.y, t, false);
            twe.OnComplete(() =>
            {
                m_QteAwardText.gameObject.SetActive(false);
                m_SuccText.gameObject.SetActive(false);
                m_QteAwardText.rectTransform.anchoredPosition = oldPos;
            });
        }

        private IEnumerator DelayHide(GameObject obj, float t = 1f)
        {
            float curTime = Time.realtimeSinceStartup;
            while (Time.realtimeSinceStartup - curTime < t)
            {
                yield return new WaitForSeconds(0.1f);
            }
            if (obj != null)
            {
                obj.gameObject.SetActive(false);
            }
        }

        public void ShowSceneDesc()
        {
            if (SceneMgr.Instance == null ||
                StorySys.Instance == null ||
                StorySys.Instance.CurActiveStoryType() != bralevan.EnmStoryType.CameraAni)
            {
                return;
            }
            int mapid = SceneMgr.Instance.GetCurrentSceneID();
            string sceneName = SceneMgr.Instance.GetSceneNameByMapID(mapid);
            m_SceneNameText.text = TextUtility.ToVerticalText(sceneName);
            string text = StorySys.Instance.GetCurStoryText();

            if (string.IsNullOrEmpty(text))
            {
                m_LstSceneDesc[0].text = string.Empty;
                m_LstSceneDesc[1].text = string.Empty;
                return;
            }
            string[] arrLine = text.Split(new string[] { Environment.NewLine, "\n" }, StringSplitOptions.None);
            if (arrLine != null && arrLine.Length < 2)
            {
                m_LstSceneDesc[0].text = TextUtility.ToVerticalText(arrLine[0]);
                m_LstSceneDesc[1].text = string.Empty;
            }
            else if (arrLine != null)
            {
                m_LstSceneDesc[0].text = TextUtility.ToVerticalText(arrLine[0]);
                m_LstSceneDesc[1].text = TextUtility.ToVerticalText(arrLine[1]);
            }
            m_CanvasGroup.alpha = 1f;
        }

        public Text m_InviterNameText;
        public Text m_RecieverNameText;
        private Vector3 _NameLabelOffset;

        //***********同浴泡泡
        private bool m_bSetted = false;

        public void UpdateHotspringNameLabel(ref string iName, ref string tName, ref Transform iT, ref Transform tT, ref Camera storyCamera)
        {
            if (storyCamera == null || iT == null || tT == null)
            {
                return;
            }
            if (!m_bSetted)
            {
                m_InviterNameText.text = iName;
                m_RecieverNameText.text = tName;
                m_InviterNameText.gameObject.SetActive(true);
                m_RecieverNameText.gameObject.SetActive(true);
                m_bSetted = true;
            }
            Vector3 iPos = storyCamera.WorldToScreenPoint(iT.position) + _NameLabelOffset;
            Vector3 tPos = storyCamera.WorldToScreenPoint(tT.position) + _NameLabelOffset;
            m_InviterNameText.transform.localPosition = iPos;
            m_RecieverNameText.transform.localPosition = tPos;
        }

        public void HideAllEmojiAndHotspringButton()
        {
            //表情∪一起洗
            var iter = m_DicStroyEmojiTextItem.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.Value.gameObject.SetActive(false);
            }

            var iter2 = m_DicTogetherSpaButtons.GetEnumerator();
            while (iter2.MoveNext())
            {
                iter2.Current.Value.gameObject.SetActive(false);
            }
        }

        //**************专门计时
        public Transform m_TimerParent;

        public Text m_TimerText;

        public void ShowTimer(float t, string s)
        {
            GameKernel.StartMonoCoroutine(TimerEnumerator((int)t, s));
        }

        private bool m_bTimerOn = false;

        private IEnumerator TimerEnumerator(int t, string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                s = string.Empty;
            }

            m_TimerParent.gameObject.SetActive(true);
            for (int i = 0; i < t; ++i)
            {
                yield return new UnityEngine.WaitForSeconds(1f);
                m_TimerText.text = string.Format("{0}{1}秒", s, t - i);
            }
            m_TimerParent.gameObject.SetActive(false);
        }

        public void EnableButtomTips(bool bHide)
        {
            if (StorySys.Instance != null && StorySys.Instance.CurActiveStoryType() != bralevan.EnmStoryType.QTE)
            {
                return;
            }
            m_TopTips.gameObject.SetActive(bHide);
        }
    }
}
