/*
 * A Unity form for sending a red packet. It offers area, minimum-level and equipment combo boxes,
 * a portion count and an amount, with limits taken from the server's bonus configuration held by
 * the lucky-money system. Amounts are typed and shown in units of YLConstant.Wan, while bonusMoney
 * keeps the full value. Start fills the choice lists and limits, writes default values, then
 * subscribes the handlers, so those defaults raise no change events. Edits are clamped to the
 * limits and the tax and total labels are recomputed from the parsed values. OnClickSendBtn builds
 * the request only after the money check passes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using CyteTia;
using net;

public class SetLuckyMoneyUI : MonoBehaviour
{
    public ComboBox areaItem;
    public ComboBox levelItem;
    public ComboBox equipItem;
    public InputField numText;
    public InputField moneyText;
    public Text taxText;
    public Text totalMoneyText;
    public InputField wishText;

    private ILuckyMoneySys m_luckyMoneySys;
    private IDestinySys m_destinySys;
    private IGameTextManager m_gameTextMgr;

    //init index
    private int areaIndex;
    private int levelIndex;
    private int equipIndex;

    //init money and num
    private int bonusMoney;
    private int bonusNum;
    private int minNum;
    private int maxNum;
    /// <summary>
    /// Set only in AreaItemValueChange, so until an area is picked it holds its default 0.
    /// </summary>
    private int minMoney;
    private int maxMoney;
    private int minMoneyFamily;
    private int minMoneyCountry;
    private int minMoneyAlliance;

    //server configs
    private CSNotifyBonusConf m_bonusConf;
    private float taxRate;
    private int taxBase;

    //stringList for ylcomboitem
    private List<string> areaArr;
    private List<string> levelArr;
    private List<string> equipArr;

    void Start()
    {
        m_luckyMoneySys = GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
        m_destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        m_gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        
        // Read once; the limits and tax below are fixed for the life of this form.
        m_bonusConf = m_luckyMoneySys.m_bonusConf;

        areaArr = new List<string>();
        levelArr = new List<string>();
        equipArr = new List<string>();

        // Must run before InitBaseInfo, which reads minNum and the level list built here.
        InitYLComboxArr();
        InitBaseInfo();
        RegisterEventHandlers();
    }

    private void InitYLComboxArr()
    {
        areaArr.Add("家族");
        areaArr.Add("本國");
        areaArr.Add("盟國");

        // The level list holds the configured minimum level, the hero's level minus 20, then minus
        // 10. For example, level 60 with a minimum of 30 gives "30", "40", "50".
        int level = m_destinySys.LevelSealInfo.iLevel;
        string levelStr1, levelStr2;
        int llevel = m_bonusConf.iMinLevel;
        levelStr1 = (level - 10).ToString();
        levelStr2 = (level - 20).ToString();
        levelArr.Add(llevel.ToString());
        levelArr.Add(levelStr2);
        levelArr.Add(levelStr1);

        equipArr.Add("不限");
        equipArr.Add("3星套");
        equipArr.Add("6星套");
        equipArr.Add("9星套");
        equipArr.Add("12星套");

        minNum = m_bonusConf.iMinPortionNum;
        maxNum = m_bonusConf.iMaxPortionNum;

        // Config values are divided by YLConstant.Wan with integer division, so any remainder is
        // dropped.
        maxMoney = m_bonusConf.iMaxSilverBonusValue / YLConstant.Wan;
        minMoneyFamily = m_bonusConf.iMinFamilySilverBonusValue / YLConstant.Wan;
        minMoneyCountry = m_bonusConf.iMinCountrySilverBonusValue / YLConstant.Wan;
        minMoneyAlliance = m_bonusConf.iMinAllySilverBonusValue / YLConstant.Wan;
    }

    //初始化组件
    private void RegisterEventHandlers()
    {
        areaItem.ComboBoxClickEvent -= AreaItemValueChange;
        areaItem.ComboBoxClickEvent += AreaItemValueChange;

        levelItem.ComboBoxClickEvent -= LevelItemValueChange;
        levelItem.ComboBoxClickEvent += LevelItemValueChange;

        equipItem.ComboBoxClickEvent -= EquipItemValueChange;
        equipItem.ComboBoxClickEvent += EquipItemValueChange;

        numText.onValueChange.AddListener(OnValueChangeHandle);
        moneyText.onValueChange.AddListener(OnValueChangeHandle);

        numText.onEndEdit.AddListener(OnEndEditNumHandle);
        moneyText.onEndEdit.AddListener(OnEndEditMoneyHandle);

    }

    private void UnRegisterEventHandlers()
    {
        areaItem.ComboBoxClickEvent -= AreaItemValueChange;
        levelItem.ComboBoxClickEvent -= LevelItemValueChange;
        equipItem.ComboBoxClickEvent -= EquipItemValueChange;

        numText.onValueChange.RemoveListener(OnValueChangeHandle);
        moneyText.onValueChange.RemoveListener(OnValueChangeHandle);

        numText.onEndEdit.RemoveListener(OnEndEditNumHandle);
        moneyText.onEndEdit.RemoveListener(OnEndEditMoneyHandle);
    }

    private void InitBaseInfo()
    {
        //provide sever information by serve confs.
        taxRate = m_bonusConf.fFeePercent;
        taxBase = m_bonusConf.iFeeBase;

        string content = string.Empty;
        m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_LUCKYMONEY_WISH_TEXT, out content);
        wishText.text = content;

        numText.text = minNum.ToString();
        moneyText.text = minMoney.ToString();

        InitNumAndMoney();

        areaIndex = 0;
        // Starts at the first level entry, the configured minimum, matching the combo box's first
        // item.
        levelIndex = int.Parse(levelArr[0]);
        equipIndex = 0;

        areaItem.InitComboBoxList(areaArr);
        levelItem.InitComboBoxList(levelArr);
        equipItem.InitComboBoxList(equipArr);


        UpdatePanelInfo();
    }

    private void InitNumAndMoney()
    {
        // On a failed parse the previous bonusNum or bonusMoney stays in place.
        int num;
        //input num part
        if (int.TryParse(numText.text, out num))
        {
            bonusNum = num;
        }

        //input money part
        if (int.TryParse(moneyText.text, out num))
        {
            bonusMoney = num * YLConstant.Wan;
        }
    }

    private void AreaItemValueChange(int index, string content)
    {
        areaIndex = index;

        // An index outside 0..2 leaves minMoney unchanged.
        switch (index)
        {
            case 0:
                {
                    minMoney = minMoneyFamily;
                }
                break;
            case 1:
                {
                    minMoney = minMoneyCountry;
                }
                break;
            case 2:
                {
                    minMoney = minMoneyAlliance;
                }
                break;
        }

        //send red packets have default money
        numText.text = minNum.ToString();
        moneyText.text = minMoney.ToString();

        UpdatePanelInfo();
    }

    private void LevelItemValueChange(int index, string content)
    {
        levelIndex = int.Parse(content);
    }

    private void EquipItemValueChange(int index, string content)
    {
        equipIndex = index;
    }

    /// <summary>
    /// Runs on every keystroke; it caps only at the maximum or zero, and leaves empty or non-numeric
    /// text as it is.
    /// </summary>
    private void OnValueChangeHandle(string str)
    {
        int count;
        bool countParsed = int.TryParse(numText.text, out count);
        // Out-of-range values are rewritten here, but the tax and total labels are not refreshed
        // until editing ends or a button is pressed.
        if (countParsed && count >= maxNum)
        {
            numText.text = maxNum.ToString();
        }
        else if (countParsed && count <= 0)
        {
            numText.text = "0";
        }

        int money;
        bool moneyParsed = int.TryParse(moneyText.text, out money);
        if (moneyParsed && money >= maxMoney)
        {
            moneyText.text = maxMoney.ToString();
        }
        else if (moneyParsed && money <= 0)
        {
            moneyText.text = "0";
        }
    }

    //it needs to update some UI information when click botton.
    private void UpdatePanelInfo()
    {
        InitNumAndMoney();

        // bonusMoney * taxRate is computed as a float and rounded with Math.Round, which sends .5
        // to the even neighbour. For example, bonusMoney 100000, a rate of 0.05 and a base of 1000
        // give a tax of 6000 and a total of 106000.
        int taxAfter = (int)Math.Round((double)(bonusMoney * taxRate))+ taxBase;
        int totalMoney = bonusMoney + taxAfter;

        totalMoneyText.text = TextUtility.GetSilverStr(totalMoney);
        taxText.text = TextUtility.GetSilverStr(taxAfter);
    }

    void OnDestroy()
    {
        // Removes every listener added in RegisterEventHandlers, including those on the input
        // fields.
        UnRegisterEventHandlers();
        areaItem = null;
        levelItem = null;
        equipItem = null;
        numText = null;
        moneyText = null;
        taxText = null;
        totalMoneyText = null;
        wishText = null;
    }

#region OnClickFunctions
    public void OnClickClose()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_SetLuckyMoneyUI, false);
        }
    }

    public void OnClickSubNum()
    {
        // int.Parse throws on empty or non-numeric text. Stepping below minNum snaps back to
        // minNum, so pressing minus at the minimum leaves the value unchanged.
        int num = int.Parse(numText.text);
        num--;

        if (num > maxNum)
        {
            numText.text = maxNum.ToString();
        }
        else if (num < minNum)
        {
            numText.text = minNum.ToString();
        }
        else
        {
            numText.text = num.ToString();
        }

        UpdatePanelInfo();
    }

    public void OnClickAddNum()
    {
        // Same clamp as the minus button: minNum - 1 or maxNum + 1 snap to the nearest limit.
        int num = int.Parse(numText.text);
        num++;

        if (num > maxNum)
        {
            numText.text = maxNum.ToString();
        }
        else if (num < minNum)
        {
            numText.text = minNum.ToString();
        }
        else
        {
            numText.text = num.ToString();
        }

        UpdatePanelInfo();
    }

    public void OnClickSubMoney()
    {
        // Amounts step by one Wan unit and are clamped to minMoney..maxMoney.
        int num = int.Parse(moneyText.text);
        num--;

        if (num > maxMoney)
        {
            moneyText.text = maxMoney.ToString();
        }
        else if (num < minMoney)
        {
            moneyText.text = minMoney.ToString();
        }
        else
        {
            moneyText.text = num.ToString();
        }

        UpdatePanelInfo();
    }

    public void OnClickAddMoney()
    {
        int num = int.Parse(moneyText.text);
        num++;

        if (num > maxMoney)
        {
            moneyText.text = maxMoney.ToString();
        }
        else if (num < minMoney)
        {
            moneyText.text = minMoney.ToString();
        }
        else
        {
            moneyText.text = num.ToString();
        }

        UpdatePanelInfo();
    }

    private void OnEndEditNumHandle(string str)
    {
        int num;
        // Text that cannot be parsed becomes int.MinValue, which falls into the below-minimum
        // branch and is replaced by minNum; an in-range value is kept as typed.
        if (!int.TryParse(numText.text, out num))
        {
            num = int.MinValue;
        }

        if (num > maxNum)
        {
            numText.text = maxNum.ToString();
        }
        else if (num < minNum)
        {
            numText.text = minNum.ToString();
        }

        UpdatePanelInfo();
    }

    private void OnEndEditMoneyHandle(string str)
    {
        int num;
        // As for the count: unparseable text becomes minMoney, values above the cap become
        // maxMoney.
        if (!int.TryParse(moneyText.text, out num))
        {
            num = int.MinValue;
        }

        if (num > maxMoney)
        {
            moneyText.text = maxMoney.ToString();
        }
        else if (num < minMoney)
        {
            moneyText.text = minMoney.ToString();
        }

        UpdatePanelInfo();
    }

    //when click the btn,it will send packet.
    public void OnClickSendBtn()
    {

        // The request is built only inside the callback, which receives control after the silver
        // check for bonusMoney.
        Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER, bonusMoney,
            () =>
            {
                CSReqSendBonus reqSendLM = new CSReqSendBonus();
                // Areas 0..2 are sent as range types 1..3, the values GetLuckyMoneyUI maps back to
                // area labels.
                reqSendLM.bRangeType = (byte)(areaIndex+1);
                reqSendLM.iLevel = levelIndex;
                reqSendLM.bEquipType = (byte)equipIndex;
                reqSendLM.iBonusValue = bonusMoney;
                // The count is narrowed to ushort and the wish text is written as UTF-8 into the
                // request's description field.
                reqSendLM.wBonusPortionNum = (ushort)bonusNum;
                StringUtility.StringToUTF8Bytes(wishText.text, ref reqSendLM.szBonusDescription);
                // 发送红包
                m_luckyMoneySys.ReqSendLuckyMoney(reqSendLM);
            }
        );
    }

    //selet the default area value;
    public static void OpenSetLuckyMoney(AreaEnum area)
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys == null)
        {
            return;
        }

        // Each case loads the form and, once the object exists, picks the matching area in the
        // combo box; any other area value loads nothing.
        switch (area)
        {
            case AreaEnum.Family:
                {
                    uiSys.ReqLoadUI(UIID.UIID_SetLuckyMoneyUI, null, null, UILayer.UILayer_Dynamic, 
                        delegate (object para, GameObject go)
                        {
                            if (go != null)
                            {
                                SetLuckyMoneyUI slmUI = go.GetComponent<SetLuckyMoneyUI>();
                                
                                slmUI.areaItem.OnClickItem(0);
                                                                   
                            }
                        });
                }
                break;
            case AreaEnum.MyCountry:
                {
                    uiSys.ReqLoadUI(UIID.UIID_SetLuckyMoneyUI, null, null, UILayer.UILayer_Dynamic, 
                    delegate (object para, GameObject go)
                        {
                            if (go != null)
                            {
                                SetLuckyMoneyUI slmUI = go.GetComponent<SetLuckyMoneyUI>();

                                slmUI.areaItem.OnClickItem(1);
                            }
                        });
                }
                break;
            case AreaEnum.AllyCountry:
                {
                    uiSys.ReqLoadUI(UIID.UIID_SetLuckyMoneyUI, null, null, UILayer.UILayer_Dynamic, 
                    delegate (object para, GameObject go)
                        {
                            if (go != null)
                            {
                                SetLuckyMoneyUI slmUI = go.GetComponent<SetLuckyMoneyUI>();

                                slmUI.areaItem.OnClickItem(2);
                            }
                        });
                }
                break;
        }
    }
#endregion
}
