/*
 * Fills a reward panel with currency rows and an item list, either from dungeon config looked up
 * by ID or from a CSPWorldPlayerInfoNode. Currency rows are taken in call order: each SetExpAward
 * or SetCurrencyAward call that gets through uses the next slot via m_iCurCurrencyIndex and shows
 * m_currencyAwardObj. Calls past the last slot are dropped. Item overloads first look for any
 * nonzero item number, and only then show m_ItemAwardObj and push entries into m_itemListComp.
 * Services come from GameKernel at call time, and a missing service skips that part without error.
 */
using UnityEngine;
using pelnelix;
using net;
using System.Collections.Generic;

/// <summary>
	/// 副本中奖励控件
	/// </summary>
public class PWorldAwardGroupComp : MonoBehaviour
{

    /// <summary>
    /// Container that is shown when the first currency row is filled and hidden in Awake.
    /// </summary>
    public GameObject          m_currencyAwardObj;
    /// <summary>
    /// Slots filled in order; their count limits how many exp and currency rows can appear.
    /// </summary>
    public CurrencyAwardData[] m_currencyAward;

    /// <summary>
    /// Container for the item list, shown only when some item entry has a nonzero number.
    /// </summary>
    public GameObject   m_ItemAwardObj;
    public ItemListCompUI m_itemListComp;


    /// <summary>
    /// Index of the next free slot in m_currencyAward. It starts at 0, only increases, and no
    /// method here sets it back.
    /// </summary>
    int m_iCurCurrencyIndex;

	/// <summary>
	/// Hides both containers and every currency slot, so nothing is visible until a Set call fills
	/// it.
	/// </summary>
	void Awake ()
	{
	    if (m_ItemAwardObj != null)
	    {
	        m_ItemAwardObj.SetActive(false);
	    }

	    if (m_currencyAwardObj != null)
	    {
	        m_currencyAwardObj.SetActive(false);
	    }

	    for (int i = 0; i < m_currencyAward.Length; i++)
	    {
	        CurrencyAwardData csCurrencyAwardData = m_currencyAward[i];
	        if (csCurrencyAwardData != null)
	        {
	            csCurrencyAwardData.Show(false);
	        }
	        
	    }

	}


	/// <summary>
	/// Calls each slot's OnDestroy and drops the references to the slots and UI objects.
	/// </summary>
	void OnDestroy()
	{
        m_currencyAwardObj = null;
	    if (m_currencyAward != null)
	    {
	        for (int i = 0; i < m_currencyAward.Length; i++)
	        {
	            if (m_currencyAward[i] != null)
	            {
	                m_currencyAward[i].OnDestroy();
	                m_currencyAward[i] = null;
	            }
	            
	        }

	        m_currencyAward = null;
	    }


	    m_ItemAwardObj = null;
	    m_itemListComp = null;


	}


    /// <summary>
    /// Writes into the slot at m_iCurCurrencyIndex. If every slot is used, or the slot at that
    /// index is null, the value is dropped and the index stays put, so later calls stop at the same
    /// index. With three slots, for example, a fourth call does nothing.
    /// </summary>
    void SetCurrencyAward(Sprite kSprite, string strValue)
    {
        if (m_currencyAward == null)
        {
            return;
        }

        if (m_iCurCurrencyIndex < m_currencyAward.Length)
        {
            CurrencyAwardData csCurrencyAwardData = m_currencyAward[m_iCurCurrencyIndex];

            if (csCurrencyAwardData != null)
            {
                if (m_currencyAwardObj != null)
                {
                    m_currencyAwardObj.SetActive(true);
                }

                csCurrencyAwardData.Show(true);
                csCurrencyAwardData.SetCurrencyAward(kSprite, strValue);

                m_iCurCurrencyIndex++;
            }
        }
    }

