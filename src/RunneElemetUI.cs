/*
 * A Unity component that displays one rune slot, using a RunneElementData it owns to fill the
 * icon, lock image, level text and effect descriptions. Init fills the data and runs the full
 * refresh. OnLearnNewSkill reruns only the state-dependent part, and only when the learned spell
 * matches this slot. The toggle and the dot image together mark selection. OnReqUpgradeRunne looks
 * up the bind-silver cost of the next rune level and sends the learn request to the game server
 * from inside the money check's callback.
 */
using net;
using System;
using UnityEngine.UI;
using CyteTia;
using bralevan;
using UnityEngine;

public class RunneElemetUI : MonoBehaviour
{
    public GameObject   m_EleRoot;              //控制当前符文元素显示
    public Toggle       m_Toggle;               //上面显示的抽屉的toggle;
    public Button       m_Btn;                  //下部分符文的按钮
    public Image        m_Dot;                  //小圆点
    public GameObject   m_MaxLevelFlag;         

    /// ******编辑器配置******
    public Image        m_RunneImg;             //符文图标
    public Image        m_RunneLockImg;         //符文锁图标
    public GameObject   m_RunneLevelObj;        //符文当前等级Obj
    public Text         m_RunneLevel;           //符文当前等级
    public Text         m_RunneName;            //符文名字
    public Text         m_RunneCurDesc;         //符文当前等级对应的属性
    public Text         m_RunneNextDesc;        //符文下一级对应的属性
    
    //符文元素数据
    private RunneElementData m_stRunneData = new RunneElementData();
    public RunneElementData RunneEleData
    {
        get { return m_stRunneData; }
    }

    void Awake()
    {
        // Subscribing in Awake makes the dot follow the toggle from its first change.
        if (null != m_Toggle)
            m_Toggle.onValueChanged.AddListener(OnSelectStateChangeHandler);
    }

    void OnDestroy()
    {
        m_EleRoot = null;
        m_Toggle = null;
        m_Btn = null;
        m_Dot = null;
        m_MaxLevelFlag = null;
        m_RunneImg = null;
        m_RunneLockImg = null;
        m_RunneLevelObj = null;
        m_RunneLevel = null;
        m_RunneName = null;
        m_RunneCurDesc = null;
        m_RunneNextDesc = null;
        m_stRunneData = null;
    }

    //显示/隐藏当前元素的内容区域
    public void ShowEleUI(bool bShow)
    {
        if(null!=m_EleRoot)
            m_EleRoot.SetActive(bShow);
        // Showing or hiding the content always hides the dot; SelectEleUI or the toggle turning on
        // brings it back.
        if (null != m_Dot)
            m_Dot.gameObject.SetActive(false);
    }

    public void SelectEleUI()
    {
        // Setting isOn fires onValueChanged only when the value changes, which shows the dot
        // through OnSelectStateChangeHandler. The explicit dot call covers a toggle that was
        // already on.
        if (null != m_Toggle)
            m_Toggle.isOn = true;
        if (null != m_Dot)
            m_Dot.gameObject.SetActive(true);
    }

    //抽屉按钮状态改变
    public void OnSelectStateChangeHandler(bool bValue)
    {
        if (null != m_Dot)
            m_Dot.gameObject.SetActive(bValue);
    }

    //*******************************符文数据初始化 *************************************
    //根据技能编号和符文编号初始化当前符文槽位数据
    public void Init(uint uiSpellNo, SkillRunneDataConf stRunneData)
    {
        // Must run before RefreshUI, which reads the name and icon key copied here.
        m_stRunneData.Init(uiSpellNo, stRunneData);
        RefreshUI();
    }

    //主界面学习新技能,检测学习的技能编号是否是自己,是刷新技能文字信息
    public void OnLearnNewSkill(uint uiSpellNo)
    {
        // Only slots of the matching spell refresh, and only their state-dependent widgets; the
        // name and icon come from config and are not reloaded.
        if (m_stRunneData.m_uiSpellNo == uiSpellNo)
        {
            RefreshCommonData();
        }
    }

