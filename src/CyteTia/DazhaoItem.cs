/*
 * Displays one exchangeable item in a Unity list. InitWith stores a net.ExchangeInfo, builds a
 * GameProps for it through the exchange service, stamps the info's color and prefix onto it, and
 * fills the icon box, name and description widgets. Desc and the toggle both go through the
 * DazhaoRightUI singleton: Desc reads its level-3 menu text, and switching the toggle on reports
 * this item to it. CanPassFilter and GetExchangeLimitStr read the props and info that InitWith
 * set, so InitWith must run first.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
	public class DazhaoItem : MonoBehaviour
	{
		public IconBox m_dstIconBox;
		public Text m_dstName;
		public Text m_dstDesc;
		public Toggle ToggleComponent;

		/// <summary>
		/// Both start at 1 and are overwritten by InitWith only once props are built.
		/// </summary>
		public int m_Color = 1;
		public int m_Quality = 1;

		private net.ExchangeInfo m_info;
        public net.ExchangeInfo Info
        {
            get { return m_info; }
        }
		/// <summary>
		/// Puts the props' use level and "級" before the current level-3 menu text, or before
		/// LastMenuLevel3Text when no level-3 helper is selected. For example, level 40 with menu
		/// text "Ring" gives "40級Ring". Returns empty when there is no UI or no props.
		/// </summary>
		public string Desc
		{
			get
			{
				DazhaoRightUI dziUI = DazhaoRightUI.GetInstance();
				if(dziUI != null)
				{
					ExchangeHelper helper = dziUI.CurMenuLevel3;
					if(helper != null)
					{
						if(m_dstIconBox != null && m_dstIconBox.Props != null)
							return string.Format("{0}級{1}", m_dstIconBox.Props.PropsUseLevel, helper.TextComponent.text.ToString());
					}
					else
					{
						if(m_dstIconBox != null && m_dstIconBox.Props != null)
							return string.Format("{0}級{1}", m_dstIconBox.Props.PropsUseLevel, dziUI.LastMenuLevel3Text);
					}
				}
				return string.Empty;
			}
		}

		public void InitWith(net.ExchangeInfo info)
		{
			// The info is kept even when a later early return leaves the widgets unfilled.
			m_info = info;

			IGamePropsSys propsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
			if (null == propsSys || null == m_info)
				return;

			// Item number, color and prefix give names such as item_1001_3_2.
			gameObject.name = string.Format("item_{0}_{1}_{2}", info.dwItemNo, info.bColor, info.bPrefix);

			GameProps props = null;
			IExChangeSys exchangeSys = GameKernel.Get<IExChangeSys>(EServiceType.ExchangeSys);
			if (exchangeSys != null)
				props = exchangeSys.Build(info.dwItemNo, info.bColor, info.bPrefix);
			if (props == null)
				return;
            // The info's prefix and color replace whatever Build set on the props.
            props.Quality = info.bPrefix;
            props.Color = info.bColor;
            m_Color = props.Color;
            m_Quality = props.Quality;

			if (m_dstIconBox != null)
            {
                m_dstIconBox.SetProps(props, 579);
                m_dstIconBox.SetIconText(EnumIconBoxLayer.PropsNum_Layer, m_info.iNum.ToString());
            }
			if (m_dstName != null)
            {
                m_dstName.text = props.PropsName;

                m_dstName.color = GetTextColor(props);
            }
			// Runs after SetProps because Desc reads the icon box's props.
			if(m_dstDesc != null)
				m_dstDesc.text = Desc;
		}

        private Color GetTextColor(GameProps prop)
        {
            Color fColor = PublicResource.data.TextPurpleColor;
            GamePropsItem item = prop as GamePropsItem;
            // Only goods of subtype 23 take a color by index. Index 0 and out-of-range values keep
            // purple; for example, Color 2 gives blue.
            if(item != null && item.m_kGoodsBaseInfo.SubType == 23)
            {
                Color[] colorArray = { PublicResource.data.TextPurpleColor, PublicResource.data.TextWhiteColor, PublicResource.data.TextBlueColor, PublicResource.data.TextYellowColor, PublicResource.data.TextGreenColor, PublicResource.data.TextPurpleColor };
                if(item.Color > 0 && item.Color < colorArray.Length)
                    fColor = colorArray[item.Color];
            }
            return fColor;
        }

		/// <summary>
		/// 第三层显示兑换限制剩余次数字符串
		/// </summary>
		/// <param name="iLeftNum">可兑换限制剩余次数</param>
		public string GetExchangeLimitStr(int iLeftNum = -1)
		{
			// 次数不传，使用数据配置次数
			if (iLeftNum < 0) { iLeftNum = m_info.iTime; }

			string szLimitStr = string.Empty;
			bool bLimitNum = true;
			// Control 0 shows the unlimited text with no count. Controls 1 to 3 append the count.
			// Any other value logs an error and appends the count to an empty string.
			switch (m_info.bTimeCtrl)
			{
				case 0:						// 不限制
					szLimitStr = GameApi.GetTextByID(330447);
					bLimitNum = false;
					break;
				case 1:
					szLimitStr = GameApi.GetTextByID(330448);
					break;
				case 2:
					szLimitStr = GameApi.GetTextByID(330449);
					break;
				case 3:
					szLimitStr = GameApi.GetTextByID(330450);
					break;
				default:
					Debug.Error("兑换次数控制配置错误 ： " + m_info.bTimeCtrl);
					break;
			}

			if (bLimitNum)
			{
				szLimitStr += iLeftNum;
				// A zero count replaces the whole string with text 330451. Control 1 with 5 left
				// gives text 330448 followed by "5".
				if (iLeftNum == 0)
				{
					szLimitStr = GameApi.GetTextByID(330451);
				}
			}

			return szLimitStr;
		}

        public bool CanPassFilter(int quality, int subQuality, int startLevel, int endLevel, int maxShowLevel)
        {
            // The flags check color, quality, lower level and upper level. A filter of zero or
            // less for color and quality, or below zero for levels, always passes.
            bool[] boolList = new bool[4];
            GameProps prop = m_dstIconBox.Props;
            if(prop != null)
            {
                if(quality > 0)
                    boolList[0] = prop.Color == quality;
                else
                    boolList[0] = true;

                if(subQuality > 0)
                    boolList[1] = prop.Quality == subQuality;
                else
                    boolList[1] = true;

                if(startLevel >= 0)
                {
                    boolList[2] = prop.PropsUseLevel >= startLevel;

                        // Goods whose MinLevel..MaxLevel span covers startLevel..endLevel pass
                        // despite their use level. For example, use level 45 with range 30–40
                        // fails the upper check, but a MinLevel 20, MaxLevel 50 goods passes.
                        if(prop.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
                        {
                            GamePropsItem tmpProps = prop as GamePropsItem;
                            if(tmpProps != null)
                            {
                                if(tmpProps.m_kGoodsBaseInfo.MinLevel <= startLevel
                                    && tmpProps.m_kGoodsBaseInfo.MaxLevel >= endLevel)
                                    boolList[2] = true;
                            }
                        }
                }
                else
                    boolList[2] = true;

                if(endLevel >= 0)
                {
                    boolList[3] = prop.PropsUseLevel < endLevel;

                        if(prop.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
                        {
                            GamePropsItem tmpProps = prop as GamePropsItem;
                            if(tmpProps != null)
                            {
                                if(tmpProps.m_kGoodsBaseInfo.MinLevel <= startLevel
                                    && tmpProps.m_kGoodsBaseInfo.MaxLevel >= endLevel)
                                    boolList[3] = true;
                            }
                        }
                }
                else
                    boolList[3] = true;
            }
            // Null props fail. Equipment also fails above maxShowLevel, and types other than goods
            // or equipment always fail.
            return boolList[0] && boolList[1] && boolList[2] && boolList[3] && prop != null 
                && (prop.PropsType == net.EnmItemType.ITEM_TYPE_GOODS || (prop.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP && prop.PropsUseLevel <= maxShowLevel));
        }

		//选中状态改变，通知父菜单
		public void OnToggleValueChange(bool isOn)
		{
            // Only the switch to on notifies the right panel; turning off does nothing.
            if(isOn)
            {
                DazhaoRightUI dziUI = DazhaoRightUI.GetInstance();
                if(dziUI != null)
                    dziUI.ClickDazhaoItem(this);
            }
		}

        /// <summary>
        /// Clears the references so the destroyed item no longer holds the widgets or the info.
        /// </summary>
        private void OnDestroy()
        {
            m_dstIconBox = null;
            m_dstName = null;
            m_dstDesc = null;
            ToggleComponent = null;
            m_info = null;
        }
	}
}
