/*
 * Declares the consignment market contract. It covers browsing in three parallel modes (filter,
 * keyword search and all items), each with its own next and last page requests, and a to-sell list
 * of bag slots. It also covers listing and buying of items and money, buy-back, selling for bind
 * silver, and fee and duration lookups. Every Req method returns void, so data comes back through
 * other members, such as GetConsignmentItemInfoList and the page and status properties.
 */
using CyteTia;
using System;
using System.Collections.Generic;
using UnityEngine;
using net;
using pelnelix;

namespace CyteTia
{
    public interface IConsignmentSys
    {
        /// <summary>
        /// Raised with a bag type, an int and a GameProps, the same trio that OnClickIconBox and
        /// ReqGetConsignmentAddInfo take as bagType, slot and gameProps.
        /// </summary>
        event Action<net.EnmBagType, int, GameProps> OnSelectItem;

        //获取寄售静态表Id信息
        void GetConsignmentCateInfo(ref List<pelnelix.C_ConsignmentCateIDConf> list, ref Dictionary<int, List<pelnelix.C_ConsignmentCateIDConf>> dic);

        void OnConsignmentPanelOpen();

        bool IsConsignableItem(GameProps gameProps);
        bool CanSoldAsBindSiler(GameProps gameProps);
        /// <summary>
        /// Two overloads: the single-slot form returns nothing, while the list form returns a bool,
        /// so only the batch form gives the caller a result to check.
        /// </summary>
        void AddToSellList(int slot);
        bool AddToSellList(List<int> lst);
        void RemoveFromSellList(List<int> lst);
        void SearchInConsignment(string propName);
        void ClearToSellList();
        /// <summary>
        /// Single-slot counterpart to the list-based RemoveFromSellList above.
        /// </summary>
        void RemoveFromToSellList(int slot);
        /// <summary>
        /// Returned as List&lt;int&gt;, the same element type that AddToSellList accepts as slots.
        /// </summary>
        List<int> GetToSellList();
        bool ContainHighQualityProps();
        bool IsHighQualityProps(GameProps props);
        bool NeedBuyConfirm(GameProps gameProps);
        void ShowSaledItemDetail(int slot, GameProps gameProps);
        void OnClickIconBox(EnmuIconClickEventType clickType, net.EnmBagType bagType, int slot, GameProps gameProps);
        void UpdateFilterInfo(FilterInfo info);
        void ResetFilterInfo();
        void ReqAllItems(int pageNO);
        void ReqSearchItems(string keyWords, int pageNO);
        /// <summary>
        /// Item listings name a bag slot plus count, price and time, while money listings name a
        /// money type and amount. Each kind has its own cancel request keyed by a ulong consignment
        /// GID.
        /// </summary>
        void ReqAddConsignmentItem(net.EnmBagType bagType, int bagSlot, int count, int price, int time);
        void ReqAddConsignmentMoneyItem(net.EnmMoneyType type, int llMoneyCnt, int llPrice, int iTime);
        void ReqCancelConsignmentItem(ulong consignmentGID);
        void ReqCancelConsignmentMoneyItem(ulong consignmentGID);
        void ReqGetConsignmentAddInfo(net.EnmBagType bagType, int bagSlot, GameProps gameProps);
        void ReqGetConsignmentAddMoneyInfo(net.EnmMoneyType type, int count);
        void ReqBuyBackItemInfo();
        void ReqBuyBackItem(ulong itemGid);
        /// <summary>
        /// Of the two overloads, only this one names a bag, slot and count. The parameterless one
        /// below takes no item arguments, so whatever it sells must come from state already held by
        /// the implementation.
        /// </summary>
        void ReqSellItemToBindSilver(net.EnmBagType bagType, int slot, int count);
        void ReqSellItemToBindSilver();
        /// <summary>
        /// Returns one page as an array. startIxdefen and endIxdefen bound the level filter for that page.
        /// </summary>
        net.ClientConsignmentItemInfo[] GetConsignmentItemInfoList(EN_ConsignmentType type, EN_ConsignmentSubType subType, net.EnmColorQuality color, net.EnmItemPrefix quality, int startIxdefen, int endIxdefen, net.ENMSortType sortType, int pageNo);

        // 请求角色自己的寄售列表
        void ReqRoleConsignmentItemList();

        //请求角色寄售的货币列表
        void ReqRoleConsignmentMoneyItemList();

        //筛选请求寄售列表
        void ReqFilterConsignmentList(byte categoryId, byte subcateId, FilterInfo filterInfo);
        void ReqFilterConsignmentMoneyList(byte categoryId, byte subcateId, FilterInfo filterInfo);

        void ReqRefreshConsignmentList();

        /// <summary>
        /// Paging comes in three parallel families (Filter, Search and ALL), each with a next and a
        /// last request. The page in view is read back through GetCurrentPageNo, and TotalPageCount
        /// is exposed alongside it.
        /// </summary>
        void ReqNextPageFilterConsignmentList();
        void ReqNextPageSearchConsignmentList();
        void ReqNextPageALLConsignmentList();
        void ReqLastPageFilterConsignmentList();
        void ReqLastPageSearchConsignmentList();
        void ReqLastPageALLConsignmentList();
        void ReqBuyConsignmentItem(ulong uid, int count);
        void ReqBuyConsignmentMoneyItem(ulong uid, int count);
        void OpenConsignor(EN_ConsignmentStatus status);
        int GetCurrentPageNo();

        /// <summary>
        /// Has a public setter as well as a getter, so its value can be written from outside the
        /// implementation.
        /// </summary>
        int TotalPageCount { get; set; }

        string keyWords { get; set; }

        EN_ConsignmentStatus ConsignmentStatus { get; set; }

        /// <summary>
        /// Unlike the ref-based fee getters below, the fixed fee comes back as an int return value
        /// selected by payType.
        /// </summary>
        int GetAddItemFixedFee(int payType);
        /// <summary>
        /// These fee getters write into the caller's float through ref rather than returning a
        /// value. C# therefore requires the caller to assign the variable before the call.
        /// </summary>
        void GetBuyItemFee(ref float percent);
        void GetBuySilverFee(ref float percent);
        void GetAddGoldFee(ref float percent);
        void GetAddItemFee(ref float percent);
        int GetConsignTime(int type);
        List<int> GetRideList();
        List<int> GetGoldList();
        List<int> GetSilverList();
        bool IsRide();
        bool IsRideEquip();
    }
}