    //向服务器发送符文升级请求
    public void OnReqUpgradeRunne()
    {
        // Targets the next rune level ID, built with spell level 0; an unlearned rune requests its
        // entry ID with rune level 0.
        uint uiLearnSpellID = m_stRunneData.NextLevelRunneID();
        // Stays 0 when the skill system or the learn config is missing, so the money check then
        // runs against a zero cost.
        int iCostSilver = 0;
        var skillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (skillSys != null)
        {

            SkillLearnConfData stLearnConfData = skillSys.GetSkillLearnDataBySpellID(uiLearnSpellID, false);
            if (stLearnConfData != null)
            {
                iCostSilver = stLearnConfData.CostBindSilver;
            }
           
        }
           

        // The request is built and sent only when CheckMoneyIsEnough invokes this callback;
        // uiLearnSpellID is captured from before the check.
        MoneyManager.Instance.CheckMoneyIsEnough(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, iCostSilver, () =>
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)EnmCSCmd.ENM_CS_CMD_REQUEST_LEARN_SKILL, 0);
            msg.stBody.stRequestLearnSkill.dwSpellID = uiLearnSpellID;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false);
        });
    }
       
    //*********************************界面显示***********************************
    private void RefreshUI()
    {
        ShowEleUI(true);
        if (m_RunneName != null)
            m_RunneName.text = m_stRunneData.m_strRunneName;

        if (null != m_RunneImg)
        {
            // A null sprite hides the icon object instead of showing an empty image.
            Sprite stRunneImage = SkillSys.GetRunneImgae(m_stRunneData.m_strRunneIcon);
            if (null != stRunneImage)
            {
                m_RunneImg.gameObject.SetActive(true);
                m_RunneImg.sprite = stRunneImage;
            }
            else
                m_RunneImg.gameObject.SetActive(false);        //图标加载失败
        }
        // OnLearnNewSkill reuses RefreshCommonData, so visuals that depend on learning state
        // belong there rather than in RefreshUI.
        RefreshCommonData();
    }

    //*********************************界面显示***********************************
    private void RefreshCommonData()
    {
        // All three flags are read from the skill system once, here, and drive every widget below.
        bool bLocked        = m_stRunneData.IsRunneLocked();
        bool bLearned       = m_stRunneData.IsRunneLearnd();
        bool bMaxLearLevel  = m_stRunneData.LearndMaxLevelRunne();


        if ( null!= m_RunneLockImg)
        {
            m_RunneLockImg.gameObject.SetActive(bLocked);
        }

        if ( null!= m_RunneImg)
        {
            if (bLocked) 
            {
                UI_Utl.SetButtonGrey(m_RunneImg.gameObject, true, PublicResource.data.RunneGrayMaterial);
            }
            else 
            {
                UI_Utl.SetButtonGrey(m_RunneImg.gameObject, false, PublicResource.data.RunneNormalMaterial);
            }
        }
       
        if( null != m_RunneCurDesc)
        {
            // Before the rune is learned, the current tip is labelled as the unlock effect; after
            // that, as the current effect.
            if (!bLearned)
            {
                m_RunneCurDesc.text = String.Format("解鎖效果:{0}", m_stRunneData.CurLevelRunneTips());
            }
            else
            {
                m_RunneCurDesc.text = String.Format("當前效果:{0}", m_stRunneData.CurLevelRunneTips());
                
            }
        }

        if( null != m_RunneNextDesc)
        {
                        
            // At max level the next-effect line is hidden whatever the learned state. Below max it
            // shows only for learned runes, filled from NextLevelRunneTips.
            if(bMaxLearLevel)
            {
                m_RunneNextDesc.gameObject.SetActive(false);
            }
            else
            {
                m_RunneNextDesc.gameObject.SetActive(bLearned);
                if (bLearned)
                {
                    m_RunneNextDesc.text = String.Format("下級效果:{0}", m_stRunneData.NextLevelRunneTips());
                }
            }
        }

        if ( null != m_RunneLevelObj)
        {
            m_RunneLevelObj.SetActive(bLearned);
            if (null != m_RunneLevel && bLearned)
            {
                // Shows the one-based count from GetRunneLearnLevel, so stored level 0 displays as
                // 1.
                m_RunneLevel.text = m_stRunneData.GetRunneLearnLevel().ToString();
            }
        }

        if (null != m_MaxLevelFlag)
        {
            m_MaxLevelFlag.SetActive(bMaxLearLevel);
        }
    }
}