    /// <summary>
    /// An empty string is skipped without using a slot; the icon is the currency system's exp icon.
    /// </summary>
    public void SetExpAward(string strExp)
    {
        if (!string.IsNullOrEmpty(strExp))
        {
            CyteTia.ICurrencySys csCurrencySys =
                CyteTia.Framework.GameKernel.Get<CyteTia.ICurrencySys>(EServiceType.CurrencySys);
            if (csCurrencySys != null)
            {
                Sprite kSprite = csCurrencySys.GetExpIcon();
                SetCurrencyAward(kSprite, strExp);
            }
        }
    }

    /// <summary>
    /// Zero or negative exp adds no row; otherwise the number is shown as plain digits, e.g. 1500
    /// becomes "1500".
    /// </summary>
    public void SetExpAward( long lExp)
    {
        if (lExp > 0)
        {

            SetExpAward(lExp.ToString());
        }
    }


    /// <summary>
    /// The text is shown exactly as given next to the icon for the money type; no formatting is
    /// applied here.
    /// </summary>
    public void SetCurrencyAward(CyteTia.enmClientMoneyType type, string strMoneyDesc)
    {
        if (!string.IsNullOrEmpty(strMoneyDesc))
        {
            CyteTia.ICurrencySys csCurrencySys =
                CyteTia.Framework.GameKernel.Get<CyteTia.ICurrencySys>(EServiceType.CurrencySys);
            if (csCurrencySys != null)
            {
                Sprite kSprite = csCurrencySys.GetCurrencyIcon(type);
                SetCurrencyAward(kSprite, strMoneyDesc);
            }
        }
    }

    /// <summary>
    /// Only a positive amount gets a row. The amount is formatted by GetPriceStr after the client
    /// money type is cast by numeric value to EnmMoneyType.
    /// </summary>
    public void SetCurrencyAward(CyteTia.enmClientMoneyType type, int iValue)
    {
        if (iValue > 0)
        {
            SetCurrencyAward(type, CyteTia.TextUtility.GetPriceStr((EnmMoneyType)type, iValue, true));

        }

    }

    /// <summary>
    /// Each non-null pair takes one slot in list order; a null or empty list adds nothing.
    /// </summary>
    public void SetCurrencyAward(List<CyteTia.AwardCurrencyPair> lstMoney)
    {
        if (lstMoney == null)
        {
            return;
        }

        for (int i = 0; i < lstMoney.Count; i++)
        {
            CyteTia.AwardCurrencyPair stData = lstMoney[i];
            if (stData != null)
            {

                SetCurrencyAward(stData.eType, stData.iNum);
            }
        }

    }

    /// <summary>
    /// Empties the item list and hides its container; the currency slots and m_iCurCurrencyIndex
    /// are left unchanged.
    /// </summary>
    public void ClearItemAward()
    {
        if (m_itemListComp != null)
        {
            m_itemListComp.Clear();
        }

        if (m_ItemAwardObj != null)
        {
            m_ItemAwardObj.SetActive(false);
        }
          
    }

    /// <summary>
    /// Once at least one node has a nonzero ItemNo, every non-null node is pushed, including nodes
    /// whose ItemNo is 0. If no node has one, nothing is shown. Items are appended, so earlier
    /// pushes stay unless ClearItemAward runs first.
    /// </summary>
    public void SetItemAward(PWorldAwardConfData stAwardData)
    {
        if (stAwardData == null)
        {
            return;
        }
        if (m_itemListComp == null)
        {
            return;
        }

        bool bHaveItem = false;
        for (int i = 0; i < stAwardData.AwardItem.Length; i++)
        {
            PWorldAwardItemNode stAwardItem = stAwardData.AwardItem[i];
            if (stAwardItem != null && stAwardItem.ItemNo != 0)
            {
                bHaveItem = true;
                break;
            }
        }

        if (bHaveItem)
        {
            if (m_ItemAwardObj != null)
            {
                m_ItemAwardObj.SetActive(true);
            }


            for (int i = 0; i < stAwardData.AwardItem.Length; i++)
            {
                PWorldAwardItemNode stAwardItem = stAwardData.AwardItem[i];

                if (stAwardItem != null)
                {
                    m_itemListComp.PushItem(stAwardItem.ItemNo, stAwardItem.ItemCount, (byte) stAwardItem.ItemColor,
                        (byte) stAwardItem.ItemPrefix, (byte) stAwardItem.ItemBindStatus);

                }
            }
        }
    }

