/*
 * Declares currency lookups: award currency lists by award ID and level, and a definition table
 * keyed by byte. It also provides display strings and icons for both the client and the net money
 * enums, either returned directly as a Sprite or handed over later through a callback.
 */
using System.Collections.Generic;
using pelnelix;
using UnityEngine;
using net;

namespace CyteTia
{
    public interface ICurrencySys
    {
        /// <summary>
        /// Takes a level along with the award ID, so the lookup is made per level as well as per
        /// award.
        /// </summary>
        List<AwardCurrencyPair> GetActAward(int iAwardID, int iLevel);

        Dictionary<byte, CurrencyDefine> currencyDefineDic { get; }

        /// <summary>
        /// GetCurrencyIcon returns the Sprite at once, whereas the LoadCurrencyItemIcon overloads
        /// deliver it through an OnSpriteLoadedCallback.
        /// </summary>
        Sprite GetCurrencyIcon(enmClientMoneyType moneyType);

        string GetCurrencyShowedString(int iNum, enmClientMoneyType type);

        Sprite GetCurrencyIcon(net.EnmMoneyType moneyType);

        Sprite GetExpIcon();

        /// <summary>
        /// 使用示例:  
        /// CurrencySystem.LoadCurrencyItemIcon(enmClientMoneyType.eCMT_Silver, delegate(Sprite sprite) {
        ///  m_Image.sprite = sprite;
        /// });
        /// </summary>
        void LoadCurrencyItemIcon(enmClientMoneyType moneyType, OnSpriteLoadedCallback callback);

        /// <summary>
        /// 使用示例: 
        ///  CurrencySystem.LoadCurrencyItemIcon(net.EnmMoneyType.MONEY_GAME, delegate(Sprite sprite) {
        ///  m_Image.sprite = sprite;
        ///  });
        /// </summary>
        void LoadCurrencyItemIcon(net.EnmMoneyType moneyType, OnSpriteLoadedCallback callback);
    }
}
