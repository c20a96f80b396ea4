/*
 * Drives the military rank window. It reads the rank table and the player's current rank and merit
 * from the military manager, then builds four parts from template objects: a detail panel, an
 * attribute panel, an award panel and a scrollable list of all ranks. Clicking a rank entry other
 * than the current one rebuilds the detail, attribute and award panels for that rank as a preview
 * with the action buttons hidden, while clicking the current rank rebuilds everything for the real
 * state. Requests go out through the manager, and its ResLevelUp, ResAward and ResAwardStatus
 * events come back to handlers that re-request the award status, rebuild panels and set the
 * level-up and salary buttons in InitButton. The Init* builders share m_CurMilitaryLevel, which
 * each reloads from the preview or real level before use, and the clone lists, whose objects
 * DestroyAllCache destroys before a rebuild.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using CyteTia;
using net;
using pelnelix;
using CyteTia.Framework;

public class MilitaryUI : MonoBehaviour
{
    private const int MaxAttributeNum = 4;
    private const int MaxAwardNum = 4;
    /// <summary>
    /// Row background sprites: InitRankPanel uses index 0 for ranks above and below the current one
    /// and index 1 for the current rank.
    /// </summary>
    public Sprite[] m_SpriteRankBg;//精灵资源数组
    /// <summary>
    /// Indexed by a rank's IconColor minus one, so IconColor 1 picks element 0; an IconColor of 0
    /// or one past the array length would be out of range.
    /// </summary>
    public Sprite[] m_IconColorArr;//颜色
    public Image m_IconDetail;//当前军衔的icon
    public Image m_IconDetailBg;//底图颜色icon
    public Text m_MilitaryName;//军衔名字
    public Text m_WuxunExp;//武勋值
    public Text m_WuxunExpToday;//今日武勋获取
    public Button m_ReqLevelUp;//升级按钮
    public Button m_ReqAward;//领取俸禄

    public GameObject m_AttributeTemplate;//属性模板项
    public GameObject m_AwardTemplate;//奖励模板项
    public GameObject m_RankTemplate;//军衔模板项

    public GameObject m_AttributeLayout;//属性父节点
    public GameObject m_AwardLayout;//奖励父节点
    public GameObject m_RankLayout;//军衔父节点

    /// <summary>
    /// Applied to both the background and the icon of rank entries above the current rank.
    /// </summary>
    public Material m_GrayMat;

    private IMilitaryManager m_MilitaryMgr = null;//军衔管理器
    private IDataCenter m_DataCenter = null;//数据中心
    private ISpriteManager m_SpriteMgr = null;//精灵资源
    private ITitleManager m_TitleMgr = null;//称谓
    private ICurrencySys m_currencySys = null;
    private IActorManager m_ActorMgr = null;//人物管理器

    private CyteTia.BinStringTable binStringTable = null;//字符串map
    private Dictionary<uint, CMilitaryLevelConf> m_DicMilitaryConf;//军衔表
    /// <summary>
    /// The level the Init* builders render; each overwrites it from m_FakeMilitaryLevel or the
    /// manager's level, and InitButton resets it to the real level.
    /// </summary>
    private uint m_CurMilitaryLevel;//当前军衔
    /// <summary>
    /// Rank picked in the list for preview; m_useFake is true only around the InitPreView call in
    /// ProxyFunc, so every other refresh shows the real rank.
    /// </summary>
    private uint m_FakeMilitaryLevel;//预览军衔
    private bool m_useFake;//是否预览

    /// <summary>
    /// Clones created by the panel builders, kept so DestroyAllCache can destroy them before the
    /// panels are rebuilt.
    /// </summary>
    private List<GameObject> m_listAttribute = new List<GameObject>();
    private List<GameObject> m_listAward = new List<GameObject>();
    private List<GameObject> m_listRank = new List<GameObject>();//cache

    /// <summary>
    /// Set from the ResAwardStatus result; the salary button stays grey until a status response
    /// reaches AwardStatus and InitButton, even though this starts true.
    /// </summary>
    private bool m_AwardStatus = true;//是否可领取奖励

    private void Awake()
    {
        m_MilitaryMgr = GameKernel.Get<IMilitaryManager>(EServiceType.MilitaryManager);//军衔管理器
        m_DataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);//数据中心
        m_SpriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);//精灵资源
        m_TitleMgr = GameKernel.Get<ITitleManager>(EServiceType.TitleManager);//称谓
        m_currencySys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);//货币系统
        m_ActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);//人物管理器
        binStringTable = m_DataCenter.GetBinStringTable<CMilitaryLevelConf>();//字符串map

        m_DicMilitaryConf = m_MilitaryMgr.GetMilitaryLevelConf();//军衔表
        m_CurMilitaryLevel = m_MilitaryMgr.m_MilitaryLevel;

        // An empty table is only logged; the builders below then find no entry and return without
        // building anything.
        if (m_DicMilitaryConf.Count == 0)
        {
            UnityEngine.Debug.LogError("DicError");
        }

        // Both buttons start grey, and only InitButton, run after an award status response, can
        // enable them.
        UI_Utl.SetButtonGrey(m_ReqLevelUp.gameObject, true);
        UI_Utl.SetButtonGrey(m_ReqAward.gameObject, true);

        // Handlers are attached before the status request goes out so that its response reaches
        // AwardStatus.
        RigisterMilitaryEvent();
        ReqInfo();

        Init();
    }

    //根据setactive 执行
    void OnEnable()
    {
        // Unity calls this after Awake on the first activation and again on each reactivation, so
        // the panels are destroyed and rebuilt from the real rank and the award status is
        // requested every time the window is shown.
        ClickCurMilitaryLevel();
    }

    public void ReqInfo()
    {
        m_MilitaryMgr.ReqAwardStatusMilitary();
    }

    /// <summary>
    /// Full build for the real rank: shows the action buttons and builds all four panels, including
    /// the rank list that a preview leaves in place.
    /// </summary>
    public void Init()
    {
        m_ReqLevelUp.gameObject.SetActive(true);
        m_ReqAward.gameObject.SetActive(true);

        InitDetailPanel();
        InitAttributePanel();
        InitAwardPanel();
        InitRankPanel();
    }

    /// <summary>
    /// Preview build used by ProxyFunc while m_useFake is true: hides both action buttons and
    /// rebuilds only the detail, attribute and award panels, so the rank list and its scroll
    /// position stay as they were.
    /// </summary>
    private void InitPreView()
    {

        m_ReqLevelUp.gameObject.SetActive(false);
        m_ReqAward.gameObject.SetActive(false);

        InitDetailPanel();
        InitAttributePanel();
        InitAwardPanel();
    }

    /// <summary>
    /// 点击升级按钮
    /// </summary>
    public void ReqLevelUpClick()
    {
        // Greyed at once so the request cannot be sent again from this button until InitButton
        // re-enables it after the next award status response.
        UI_Utl.SetButtonGrey(m_ReqLevelUp.gameObject, true);
        m_MilitaryMgr.ReqLevelUpMilitary();
    }

    /// <summary>
    /// 领取俸禄
    /// </summary>
    public void ReqAwardClick()
    {
        // Greyed at once; it is re-enabled only if a later award status response reports the
        // salary as claimable.
        UI_Utl.SetButtonGrey(m_ReqAward.gameObject, true);
        m_MilitaryMgr.ReqAwardMilitary();
    }

    /// <summary>
    /// 初始化军衔详细面板
    /// </summary>
    private void InitDetailPanel()
    {
        // Each builder picks the level itself, so the order of the calls in Init and InitPreView
        // does not change which rank is shown.
        if (m_useFake)
        {
            m_CurMilitaryLevel = m_FakeMilitaryLevel;
        }
        else
            m_CurMilitaryLevel = m_MilitaryMgr.m_MilitaryLevel;

        CMilitaryLevelConf cur;
        // A level missing from the table leaves the previous name, icon and texts in place.
        if (!m_DicMilitaryConf.TryGetValue(m_CurMilitaryLevel, out cur))
        {
            return;
        }

        //军衔名
        string str = binStringTable.GetStringByID(cur.MilitaryName);
        m_MilitaryName.text = str;
        //icon
        string strIconName = binStringTable.GetStringByID(cur.IconId);
        m_SpriteMgr.LoadSpriteAsync(strIconName, SpriteManager.OnSpriteLoaded, m_IconDetail);
        //底图颜色
        int IconColor = (int)cur.IconColor;
        m_IconDetailBg.sprite = m_IconColorArr[IconColor - 1];
        //今日获取
        m_WuxunExpToday.text = m_MilitaryMgr.m_WuxunToday.ToString();


        //武勋值
        //预览
        if (m_useFake)
        {
            // In a preview the figure is the merit cost of reaching the previewed rank, taken from
            // the level below it, because a level's ArmMeritNum is the amount needed to leave that
            // level, as InitButton's check shows; rank 1 has no such cost and shows 0 in green.
            if (m_CurMilitaryLevel == 1)
            {
                m_WuxunExp.color = Color.green;
                m_WuxunExp.text = "0";
                return;
            }

            CMilitaryLevelConf pre;
            if (!m_DicMilitaryConf.TryGetValue(m_CurMilitaryLevel - 1, out pre))
            {
                return;
            }

            long curWuxun = m_MilitaryMgr.m_CurWuXunExp;
            long needWuxun = (long)pre.ArmMeritNum;

            string strReqWuxun = TextUtility.GetPriceStr(EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT, (int)needWuxun);

            // Example: previewing rank 5 when level 4 needs 1000 and the player holds 800 shows
            // the formatted 1000 in red; with 1200 merit it is green.
            if (curWuxun < needWuxun)
                m_WuxunExp.color = Color.red;
            else
                m_WuxunExp.color = Color.green;

            m_WuxunExp.text = strReqWuxun;
        }
        else
        {
            // For the real rank the text reads current merit over the amount this rank needs to
            // level up, both cast to int and formatted as merit currency.
            long curWuxun = m_MilitaryMgr.m_CurWuXunExp;
            string strCurWuxun = TextUtility.GetPriceStr(EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT, (int)curWuxun);
            long needWuxun = (long)cur.ArmMeritNum;
            string strReqWuxun = TextUtility.GetPriceStr(EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT, (int)needWuxun);
            //武勋

            if (m_MilitaryMgr.m_MaxLevelNum == m_CurMilitaryLevel)
            {
                // At the top rank the ratio is replaced by a fixed yellow message, since there is
                // no next requirement to show.
                m_WuxunExp.color = Color.yellow;
                m_WuxunExp.text = "已升級至滿級";
                return;
            }

            // Red while merit is short of the requirement, for example 800 / 1000, and green once
            // it reaches it, for example 1000 / 1000.
            if (curWuxun < needWuxun)
                m_WuxunExp.color = Color.red;
            else
                m_WuxunExp.color = Color.green;

            string WuxunValue = strCurWuxun + " / " + strReqWuxun;

            m_WuxunExp.text = WuxunValue;
        }
    }

    /// <summary>
    /// 初始属性面板
    /// </summary>
    private void InitAttributePanel()
    {
        if (m_useFake)
        {
            m_CurMilitaryLevel = m_FakeMilitaryLevel;
        }
        else
            m_CurMilitaryLevel = m_MilitaryMgr.m_MilitaryLevel;

        CMilitaryLevelConf cur, next;

        bool bMaxLevel = false;

        if (!m_DicMilitaryConf.TryGetValue(m_CurMilitaryLevel, out cur))
        {
            return;
        }

        // At the top rank there is no next level, so next falls back to the current entry and the
        // next-value columns are hidden below.
        if (m_MilitaryMgr.m_MaxLevelNum == m_CurMilitaryLevel)
            bMaxLevel = true;

        if (!bMaxLevel)
        {
            if (!m_DicMilitaryConf.TryGetValue(m_CurMilitaryLevel + 1, out next))
            {
                return;
            }

        }
        else
        {
            if (!m_DicMilitaryConf.TryGetValue(m_CurMilitaryLevel, out next))
            {
                return;
            }
        }

        // Attribute slots are filled in order and an AttrID of 0 marks the end, so any slot after
        // the first empty one is ignored.
        for (int i = 0; i < cur.Attrs.Length; i++)
        {
            if (cur.Attrs[i].AttrID == 0)
                break;


            GameObject oneAttr = Instantiate(m_AttributeTemplate) as GameObject;//空对象


            m_listAttribute.Add(oneAttr);
            oneAttr.SetActive(true);
            // SetParent with false keeps the clone's local values, which are then reset so it sits
            // at the layout's origin with no rotation and unit scale.
            oneAttr.transform.SetParent(m_AttributeLayout.transform, false);
            oneAttr.transform.localPosition = Vector3.zero;
            oneAttr.transform.localRotation = Quaternion.identity;
            oneAttr.transform.localScale = Vector3.one;
            //设置名字
            oneAttr.name = "atrributeClone" + i;
            //属性
            Text attributeId = oneAttr.transform.Find("Id").GetComponent<Text>();
            // The label comes from the title manager by attribute type, with a colon appended
            // before the value column.
            attributeId.text = m_TitleMgr.GetPropertyName((EnmResActorAttrType)(cur.Attrs[i].AttrID));

            attributeId.text += ":";
            //设置值
            //当前值
            Text attributeValue = oneAttr.transform.Find("Value").GetComponent<Text>();
            attributeValue.text = cur.Attrs[i].AttrValue.ToString();


            if (bMaxLevel)
            {
                oneAttr.transform.Find("Next").gameObject.SetActive(false);
                oneAttr.transform.Find("NextValue").gameObject.SetActive(false);
                oneAttr.transform.Find("Arrow").gameObject.SetActive(false);
            }
            else
            {
                //下一个值
                Text attributeNextValue = oneAttr.transform.Find("NextValue").GetComponent<Text>();
                // The next level's value is read from the same slot index, so both levels'
                // attribute arrays must list the same attributes in the same order.
                attributeNextValue.text = next.Attrs[i].AttrValue.ToString();
            }
        }
    }

    /// <summary>
    /// 初始化军衔奖励面板
    /// </summary>
    private void InitAwardPanel()
    {
        if (m_useFake)
        {
            m_CurMilitaryLevel = m_FakeMilitaryLevel;
        }
        else
            m_CurMilitaryLevel = m_MilitaryMgr.m_MilitaryLevel;

        CMilitaryLevelConf cur;

        if (!m_DicMilitaryConf.TryGetValue(m_CurMilitaryLevel, out cur))
        {
            return;
        }

        // As with attributes, an AwardNo of 0 ends the list.
        for (int i = 0; i < cur.Awards.Length; i++)
        {
            //没有了 直接结束
            if (cur.Awards[i].AwardNo == 0)
                break;

            GameObject oneAward = Instantiate(m_AwardTemplate) as GameObject;//空对象

            m_listAward.Add(oneAward);

            oneAward.SetActive(true);
            oneAward.transform.SetParent(m_AwardLayout.transform, false);
            oneAward.transform.localPosition = Vector3.zero;
            oneAward.transform.localRotation = Quaternion.identity;
            oneAward.transform.localScale = Vector3.one;
            //设置名字
            oneAward.name = "awardClone" + i;
            //属性
            Text attributeId = oneAward.transform.Find("Id").GetComponent<Text>();
            // The label uses the one-based slot number, so the first award is labelled 1.
            attributeId.text = "俸祿" + (i + 1) + ":";
            //类型
            Image image = oneAward.transform.Find("Image").GetComponent<Image>();

            string strValue = string.Empty;

            bool VirtualAward = true;
            // For the four currency types AwardNo is the amount, shown with that currency's icon;
            // for the item type AwardNo is an item id and AwardCount its quantity, and the
            // currency image is hidden. A type not listed keeps the template's image and gets an
            // empty value text.
            switch ((EnmMilitaryLevelAwardType)cur.Awards[i].AwardType)
            {
                case EnmMilitaryLevelAwardType.ENM_MILITARY_AWARD_GOLD:
                    {
                        int value = 0;
                        value = cur.Awards[i].AwardNo;
                        strValue = TextUtility.GetPriceStr(EnmMoneyType.ENM_MONEY_TYPE_GOLD, value);
                        image.sprite = m_currencySys.GetCurrencyIcon(enmClientMoneyType.Gold);
                    }
                    break;
                case EnmMilitaryLevelAwardType.ENM_MILITARY_AWARD_BIND_GOLD:
                    {
                        int value = 0;
                        value = cur.Awards[i].AwardNo;
                        strValue = TextUtility.GetPriceStr(EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD, value);
                        image.sprite = m_currencySys.GetCurrencyIcon(enmClientMoneyType.BindGold);
                    }
                    break;
                case EnmMilitaryLevelAwardType.ENM_MILITARY_AWARD_SILVER:
                    {
                        int value = 0;
                        value = cur.Awards[i].AwardNo;
                        strValue = TextUtility.GetPriceStr(EnmMoneyType.ENM_MONEY_TYPE_SILVER, value);
                        image.sprite = m_currencySys.GetCurrencyIcon(enmClientMoneyType.Silver);
                    }
                    break;
                case EnmMilitaryLevelAwardType.ENM_MILITARY_AWARD_BIND_SILVER:
                    {
                        int value = 0;
                        value = cur.Awards[i].AwardNo;
                        strValue = TextUtility.GetPriceStr(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, value);
                        image.sprite = m_currencySys.GetCurrencyIcon(enmClientMoneyType.BindSilver);
                    }
                    break;
                case EnmMilitaryLevelAwardType.ENM_MILITARY_AWARD_ITEM:
                    VirtualAward = false;
                    {
                        image.gameObject.SetActive(false);
                    }
                    break;
            }

            if (VirtualAward)
            {
                Text attributeValue = oneAward.transform.Find("Value").GetComponent<Text>();
                attributeValue.text = strValue;
            }
            else
            {
                Text attributeValue = oneAward.transform.Find("Value").GetComponent<Text>();
                IconBox extraItemBtn = oneAward.transform.Find("Scale/AwardIconBox").GetComponent<IconBox>();
                // Items go through SetExtraAward, which writes the item name into the value text
                // and fills the icon box with the item and its count.
                SetExtraAward(cur.Awards[i].AwardNo, attributeValue, extraItemBtn, cur.Awards[i].AwardCount);
            }
        }
    }

    /// <summary>
    /// 初始化军衔面板
    /// </summary>
    private void InitRankPanel()
    {
        if (m_useFake)
        {
            m_CurMilitaryLevel = m_FakeMilitaryLevel;
        }
        else
            m_CurMilitaryLevel = m_MilitaryMgr.m_MilitaryLevel;

        // Entries are looked up by level keys 1 to Count, so the table must hold consecutive
        // levels starting at 1; at the first missing key the method returns at once and skips
        // SetRankLayoutPos.
        for (int i = 0; i < m_DicMilitaryConf.Count; i++)
        {
            CMilitaryLevelConf cur;

            if (!m_DicMilitaryConf.TryGetValue((uint)(i + 1), out cur))
            {
                return;
            }

            GameObject oneRank = Instantiate(m_RankTemplate) as GameObject;//空对象
            m_listRank.Add(oneRank);
            oneRank.SetActive(true);
            oneRank.transform.SetParent(m_RankLayout.transform, false);
            oneRank.transform.localPosition = Vector3.zero;
            oneRank.transform.localRotation = Quaternion.identity;
            oneRank.transform.localScale = Vector3.one;
            //设置名字
            oneRank.name = "rankClone" + i;

            //icon
            Image icon = oneRank.transform.Find("Icon").GetComponent<Image>();
            string strIconName = binStringTable.GetStringByID(cur.IconId);
            m_SpriteMgr.LoadSpriteAsync(strIconName, SpriteManager.OnSpriteLoaded, icon);

            //颜色图
            Image IconBg = oneRank.transform.Find("IconBg").GetComponent<Image>();
            int IconColor = (int)cur.IconColor;
            IconBg.sprite = m_IconColorArr[IconColor - 1];
            //军衔名称
            Text RankText = oneRank.transform.Find("Text").GetComponent<Text>();
            string str = binStringTable.GetStringByID(cur.MilitaryName);
            RankText.text = str;

            //点击按钮背景
            Image BgImageBority = oneRank.transform.Find("Bg").GetComponent<Image>();


            // Ranks above the current one get the plain sprite and are greyed on background and
            // icon, the current rank gets the highlight sprite, and lower ranks get the plain
            // sprite.
            if (i + 1 > m_CurMilitaryLevel)
            {
                BgImageBority.sprite = m_SpriteRankBg[0];
                //没解锁的变灰
                BgImageBority.material = m_GrayMat;
                icon.material = m_GrayMat;
            }
            else if (i + 1 == m_CurMilitaryLevel)
            {
                BgImageBority.sprite = m_SpriteRankBg[1];
            }
            else
            {
                BgImageBority.sprite = m_SpriteRankBg[0];
            }

            //点击代理 委托
            Button button = oneRank.GetComponent<Button>();

            // Passing i as an argument gives each listener its own copy of the row number, rather
            // than the loop variable that all iterations share.
            ProxyFunc(button, i);
        }

        // Scrolls the list so that the current rank is in view.
        SetRankLayoutPos(m_CurMilitaryLevel);
    }

    private void ProxyFunc(Button button, int index)
    {
        // Clicking the real current rank does a full rebuild. Any other rank, including a lower
        // one, destroys the attribute and award clones but keeps the rank list, then builds a
        // preview with m_useFake true only while InitPreView runs.
        button.onClick.AddListener(() =>
        {
            if (index + 1 == m_MilitaryMgr.m_MilitaryLevel)
            {
                ClickCurMilitaryLevel();
            }
            else
            {
                m_FakeMilitaryLevel = (uint)index + 1;
                DestroyAllCache(false);
                m_useFake = true;
                InitPreView();
                m_useFake = false;
            }
        }
            );
    }

    /// <summary>
    /// 点击当前ui 需要返回当前界面
    /// </summary>
    private void ClickCurMilitaryLevel()
    {
        // Returns the window to the real rank: requests a fresh award status, destroys every clone
        // including the rank list, and rebuilds all panels.
        m_MilitaryMgr.ReqAwardStatusMilitary();
        DestroyAllCache(true);
        Init();
    }

    /// <summary>
    /// Unity defers Destroy to the end of the frame, so the old clones still exist while the new
    /// ones are built in the same call chain.
    /// </summary>
    private void DestroyAllCache(bool bClearRank = true)
    {
        //属性
        for (int i = 0; i < m_listAttribute.Count; i++)
        {
            Destroy(m_listAttribute[i]);
        }

        //奖励
        for (int i = 0; i < m_listAward.Count; i++)
        {
            Destroy(m_listAward[i]);
        }

        // Passing false keeps the rank list, which is how a preview leaves the list and its scroll
        // position untouched.
        if (bClearRank)
        {
            //军衔
            for (int i = 0; i < m_listRank.Count; i++)
            {
                Destroy(m_listRank[i]);
            }
        }
    }


    /// <summary>
    /// The first three ranks need no scroll. Above that, the layout moves 93 units per rank beyond
    /// the third from a base y of 278.5, and the level is clamped to three below the maximum so the
    /// list does not scroll past its end. Example: with a maximum of 20, rank 10 gives 278.5 + 93 *
    /// 7 = 929.5, and rank 19 is clamped to 17, giving 1580.5.
    /// </summary>
    private void SetRankLayoutPos(uint level)
    {
        if (level <= 3)
            return;


        if (level >= m_MilitaryMgr.m_MaxLevelNum - 2)
            level = (uint)(m_MilitaryMgr.m_MaxLevelNum - 3);

        Vector3 preTargetPos = new Vector3(0, 278.5f, 0);

        m_RankLayout.transform.localPosition = preTargetPos + new Vector3(0, 3 * 31 * (level - 3), 0);
    }

    /// <summary>
    /// Coroutine variant that waits one frame before moving the layout, starting from y 0 and
    /// stepping 90 units per rank beyond the third.
    /// </summary>
    private IEnumerator SetRankLayoutPosDelay(uint level)
    {
        if (level <= 3)
        {
            yield break;
        }
        yield return null;

        Vector3 oldPos = new Vector3(0, 0, 0);
        m_RankLayout.transform.localPosition = oldPos + new Vector3(0, 3 * 30 * (level - 3), 0);
    }


    //设置额外奖励的信息
    //设置额外物品物品
    private void SetExtraAward(int _extraAwardID, Text AwardText, IconBox m_IconBox, int num)
    {
        // An item id of 0 leaves both the text and the icon box as they were.
        if (_extraAwardID != 0)
        {
            ClientGoodsBaseInfo clientGoodsBaseinfo = GamePropsSys.Instance.GetPropsItemBaseAttrByItemID((uint)_extraAwardID);

            // Without base info the value text keeps its template content, but the icon box is
            // still filled.
            if (clientGoodsBaseinfo != null)
            {
                AwardText.text = clientGoodsBaseinfo.ItemName;
            }

            IGamePropsSys m_GamePropSys = (IGamePropsSys)(CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys));
            GameProps props = m_GamePropSys.BuildGameProps((uint)_extraAwardID);
            // The count from the award entry is set on the props before they are handed to the
            // icon box.
            props.Count = num;
            m_IconBox.SetProps(props);

            Transform tra;
            // If the icon box has a PropsNum_Layer child, its count text is restyled to font size
            // 30, height 50 and y of -20, keeping x and z.
            tra = m_IconBox.transform.Find("PropsNum_Layer");
            if (tra != null)
            {
                Text text = tra.GetComponent<Text>();
                text.fontSize = 30;
                RectTransform rectTransform = tra.GetComponent<RectTransform>();
                rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, 50);
                tra.localPosition = new Vector3(tra.localPosition.x, -20, tra.localPosition.z);
            }


        }
    }

    /// <summary>
    /// Sets both buttons for the real rank, and also resets m_CurMilitaryLevel to that rank.
    /// </summary>
    private void InitButton()
    {
        m_CurMilitaryLevel = m_MilitaryMgr.m_MilitaryLevel;

        CMilitaryLevelConf cur;

        if (!m_DicMilitaryConf.TryGetValue(m_CurMilitaryLevel, out cur))
        {
            // A missing table entry returns before any button or red point changes.
            return;
        }

        //按钮置灰
        long TarNum = m_MilitaryMgr.m_CurWuXunExp;

        long needWuxun = (long)(cur.ArmMeritNum);


        // Level-up is enabled only when merit covers the current rank's ArmMeritNum and the rank
        // is below the maximum; for example, 1200 merit against 1000 at rank 5 of 20 enables it,
        // while 800 does not.
        if (TarNum < needWuxun || m_MilitaryMgr.m_MaxLevelNum == m_CurMilitaryLevel) //武勋不足或已满级
        {
            UI_Utl.SetButtonGrey(m_ReqLevelUp.gameObject, true);
        }
        else
        {
            UI_Utl.SetButtonGrey(m_ReqLevelUp.gameObject, false);
        }

        if (!m_AwardStatus)
        {
                UI_Utl.SetButtonGrey(m_ReqAward.gameObject, true);
        }
        else
        {
            UI_Utl.SetButtonGrey(m_ReqAward.gameObject, false);
        }

        // The hero UI's red point is refreshed after the buttons, but only when that UI exists.
        Hero hero = Hero.GetHeroUI();

        if (hero != null)
        {
            hero.RefreshMilitaryRedPoint();
        }

    }

    /// <summary>
    /// 军衔的事件注册
    /// </summary>
    private void RigisterMilitaryEvent()
    {
        // Removing before adding leaves one subscription per handler even if registration runs
        // again, since delegates made from the same method on the same instance compare equal.
        m_MilitaryMgr.ResLevelUp -= new MilitaryEvent(LevelUpHandle);
        m_MilitaryMgr.ResLevelUp += new MilitaryEvent(LevelUpHandle);

        m_MilitaryMgr.ResAward -= new MilitaryEvent(AwardHandle);
        m_MilitaryMgr.ResAward += new MilitaryEvent(AwardHandle);

        m_MilitaryMgr.ResAwardStatus -= new MilitaryEvent(AwardStatus);
        m_MilitaryMgr.ResAwardStatus += new MilitaryEvent(AwardStatus);

        SceneActor m_HeroActor = m_ActorMgr.GetHero();
        // Merit changes on the hero's attributes are delivered to _OnExpValueChange.
        m_HeroActor.Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnExpValueChange);
    }

    private void _OnExpValueChange(int iAttrType, long oldValue, long newValue)
    {
        // Only total merit and today's merit matter here, and they refresh just the detail panel,
        // without rebuilding any clones.
        if (iAttrType == (int)EnmResActorAttrType.ENM_ActorAttr_ArmMeritVal || iAttrType == (int)EnmResActorAttrType.ENM_ActorAttr_ArmMeritToday)
        {
            InitDetailPanel();
        }
    }

    /// <summary>
    /// 升级处理
    /// </summary>
    /// <param name="bSuccess"></param>
    private void LevelUpHandle(int bSuccess)
    {
        // A result of 0 counts as success here, in AwardHandle and in AwardStatus; any other value
        // leaves the panels unchanged.
        if (bSuccess == 0)
        {
            m_MilitaryMgr.ReqAwardStatusMilitary();

            //军勋和等级经验也会更改 此时需要更新属性面板
            DestroyAllCache(true);
            // A level-up changes rank, merit and attributes, so every panel, including the rank
            // list, is rebuilt.
            Init();
        }
    }

    /// <summary>
    /// 领取俸禄
    /// </summary>
    /// <param name="bSuccess"></param>
    private void AwardHandle(int bSuccess)
    {
        if (bSuccess == 0)
        {
            // A successful claim only asks for the status again; the buttons update when that
            // response reaches AwardStatus.
            m_MilitaryMgr.ReqAwardStatusMilitary();
        }
    }

    private void AwardStatus(int bSuccess)
    {
        if (bSuccess == 0)
        {
            // 0 means the salary can be claimed, so InitButton enables the salary button; any
            // other value greys it.
            m_AwardStatus = true;
        }
        else
        {
            m_AwardStatus = false;
        }

        InitButton();
    }
    /// <summary>
    /// 释放相关内存
    /// </summary>
    void OnDestroy()
    {
        // Handlers come off first so the manager and the hero stop calling into this destroyed
        // component; the references below are then cleared.
        UnRigisterMilitaryEvent();

        m_IconDetail = null;
        m_IconDetailBg = null;
        m_MilitaryName = null;
        m_WuxunExp = null;
        m_WuxunExpToday = null;
        m_ReqLevelUp = null;
        m_ReqAward = null;
        m_AttributeTemplate = null;
        m_AwardTemplate = null;
        m_RankTemplate = null;
        m_AttributeLayout = null;
        m_AwardLayout = null;
        m_RankLayout = null;
        m_GrayMat = null;

        if (m_SpriteRankBg != null)
        {
            for (int i = 0; i < m_SpriteRankBg.Length; i++)
            {
                m_SpriteRankBg[i] = null;
            }
            m_SpriteRankBg = null;
        }

        if (m_IconColorArr != null)
        {
            for (int i = 0; i < m_IconColorArr.Length; i++)
            {
                m_IconColorArr[i] = null;
            }
            m_IconColorArr = null;
        }

        if (m_listAttribute != null)
        {
            for (int i = 0; i < m_listAttribute.Count; i++)
            {
                m_listAttribute[i] = null;
            }
            m_listAttribute = null;
        }
        if (m_listAward != null)
        {
            for (int i = 0; i < m_listAward.Count; i++)
            {
                m_listAward[i] = null;
            }
            m_listAward = null;
        }
        if (m_listRank != null)
        {
            for (int i = 0; i < m_listRank.Count; i++)
            {
                m_listRank[i] = null;
            }
            m_listRank = null;
        }
    }

    private void UnRigisterMilitaryEvent()
    {
        m_MilitaryMgr.ResLevelUp -= new MilitaryEvent(LevelUpHandle);
        m_MilitaryMgr.ResAward -= new MilitaryEvent(AwardHandle);
        m_MilitaryMgr.ResAwardStatus -= new MilitaryEvent(AwardStatus);
        SceneActor actor = m_ActorMgr.GetHero();
        // The hero may no longer be found at teardown, so the attribute handler is removed only
        // when it exists.
        if (actor != null)
        {
            actor.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnExpValueChange);
        }
    }
}