    /// <summary>
    /// Reads at most iCnt entries and stops at the end of the array if iCnt is larger. Each pushed
    /// item gets strExtraDesc and a bind status of 0.
    /// </summary>
    public void SetItemAward(PWorldItemInfo[] awards, int iCnt, string strExtraDesc = null)
    {
        if (awards == null)
        {
            return;
        }
        if (m_itemListComp == null)
        {
            return;
        }

        bool bHaveItem = false;
        for (int i = 0; i < iCnt && i < awards.Length; i++)
        {
            PWorldItemInfo stAwardItem = awards[i];
            if (stAwardItem != null && stAwardItem.iItemNO != 0)
            {
                bHaveItem = true;
                break;
            }
        }

        if (bHaveItem)
        {
            if (m_ItemAwardObj != null)
            {
                m_ItemAwardObj.SetActive(true);
            }


            for (int i = 0; i < iCnt && i < awards.Length; i++)
            {
                PWorldItemInfo stAwardItem = awards[i];

                if (stAwardItem != null)
                {
                    m_itemListComp.PushItem((uint)stAwardItem.iItemNO, stAwardItem.iCount, (byte)stAwardItem.bColor,
                        stAwardItem.iPrefix, (byte)0, true, strExtraDesc);

                }
            }
        }
    }

    /// <summary>
    /// A gift with no nonzero ItemID shows nothing. Otherwise the container is shown, even if the
    /// props system is missing and no item can be pushed.
    /// </summary>
    public void SetItemAward(FuliGift stGiftItemList)
    {
        if (stGiftItemList == null)
        {
            return;
        }
        if (m_itemListComp == null)
        {
            return;
        }

        bool bHaveItem = false;
        for (int i = 0; i < stGiftItemList.GiftContent.Length; i++)
        {
            GiftItem stAwardItem = stGiftItemList.GiftContent[i];
            if (stAwardItem != null && stAwardItem.ItemID != 0)
            {
                bHaveItem = true;
                break;
            }
        }

        if (bHaveItem)
        {
            if (m_ItemAwardObj != null)
            {
                m_ItemAwardObj.SetActive(true);
            }
            CyteTia.IGamePropsSys csGamePropsSys = CyteTia.Framework.GameKernel.Get<CyteTia.IGamePropsSys>(EServiceType.GamePropsSys);
            if (csGamePropsSys != null)
            {
                for (int i = 0; i < stGiftItemList.GiftContent.Length; i++)
                {
                    GiftItem stAwardItem = stGiftItemList.GiftContent[i];

                    // Each nonzero ItemID is built into a GameProps, and ItemNum becomes its
                    // count, with a minimum of 1: ItemNum 0 gives Count 1 and ItemNum 5 gives
                    // Count 5.
                    if (stAwardItem != null && stAwardItem.ItemID!=0)
                    {
                        CyteTia.GameProps stProps = csGamePropsSys.BuildGameProps((uint) stAwardItem.ItemID);
                        if (stProps != null)
                        {
                            stProps.Count = stAwardItem.ItemNum<=0?1:(int) stAwardItem.ItemNum;
                            m_itemListComp.PushItem(stProps);
                        }

                    }
                }
            }

        }
    }

    /// <summary>
    /// Uses the node's own item array and count, with no extra description.
    /// </summary>
    public void SetItemAward(CSPWorldPlayerInfoNode stCSPWorldPlayerInfoNode)
    {
        if (stCSPWorldPlayerInfoNode == null)
        {
            return;
        }
        SetItemAward(stCSPWorldPlayerInfoNode.astItemInfo, stCSPWorldPlayerInfoNode.iItemCnt);
    }

