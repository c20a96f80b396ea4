/*
 * Drives a ten-question quiz screen on top of the shared AnswerQuestionsSys. Awake subscribes to
 * its events: StartCountDown arms a pre-start countdown, SetQuestionUI fills in each new question
 * and starts an answer timer, and ShowResult marks the chosen answer once the reply arrives.
 * Button handlers send the choice through OnReqAnswerQuestion, and if the timer expires first a
 * random button is sent. Update runs both countdowns on the shared m_fCountDown and polls
 * answerSys.bIsOver to show the end panel. Running experience and silver totals live on answerSys,
 * so they carry across questions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using pelnelix;
using CyteTia.Framework;
using YLNetData;
using Object = UnityEngine.Object;
using net;

namespace CyteTia
{
    public class AnswerQuestionsUI : MonoBehaviour
    {
        public Text m_TexCorrectRate;
        public Text m_TexCurScore;
        public Text m_TexRules;
        public Text m_TexScoreDelta;
        public Text m_TexExpValue;
        public Text m_TexExpDelta;
        public Text m_TexMoneyValue;
        public Text m_TexMoneyDelta;
        public Text m_TexStartCountDown;
        public Text m_TexExtraAward;
        public Text m_TexExtraAward1;
        public Text m_TexProgress;
        public Text m_TexTimer;
        public Text m_TexTimerTitle;
        public Text m_TexQuestionDes;
        public Text m_TexTotalCorrect;
        public Text m_TexTotalScore;
        public Text m_TexTotalExp;
        public Text m_TexTotalMoney;
        public Text m_TexHelpTimes;

        public IconBox m_IconExtraAward;
        public IconBox m_IconExtraAward1;
        public GameObject[] m_goExtraGet;
        public IconBox[] m_IconExtraGet;

        public GameObject m_goStartPanel;
        public GameObject m_goCountDown;
        public GameObject m_goAnswerPanel;
        public GameObject m_goContent;
        public GameObject m_goEndPanel;
        
        public Button m_BtnHelp;
        public Button[] m_btnChoices;
        public Image[] m_imgRight;
        public Image[] m_imgWrong;
        public Image m_imgStartMoney;
        public Image m_imgEndMoney;
        public Image m_imgNPC;
        public Sprite m_Silver;
        public Sprite m_BindSiver;
        public Sprite m_spriteOrigBtn;
        public Sprite m_spriteChoose;
        public Sprite m_spriteWrong;
        public Sprite m_spriteRight;
        public Material m_orichooseMat;

        /// <summary>
        /// m_bStart arms the pre-start countdown and m_bAnswer the per-question timer. m_bIsChoose
        /// and m_bIsSuiBoZhuLiu record whether an answer was already sent, which stops the random
        /// pick on timeout.
        /// </summary>
        private bool m_bStart = false;
        private bool m_bAnswer = false;
        private bool m_bIsChoose = false;
        private bool m_bIsSuiBoZhuLiu;
        /// <summary>
        /// Both countdowns share this value. Starting at 11 makes the first shown value 10, because
        /// Update shows the truncated integer after subtracting the frame time.
        /// </summary>
        private float m_fCountDown = 11.0f;
        /// <summary>
        /// Holds the last whole second written to a timer label, so the text is only rewritten when
        /// the truncated value changes.
        /// </summary>
        private int CountDownInSeconds;
        /// <summary>
        /// m_iRightBtnNo is the button index (0 to 3) holding the correct answer, found in
        /// SetQuestionUI. m_iChooseBtnNo is the button picked by the player, by OnClickSuiBoZhuLiu
        /// or by the random pick.
        /// </summary>
        private int m_iRightBtnNo;
        private int m_iChooseBtnNo;
        private int m_iCurQuestionNo;
        private int m_iCurQuestionSeq;
        private int m_sysPlayerLevel;
        private int m_sysPlayerLevelSec;

        public ClientAnswerConf m_curQuestionConf = new ClientAnswerConf();
        public ExtraQuestionAwark extraAward = new ExtraQuestionAwark();
        public ExtraQuestionAwark extraAward1 = new ExtraQuestionAwark();

        /// <summary>
        /// Fetched in the field initializer, before Awake runs, because Awake already reads its
        /// extra award list and events.
        /// </summary>
        private AnswerQuestionsSys answerSys = (AnswerQuestionsSys)GameKernel.Get(EServiceType.AnswerQuestionsSys);

        void Awake()
        {
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            SceneActor player = actorMgr.GetHero();
            if (player != null)
            {
                m_sysPlayerLevel = player.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);
                // Levels are grouped by tens: level 37 gives section 3, which picks the extra
                // award rows below.
                m_sysPlayerLevelSec = m_sysPlayerLevel / 10;
            }

            // Rows with AwarkNode 5 and 10 are this section's extra awards. Find leaves the field
            // null when no row matches, and InitUI checks for that.
            extraAward = answerSys.m_ListExtraAward.Find(x => x.LevelSec == m_sysPlayerLevelSec && x.AwarkNode == 5);
            extraAward1 = answerSys.m_ListExtraAward.Find(x => x.LevelSec == m_sysPlayerLevelSec && x.AwarkNode == 10);

            // These handlers are removed again in OnDestroy.
            answerSys.m_evtStartCountDown += StartCountDown;
            answerSys.m_evtShowAnswerInfo += SetQuestionUI;
            answerSys.m_evtShowResult += ShowResult;
        }

        public void Start()
        {
            InitUI();
        }

        public void InitUI()
        {
            m_TexCurScore.text = "0";
            m_TexCorrectRate.text = "0";
            IGameTextManager TextMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            m_TexRules.text = TextMgr.GetGameText(ENMGameTextID.TEXTID_ANSWER_RULES);

            var singleAward = GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;
            // Only the first currency pair decides which money icon the start panel shows. When
            // the list is null, the stored singleAwardType is kept.
            List<AwardCurrencyPair> currAward = singleAward.GetActAward(answerSys.singleAwardID, ActorUtility.GetHeroLevel());
            if (currAward != null)
            {
                answerSys.singleAwardType = (int)currAward[0].eType;
            }

            if (answerSys.singleAwardType == (int)ActorConstants.ECurrencyType.EMNT_SILVERMONEY)
            {
                m_imgStartMoney.sprite = m_Silver;
            }

            if (answerSys.singleAwardType == (int)ActorConstants.ECurrencyType.EMNT_SILVERBIND)
            {
                m_imgStartMoney.sprite = m_BindSiver;
            }

            if (m_TexExpValue != null)
            {
                m_TexExpValue.text = answerSys.m_lExpNum.ToString();
            }
            if (m_TexMoneyValue != null)
            {
                m_TexMoneyValue.text = TextUtility.GetSilverStr(answerSys.m_iBindSilverNum);
            }

            // Help uses are capped at three; once the cap is reached, the help button starts
            // greyed.
            if (answerSys.m_iLuckyTimes >= 3)
            {
                UI_Utl.SetButtonGrey(m_BtnHelp.gameObject, true);
            }
            m_TexHelpTimes.text = "隨波逐流" + answerSys.m_iLuckyTimes.ToString() + "/3";

            if (extraAward != null)
            {
                // Only the first item of each extra award row is shown.
                int extraAwardID = extraAward.AwarkItem[0].Type;
                SetExtraAward(extraAwardID, m_TexExtraAward, m_IconExtraAward);
            }

            if (extraAward1 != null)
            {
                int extraAwardID1 = extraAward1.AwarkItem[0].Type;
                SetExtraAward(extraAwardID1, m_TexExtraAward1, m_IconExtraAward1);
            }
        }

        /// <summary>
        /// Fills one award slot from an item ID: the name comes from the item's base config and the
        /// icon from a built prop. An ID of 0 leaves the slot untouched.
        /// </summary>
        public void SetExtraAward(int _extraAwardID, Text AwardText, IconBox  m_IconBox)
        {
            if (_extraAwardID != 0)
            {
                IGamePropsSys propsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                ClientGoodsBaseInfo ExtraAwardConfigInfo = propsSys.GetPropsItemBaseAttrByItemID((uint)_extraAwardID);
                if (ExtraAwardConfigInfo != null)
                {
                    AwardText.text = ExtraAwardConfigInfo.ItemName;
                }
                GameProps awardProp = propsSys.BuildGameProps((uint)_extraAwardID);
                if (awardProp != null)
                {
                    m_IconBox.SetProps(awardProp, (int)PropsIconTipType.ICON_DETAIL_CONTENT);
                }
            }
        }

        /// <summary>
        /// Bound to answer button i. The chosen button gets the chosen sprite and stops being
        /// interactable, while the other buttons and help are greyed, so no second answer can be
        /// sent. The request sends the answer number mapped to that slot in m_iSelect, not the
        /// button index.
        /// </summary>
        public void OnClickAnswer(int i)
        {
            m_bIsChoose = true;
            m_iChooseBtnNo = i;
            UI_Utl.SetButtonGrey(m_BtnHelp.gameObject, true);
            for (int n = 0; n < m_btnChoices.Length; n++)
            {
                if (n == i)
                {
                    m_btnChoices[n].GetComponent<Image>().sprite = m_spriteChoose;
                    m_btnChoices[n].interactable = false;
                }
                else
                {
                    UI_Utl.SetButtonGrey(m_btnChoices[n].gameObject, true);
                }
            }
            if (answerSys != null)
            {
                answerSys.OnReqAnswerQuestion(m_iCurQuestionNo, answerSys.m_iSelect[i]);
            }
        }

        /// <summary>
        /// Selects the button already known to be right, counts one more help use on answerSys, and
        /// sends the request flagged with the lucky answer type.
        /// </summary>
        public void OnClickSuiBoZhuLiu()
        {
            m_bIsSuiBoZhuLiu = true;
            m_iChooseBtnNo = m_iRightBtnNo;
            for (int n = 0; n < m_btnChoices.Length; n++)
            {
                if (n == m_iChooseBtnNo)
                {
                    m_btnChoices[n].GetComponent<Image>().sprite = m_spriteChoose;
                    m_btnChoices[n].interactable = false;
                }
                else
                {
                    UI_Utl.SetButtonGrey(m_btnChoices[n].gameObject, true);
                }
            }
            UI_Utl.SetButtonGrey(m_BtnHelp.gameObject, true);
            answerSys.m_iLuckyTimes += 1;
            m_TexHelpTimes.text = "隨波逐流" + answerSys.m_iLuckyTimes.ToString() + "/3";
            answerSys.OnReqAnswerQuestion(m_iCurQuestionNo, answerSys.m_iSelect[m_iChooseBtnNo], YLNetData.ENM_ANSWER_TYPE.ENM_ANSWER_TYPE_LUCKY);
        }

        /// <summary>
        /// Only asks the voice system to switch room; the quiz state is not touched.
        /// </summary>
        public void OnClickHelpAnswer()
        {
            IVoiceSystem voiceSys = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            if (voiceSys != null)
            {
                voiceSys.RequestChangeVoiceRoom(ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY);
            }
        }

        /// <summary>
        /// Handles the answer reply. A reply for any question other than the current one is
        /// ignored.
        /// </summary>
        public void ShowResult()
        {
            var sys = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);

            CSResAnswerQuestion csResQa = answerSys.csResAnswerQuestion;
            if (csResQa != null && csResQa.iQuestionNo == m_iCurQuestionNo)
            {
                if (csResQa.bResult == 1)
                {
                    Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YLNetData.ENM_GameSound.ENM_GAMESOUND_ANSWER_TRUE);
                    // On a correct answer, the chosen button turns to the right sprite and its
                    // tick image is shown.
                    m_btnChoices[m_iChooseBtnNo].GetComponent<Image>().sprite = m_spriteRight;
                    m_btnChoices[m_iChooseBtnNo].GetComponent<Image>().material = null;
                    m_imgRight[m_iChooseBtnNo].gameObject.SetActive(true);
                }
                else
                {
                    Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YLNetData.ENM_GameSound.ENM_GAMESOUND_ANSWER_FALSE);
                    m_btnChoices[m_iChooseBtnNo].GetComponent<Image>().sprite = m_spriteWrong;
                    m_btnChoices[m_iChooseBtnNo].GetComponent<Image>().material = null;
                    m_imgWrong[m_iChooseBtnNo].gameObject.SetActive(true);
                    // On a wrong answer, the chosen button gets a cross, and the right button is
                    // un-greyed and given the right sprite so the player sees the answer.
                    UI_Utl.SetButtonGrey(m_btnChoices[m_iRightBtnNo].gameObject, false);
                    m_btnChoices[m_iRightBtnNo].interactable = false;
                    m_btnChoices[m_iRightBtnNo].GetComponent<Image>().sprite = m_spriteRight;
                    m_btnChoices[m_iRightBtnNo].GetComponent<Image>().material = null;
                }

                m_TexCorrectRate.text = csResQa.iRightQuestionNum.ToString() + "/" + csResQa.iTotalQuestionNum.ToString();

                m_TexScoreDelta.gameObject.SetActive(true);
                // The score gain is read back from the label. If it shows "20" and the reply's
                // score is 30, the text becomes "+10". InitUI and SetQuestionUI keep that label
                // numeric.
                m_TexScoreDelta.text = "+" + (csResQa.iScore - System.Convert.ToUInt32(m_TexCurScore.text)).ToString();
                m_TexCurScore.text = (csResQa.iScore).ToString();

                if (csResQa.stSingleAward.bAwardMoneyTypeNum != 0)
                {
                    m_TexMoneyDelta.gameObject.SetActive(true);
                    // Only the first money entry is added to the bound silver total kept on
                    // answerSys.
                    int iBaseMoneyChgNum = csResQa.stSingleAward.astAwardMoney[0].iValue;
                    m_TexMoneyDelta.text = "+" + TextUtility.GetSilverStr(iBaseMoneyChgNum);
                    answerSys.m_iBindSilverNum += iBaseMoneyChgNum;
                    m_TexMoneyValue.text = TextUtility.GetSilverStr(answerSys.m_iBindSilverNum);
                }

                m_TexExpDelta.gameObject.SetActive(true);
                ulong iAdd = csResQa.stSingleAward.ullAwardExp;
                m_TexExpDelta.text = "+" + iAdd.ToString();
                // The experience and silver totals accumulate on answerSys across questions and
                // are then pushed to the misc settings.
                answerSys.m_lExpNum += (long)iAdd;
                m_TexExpValue.text = answerSys.m_lExpNum.ToString();

                if (sys != null)
                {
                    sys.ReqModifySetting((int)ENMMiscSetting.ENM_MISCSETTING_BASE_MONEY, (int)(answerSys.m_iBindSilverNum));
                    sys.ReqModifySetting((int)ENMMiscSetting.ENM_MISCSETTING_ANSWER_EXP, (int)(answerSys.m_lExpNum));
                }
            }       
        }

        /// <summary>
        /// Timeout path: picks a random button from 0 to 3 (Range excludes its upper bound) and
        /// shows it as chosen. A coroutine sends it after half a second.
        /// </summary>
        public void ShowRandomResult()
        {
            m_iChooseBtnNo = UnityEngine.Random.Range(0, 4);
            UI_Utl.SetButtonGrey(m_BtnHelp.gameObject, true);
            for (int n = 0; n < m_btnChoices.Length; n++)
            {
                if (n == m_iChooseBtnNo)
                {
                    m_btnChoices[n].interactable = false;
                    m_btnChoices[n].GetComponent<Image>().sprite = m_spriteChoose;                         
                } 
                else
                {
                    UI_Utl.SetButtonGrey(m_btnChoices[n].gameObject, true);
                }
            }
            StartCoroutine(GetRandomResult());
        }

        IEnumerator GetRandomResult()
        {
            yield return new WaitForSeconds(0.5f);
            if (answerSys != null)
            {
                answerSys.OnReqAnswerQuestion(m_iCurQuestionNo, answerSys.m_iSelect[m_iChooseBtnNo]);
            }
        }

        /// <summary>
        /// Handles a new question. It restarts the 11-second answer timer, resets all buttons and
        /// help, reloads the counters from answerSys, and writes the four options.
        /// </summary>
        public void SetQuestionUI()
        {
            m_bAnswer = true;
            m_fCountDown = 11.0f;
            if (!m_goAnswerPanel.activeInHierarchy)
            {
                m_goAnswerPanel.SetActive(true);
            }
            // These two lines must run before m_iChooseBtnNo is reset below, because they clear
            // the tick or cross left on the previous question's chosen button.
            m_imgRight[m_iChooseBtnNo].gameObject.SetActive(false);
            m_imgWrong[m_iChooseBtnNo].gameObject.SetActive(false);
            // The answered count is the sequence minus one: on question 3 with two right answers,
            // the text is "2/2".
            m_TexCorrectRate.text = answerSys.m_iCorrectNum.ToString() + "/" + (answerSys.m_iQuestionSeq - 1).ToString();
            m_TexCurScore.text = answerSys.m_iCurScore.ToString();
            m_TexTimerTitle.gameObject.SetActive(true);

            for (int n = 0; n < m_btnChoices.Length; n++)
            {
                UI_Utl.SetButtonGrey(m_btnChoices[n].gameObject, false);
                m_btnChoices[n].interactable = true;
                m_btnChoices[n].GetComponent<Image>().sprite = m_spriteOrigBtn;
                m_btnChoices[n].GetComponent<Image>().material = m_orichooseMat;
            }
            if (answerSys.m_iLuckyTimes < 3)
            {
                UI_Utl.SetButtonGrey(m_BtnHelp.gameObject, false);
            }
           
            m_iChooseBtnNo = 0;
            m_iRightBtnNo = 0;
            m_bIsChoose = false;
            m_bIsSuiBoZhuLiu = false;
            m_iCurQuestionNo = answerSys.m_iQuestionNo;
            m_iCurQuestionSeq = answerSys.m_iQuestionSeq;
            m_TexProgress.text = "第" + m_iCurQuestionSeq.ToString() + "/10";

            m_TexExpDelta.text = string.Empty;
            m_TexScoreDelta.text = string.Empty;
            m_TexMoneyDelta.text = string.Empty;
            
            m_curQuestionConf = answerSys.GetQusetionConfByID(m_iCurQuestionNo);
            if (m_curQuestionConf != null)
            {
                m_goContent.SetActive(true);
                m_TexQuestionDes.text = answerSys.m_questionConfBinStringTable.GetStringByID(m_curQuestionConf.QuestionName);
                string[] str = new string[] { "A.", "B.", "C.", "D." };
                for (int i = 0; i < 4; i++)
                {
                    // m_iSelect holds a 1-based answer number per button, with 0 meaning an empty
                    // slot; number 2 reads Answers[1]. The slot whose number equals RightAswer
                    // becomes m_iRightBtnNo, which stays 0 if none match.
                    if (answerSys.m_iSelect[i] != 0)
                    {
                        string answer = StringUtility.UTF8BytesToString(ref m_curQuestionConf.Answers[answerSys.m_iSelect[i] - 1]);
                        if (m_btnChoices[i] != null)
                        {
                            m_btnChoices[i].GetComponentInChildren<Text>().text = str[i] + answer;
                        }
                        if (answerSys.m_iSelect[i] == m_curQuestionConf.RightAswer)
                        {
                            m_iRightBtnNo = i;
                        }
                    }
                }
            }
            else
            {
                // With no question config, the content area is hidden and the buttons keep their
                // old text.
                m_goContent.SetActive(false);
            }
        }

        /// <summary>
        /// Only arms the flag; Update runs the countdown itself.
        /// </summary>
        public void StartCountDown()
        {
            m_bStart = true;
        }

        /// <summary>
        /// Switches to the end panel and fills the totals from csNotifyAwardInfo. The money icon
        /// follows the first money entry's type; with no money entry, the total shows a fixed zero
        /// string.
        /// </summary>
        public void ShowOverResult()
        {
            m_goStartPanel.SetActive(false);
            m_goAnswerPanel.SetActive(false);
            m_goEndPanel.SetActive(true);
            if (m_imgNPC != null)
            {
                m_imgNPC.gameObject.SetActive(false);
                UI_Utl.LoadNpcPortrait(50001, m_imgNPC);
            }

            CSNotifyAwardInfo csNotifyAwardInfo = answerSys.csNotifyAwardInfo;
            if (csNotifyAwardInfo != null)
            {
                m_TexTotalCorrect.text = csNotifyAwardInfo.iRightQuestionNum.ToString() + "/" + csNotifyAwardInfo.iTotalQuestionNum.ToString();
                m_TexTotalScore.text = csNotifyAwardInfo.iTotalScore.ToString();
                m_TexTotalExp.text = csNotifyAwardInfo.stTotalSingleAward.ullAwardExp.ToString();
                if (csNotifyAwardInfo.stTotalSingleAward.bAwardMoneyTypeNum != 0)
                {
                    if (csNotifyAwardInfo.stTotalSingleAward.astAwardMoney[0].bType == (byte)ENMAwardType.ENM_AWARD_SILVERMONEY)
                    {
                        m_imgEndMoney.sprite = m_Silver;
                    }
                    if (csNotifyAwardInfo.stTotalSingleAward.astAwardMoney[0].bType == (byte)ENMAwardType.ENM_AWARD_SILVERBIND)
                    {
                        m_imgEndMoney.sprite = m_BindSiver;
                    }

                    m_TexTotalMoney.text = TextUtility.GetSilverStr(csNotifyAwardInfo.stTotalSingleAward.astAwardMoney[0].iValue);
                }
                else
                {
                    m_TexTotalMoney.text = "0文";
                }

                if (csNotifyAwardInfo.bExtraAwardExist != 0 && csNotifyAwardInfo.stTotalExtraAward.bAwardItemTypeNum != 0)
                {
                    // Award item i fills slot i of m_goExtraGet and m_IconExtraGet, using the item
                    // count from the reply.
                    for (int i = 0; i < csNotifyAwardInfo.stTotalExtraAward.bAwardItemTypeNum; i++)
                    {
                        if (csNotifyAwardInfo.stTotalExtraAward.astAwardItem[i] != null)
                        {
                            m_goExtraGet[i].gameObject.SetActive(true);
                            uint iExtraAwardResID = csNotifyAwardInfo.stTotalExtraAward.astAwardItem[i].dwItemNo;
                            IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                            GameProps awardProp = propsSys.BuildGameProps(iExtraAwardResID);
                            if (awardProp != null)
                            {
                                awardProp.Count = csNotifyAwardInfo.stTotalExtraAward.astAwardItem[i].iItemNum;
                                m_IconExtraGet[i].SetProps(awardProp, (int)PropsIconTipType.ICON_COUNT);
                            }
                        }
                    }
                }
            }

        }

        void Update()
        {
            // Pre-start countdown. It ends as soon as a question arrives (m_bAnswer) or the time
            // runs out. It then hides the countdown and resets m_fCountDown to 11, so the answer
            // timer starts from a full value.
            if (m_bStart)
            {
                if (!m_bAnswer && m_fCountDown >= 0.0f)
                {
                    // Trace: 11.0 minus a 0.02 frame gives 10.98, which truncates to 10. That
                    // differs from the stored second, so the label becomes "10".
                    m_fCountDown -= Time.deltaTime;
                    int newCdInSec = (int)m_fCountDown;
                    if (newCdInSec != CountDownInSeconds)
                    {
                        CountDownInSeconds = newCdInSec;
                        m_TexStartCountDown.text = ((int)m_fCountDown).ToString();
                    }
                }
                else
                {
                    m_goCountDown.SetActive(false);
                    m_bStart = false;//以此控制只倒计时一次
                    m_fCountDown = 11.0f; //给定下次开始倒计时大于10的数
                }
            }

            // Answer timer. The subtraction happens inside the check, so the value can drop below
            // zero for one frame (shown as 0) before the else branch ends the question.
            if (m_bAnswer)
            {
                if (m_fCountDown >= 0.0f)
                {
                    m_fCountDown -= Time.deltaTime;
                    int newCdInSec = (int)m_fCountDown;
                    if (newCdInSec != CountDownInSeconds)
                    {
                        CountDownInSeconds = newCdInSec;
                        m_TexTimer.text = ((int)m_fCountDown).ToString();
                    }
                }
                else
                {
                    m_bAnswer = false;
                    m_TexTimerTitle.gameObject.SetActive(false);
                    UI_Utl.SetButtonGrey(m_BtnHelp.gameObject, true);
                    // A random answer is only sent when the player neither answered nor used help.
                    if (!m_bIsChoose && !m_bIsSuiBoZhuLiu)
                        ShowRandomResult();
                }
            }

            // This is polled rather than evented. The flag is cleared after one showing, so the
            // end panel is filled once.
            if (answerSys.bIsOver)
            {
                ShowOverResult();
                answerSys.bIsOver = false;
            }
        }

        /// <summary>
        /// Requests exit and destroys this UI. It also clears the question number and sequence on
        /// the shared answerSys, so a later session starts from zero.
        /// </summary>
        public void OnClickClose()
        {
            answerSys.OnReqExsitAnswer();
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_AnswerQuestionsUI);
            }
            answerSys.m_iQuestionNo = 0;
            answerSys.m_iQuestionSeq = 0;
        }

        /// <summary>
        /// Unsubscribes the Awake handlers first, then drops every reference to scene objects and
        /// data.
        /// </summary>
        private void OnDestroy()
        {
            answerSys.m_evtStartCountDown -= StartCountDown;
            answerSys.m_evtShowAnswerInfo -= SetQuestionUI;
            answerSys.m_evtShowResult -= ShowResult;

            m_TexCorrectRate = null;
            m_TexCurScore = null;
            m_TexRules = null;
            m_TexScoreDelta = null;
            m_TexExpValue = null;
            m_TexExpDelta = null;
            m_TexMoneyValue = null;
            m_TexMoneyDelta = null;
            m_TexStartCountDown = null;
            m_TexExtraAward = null;
            m_TexExtraAward1 = null;
            m_TexProgress = null;
            m_TexTimer = null;
            m_TexTimerTitle = null;
            m_TexQuestionDes = null;
            m_TexTotalCorrect = null;
            m_TexTotalScore = null;
            m_TexTotalExp = null;
            m_TexTotalMoney = null;
            m_TexHelpTimes = null;

            m_IconExtraAward = null;
            m_IconExtraAward1 = null;
            for (int i = 0; i < m_goExtraGet.Length; i++)
            {
                m_goExtraGet[i] = null;
            }
            for (int i = 0; i < m_IconExtraGet.Length; i++)
            {
                m_IconExtraGet[i] = null;
            }

            m_goStartPanel = null;
            m_goCountDown = null;
            m_goAnswerPanel = null;
            m_goContent = null;
            m_goEndPanel = null;

            m_BtnHelp = null;
            if (m_btnChoices != null)
            {
                for (int i = 0; i < m_btnChoices.Length; i++)
                {
                    m_btnChoices[i] = null;
                }
                m_btnChoices = null;
            }
            if (m_imgRight != null)
            {
                for (int i = 0; i < m_imgRight.Length; i++)
                {
                    m_imgRight[i] = null;
                }
                m_imgRight = null;
            }
            if (m_imgWrong != null)
            {
                for (int i = 0; i < m_imgWrong.Length; i++)
                {
                    m_imgWrong[i] = null;
                }
                m_imgWrong = null;
            }
            m_imgStartMoney = null;
            m_imgEndMoney = null;
            m_imgNPC = null;
            m_Silver = null;
            m_BindSiver = null;
            m_spriteOrigBtn = null;
            m_spriteChoose = null;
            m_spriteWrong = null;
            m_spriteRight = null;
            m_orichooseMat = null;

            m_curQuestionConf = null;
            extraAward = null;
            extraAward1 = null;
            answerSys = null;

        }
    }
}
