/*
 * Declares the exchange shop contract, visible only inside this assembly. It covers tab and item
 * requests, menu lookups by ID, filter and item checks, UI open and close, and building a
 * GameProps from an item ID. Callbacks are exposed as get-only FastEvent properties rather than as
 * C# events, so subscribers go through the FastEvent objects.
 */
using System;
using System.Collections.Generic;
using net;
using pelnelix;

namespace CyteTia
{
    internal interface IExChangeSys
    {
        // 兑换开启等级
        int ExchangeOpenLevel { get; }

        // 查询商店menu回调
        FastEvent<Action<byte, net.ExchangeInfo[]>> eventOnResOpenExchangeTab { get; }

        // 兑换物品回调
        FastEvent<Action<byte, uint, int, int>> eventOnResExchangeItem { get; }

        // 页签按钮Loaded回调
        FastEvent<Action<int>> eventOnMenuLoaded { get; }

        // 选中
        FastEvent<Action<DazhaoItem>> eventOnSelectDazhaoItem { get; }

        // 打开兑换窗口
        void ReqOpenExchangeTab(int iMainTag, int iClassifyTag, int iSubTag = 0);

        // 兑换道具
        void ReqExchangeItem(int iSubTag, int sortId, int iNum);

        // 查询菜单节点名称
        string GetMenuName(int menuId);

        // 子菜单列表
        List<C_ExchangeCateIDConf> GetSubMenus(int id);

        C_ExchangeCateIDConf GetConf(int id);

        bool IsFilterOn(int ID);
        bool CanExchange(uint itemId);
        bool IsInDstItems(uint itemId);

        void OpenExchangeUI();
        void CloseExchangeUI();

        /// <summary>
        /// color and quality default to 0, so Build(id) passes 0 for both.
        /// </summary>
        GameProps Build(uint id, byte color = 0, byte quality = 0);

        /// <summary>
        /// menuIndex defaults to 0, so a bare call targets index 0.
        /// </summary>
        void JumpToDaZhaoMenu(int menuIndex = 0);

        int GetClientMaxRoleShowLevel();
    }
}