    /// <summary>
    /// Works out rewards for a dungeon ID from config, scaled by the hero's level. The level stays
    /// 0 when there is no actor manager or hero. If the ID has no config, nothing is added.
    /// </summary>
    public void InitPWorldAward(uint uiPWorldID)
    {
        CyteTia.IDungeonManager csDungeonManager =
            CyteTia.Framework.GameKernel.Get<CyteTia.IDungeonManager>(
                EServiceType.DungeonManager);
        if (csDungeonManager == null)
        {
            return;
        }
        int iHeroLevel = 0;

        CyteTia.IActorManager pkActorMgr = CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager);
        CyteTia.SceneActor pkHero = pkActorMgr == null ? null : pkActorMgr.GetHero();
        if (pkHero!=null)
        {
            iHeroLevel = pkHero.Attribute.GetIntAttribute(CyteTia.EnumActorAttributeDefine.ACTOR_A_LEVEL);
        }
        CyteTia.IDataCenter dataCenter = CyteTia.Framework.GameKernel.Get<CyteTia.IDataCenter>(EServiceType.DataCenter);

        PWorldAwardConfData stPWorldAwardConfData = csDungeonManager.GetPWorldAwardConf(uiPWorldID);
        if (stPWorldAwardConfData != null)
        {


            // The configured display text replaces the computed exp. The computed value is used
            // only when there is no data center or the lookup gives null or empty.
            long lExp = csDungeonManager.GetPWorldAwardExpData(stPWorldAwardConfData, uiPWorldID, iHeroLevel);
            string strExpText = null;
            if (dataCenter != null)
            {
                strExpText = dataCenter.GetBinStringByStringID<PWorldAwardConfData>(stPWorldAwardConfData.AwardExpShowText);
            }
            if (!string.IsNullOrEmpty(strExpText))
            {
                SetExpAward(strExpText);
            }
            else
            {
                SetExpAward(lExp);
            }
            
            // A configured money text replaces the whole computed money list with one row that
            // uses the BindSilver icon.
            List<CyteTia.AwardCurrencyPair> lst = csDungeonManager.GetPWorldAwardMoneyData(stPWorldAwardConfData, iHeroLevel);
            string strCurrencyText = null;
            if (dataCenter != null)
            {
                strCurrencyText = dataCenter.GetBinStringByStringID<PWorldAwardConfData>((int)stPWorldAwardConfData.AwardMoneyShowText);
            }

            if (!string.IsNullOrEmpty(strCurrencyText))
            {
                SetCurrencyAward(CyteTia.enmClientMoneyType.BindSilver, strCurrencyText);
            }
            else
            {
                SetCurrencyAward(lst);
            }

            // A nonzero AwardItemShowID takes the items from the Fuli gift with that ID; otherwise
            // they come from the config's own AwardItem list. A null gift adds nothing.
            if (stPWorldAwardConfData.AwardItemShowID != 0)
            {
                CyteTia.FuliSys csFuliSys = CyteTia.Framework.GameKernel.Get<CyteTia.FuliSys>(EServiceType.FuliSys);

                if (csFuliSys != null)
                {
                    FuliGift stGiftItemList = csFuliSys.GetFuliGiftByGiftID(stPWorldAwardConfData.AwardItemShowID);
                    SetItemAward(stGiftItemList);
                }
            }
            else
            {
                SetItemAward(stPWorldAwardConfData);
            }
            
        }



    }

    /// <summary>
    /// With a team award, each positive personal amount gets a row. A positive team amount adds its
    /// share of the combined total as a percentage, in green, after the personal value. A team
    /// amount with no personal amount adds no row.
    /// </summary>
    public void InitPWorldAward(CSPWorldPlayerInfoNode stCSPWorldPlayerInfoNode)
    {
        if (stCSPWorldPlayerInfoNode == null)
        {
            return;
        }


        if (stCSPWorldPlayerInfoNode.bExistTeamAward != 0)
        {
            long lExp = stCSPWorldPlayerInfoNode.llExp;
            long lTeamExp = stCSPWorldPlayerInfoNode.stCSPWorldPlayerTeamAwardNode.llExp;
            if (lExp > 0)
            {
                if (lTeamExp > 0)
                {
                    // Whole-number percentage of the team share in the total, with the remainder
                    // dropped: exp 900 and team exp 100 give 100*100/1000 = 10, shown as +10%.
                    int iExtraRate = (int)(lTeamExp * 100 / (lExp + lTeamExp));

                    string strExpText = string.Format("{0}  <color=#00ff00>+{1}%額外獎勵</color>", lExp, iExtraRate);
                    SetExpAward(strExpText);
                }
                else
                {
                    SetExpAward(lExp);
                }
            }

            int iSilver = stCSPWorldPlayerInfoNode.iSilver;
            int iTeamSilver = stCSPWorldPlayerInfoNode.stCSPWorldPlayerTeamAwardNode.iSilver;
            if (iSilver > 0)
            {
                // The silver amount goes through GetPriceStr before the percentage is added to it.
                string strSilver = CyteTia.TextUtility.GetPriceStr(EnmMoneyType.ENM_MONEY_TYPE_SILVER, iSilver, true);
                if (iTeamSilver > 0)
                {
                    // Same share formula, in int arithmetic: silver 300 and team silver 100 give
                    // 100*100/400 = 25, so +25%.
                    int iExtraRate = iTeamSilver * 100 / (iSilver + iTeamSilver);

                    string strSilverText = string.Format("{0}  <color=#00ff00>+{1}%額外獎勵</color>", strSilver, iExtraRate);

                    SetCurrencyAward(CyteTia.enmClientMoneyType.Silver, strSilverText);
                }
                else
                {
                    SetCurrencyAward(CyteTia.enmClientMoneyType.Silver, strSilver);
                }
            }

            int iBindSilver = stCSPWorldPlayerInfoNode.iBindSilver;
            int iTeamBindSilver = stCSPWorldPlayerInfoNode.stCSPWorldPlayerTeamAwardNode.iBindSilver;
            if (iBindSilver > 0)
            {
                string strBindSilver = CyteTia.TextUtility.GetPriceStr(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER,
                    iBindSilver, true);
                if (iTeamBindSilver > 0)
                {
                    // Bind silver 50 and team bind silver 50 give 50*100/100 = 50, so +50%.
                    int iExtraRate = iTeamBindSilver * 100 / (iBindSilver + iTeamBindSilver);

                    string strBindSilverText = string.Format("{0}  <color=#00ff00>+{1}%額外獎勵</color>", strBindSilver, iExtraRate);

                    SetCurrencyAward(CyteTia.enmClientMoneyType.BindSilver, strBindSilverText);
                }
                else
                {
                    SetCurrencyAward(CyteTia.enmClientMoneyType.BindSilver, strBindSilver);
                }
            }

            // Team items are pushed before the personal ones, each tagged with the extra-reward
            // label, and both go into the same list.
            SetItemAward(stCSPWorldPlayerInfoNode.stCSPWorldPlayerTeamAwardNode.astItemInfo,
                stCSPWorldPlayerInfoNode.stCSPWorldPlayerTeamAwardNode.iItemCnt, "額外獎勵");


            SetItemAward(stCSPWorldPlayerInfoNode);

        }
        else
        {
            // Each overload drops zero or negative amounts, so those add no row. Rows come in this
            // order: exp, silver, bind silver, then items.
            SetExpAward(stCSPWorldPlayerInfoNode.llExp);
            SetCurrencyAward(CyteTia.enmClientMoneyType.Silver, stCSPWorldPlayerInfoNode.iSilver);
            SetCurrencyAward(CyteTia.enmClientMoneyType.BindSilver, stCSPWorldPlayerInfoNode.iBindSilver);
            SetItemAward(stCSPWorldPlayerInfoNode);

        }
    }
}
