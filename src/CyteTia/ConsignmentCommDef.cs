/*
 * Holds the shared settings of the consignment screens: list page sizes, text and toggle colours,
 * price and count limits, the paying currency, and icon IDs from which the row and detail panels
 * build props objects for gold and silver lots. ShowGameText looks up a game text by ID and shows
 * it in the popup area in white, and does nothing when the text manager service is not available.
 */
using CyteTia.Framework;
using net;
using UnityEngine;

namespace CyteTia
{
    public class ConsignmentCommDef
    {
        // 当前列表下最大商品数目
        public const int MAX_ITEM_PER_LIST = 5;
        // 当前列表下最大商品数目
        public const int MAX_ITEM_PER_LIST_OTHERS = 5;
        /// <summary>
        /// Page size for the simple list layout, twice the size of the normal lists.
        /// </summary>
        public const int MAX_ITEM_PER_LIST_ISIMPLE = 10;

        public static Color selectedTextColor = Color.white;
        /// <summary>
        /// Channels are written as 0–255 values divided by 255 because Unity's Color takes floats
        /// from 0 to 1.
        /// </summary>
        public static Color unSelectedTextColor = new Color(147.0f / 255.0f, 158.0f / 255.0f, 176.0f / 255.0f);
        public static Color subToggleCheckColorLeft = new Color(205.0f / 255.0f, 165.0f / 255.0f, 64.0f / 255.0f);
        public static Color subToggleCheckColorRight = new Color(205.0f / 255.0f, 165.0f / 255.0f, 64.0f / 255.0f);
        public static Color ColorNotEnough = new Color(255.0f / 255.0f, 0.0f, 0.0f);
        public static Color ColorEnough = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);

        /// <summary>
        /// Black with alpha 73/255 (about 0.29), so it works as a translucent overlay.
        /// </summary>
        public static Color subToggleTargetColorLeft = new Color(0.0f, 0.0f, 0.0f, 73.0f/ 255.0f);
        public static Color subToggleTargetColorRight = new Color(0.0f, 0.0f, 0.0f, 73.0f/ 255.0f);

        // 货币种类（银子）
        public static EnmMoneyType CONSIGNMENT_CURRENCY_TYPE = EnmMoneyType.ENM_MONEY_TYPE_SILVER;

        public static string BUY_ITEM_FEE_DESC = "選中列表中的物品來查看吧，購買物品需要額外支付一定的手續費";
        public static int PRE_DEFINED_MAX_PRICE = 99999;     // 寄售价格最大位
        public static int PRE_DEFINED_MAX_PRICE_LIANG = 99;
        public static int PRE_DEFINED_MAX_PRICE_DING = 999;
        public static int PRE_DEFINED_MAX_COUNT = 99;        // 最大数量位

        // 金券图标
        public static uint ICON_GOLD = 160036;
        // 银子图标
        public static uint ICON_SILVER = 160037;

        /// <summary>
        /// Bound-gold icon ID: ConsignmentItem builds it for gold lots in the buy tab, and
        /// ConsignmentItemDetail builds it for every gold lot.
        /// </summary>
        public static uint ICON_BINDGOLD = 160039;
        // RGB颜色
        public static Color GREEN = new Color(18.0f / 255.0f, 255.0f / 255.0f, 0.0f);
        public static Color YELLOW = new Color(255.0f / 255.0f, 219.0f / 255.0f, 51.0f / 255.0f);
        public static Color PURPLE = new Color(150.0f / 255.0f, 93.0f / 255.0f, 214.0f / 255.0f);
        public static Color BLUE = new Color(77.0f / 255.0f, 178.0f / 255.0f, 255.0f / 255.0f);
        public static Color WORD_GRAY = new Color(185.0f / 255.0f, 185.0f / 255.0f, 185.0f / 255.0f);
        public static Color WORD_NORMAL = new Color(250.0f / 255.0f, 190.0f / 255.0f, 107.0f / 255.0f);



        public static void ShowGameText(ENMGameTextID id)
        {
            // The service comes from GameKernel and may be missing, so the null check keeps the
            // call silent instead of failing.
            IGameTextManager mgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (null == mgr)
                return;

            string sText = null;
            // The text is fetched through an out parameter and passed on as is, with no check of
            // its own.
            mgr.GetGameText(id, out sText);

            mgr.ShowGameText(sText, enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
        }

    }



}
