/*
 * Keeps client-side data about assistants and their card draws. OneAssistantInfo is a plain
 * per-assistant record that carries its base configuration. ChooseAssistantConf joins fixed draw
 * settings with per-player counters. BuildChooseAssistantConf copies the fixed settings once from
 * a config entry, and UpadateInfo refreshes the counters from a network node, so an instance is
 * built first and then updated.
 */
using UnityEngine;
using net;

namespace CyteTia
{
	public class OneAssistantInfo
	{
		public int									iAssistantNo;
		public int									iAssistantLevel;
		public bool									bActiveFlag;
		public int									iAssistantPoint;
		public uint									uiTotalUsedCnt;
		public bool 								bIsNew;
		public bool									bClientHaveShowActive;
		public bool									bCanUpgrade = false;
		public pelnelix.AssistantBaseInfoConf	baseConf;
	}

	public class ChooseAssistantConf
	{
		public pelnelix.ENMChooseAssistantCardType   eChooseCardType;
		public int iLeftFreeeCnt;
		public int iChooseCardCnt;
		public int iLastChooseCardTime;
		public int iPurleCardLeftCnt;

		/// <summary>
		/// The interval and the draw costs and pools below are set only by
		/// BuildChooseAssistantConf, not by UpadateInfo.
		/// </summary>
		public int iIntervalMins;

		public int EverydayMaxChooseTimes;
		public net.EnmMoneyType eCostMoneyType;
		public int iCostMoneyCnt;
		public int iCostItemNo;
		public int iCostItemCnt;
		public int iPurpleCardChooseTimes;
		public int iFirstChooseCardPoolID;
		public int iBaseChooseCardPoolID;
		public int iAdvancedChooseCardPoolID;

		/// <summary>
		/// A null config still returns a new object whose fields keep their default values, so
		/// callers never get null back.
		/// </summary>
		public static ChooseAssistantConf BuildChooseAssistantConf(pelnelix.AssistantChooseCardConf Conf) 
		{
			ChooseAssistantConf conf = new ChooseAssistantConf ();

			if (Conf != null) {
				conf.eChooseCardType 	=	(pelnelix.ENMChooseAssistantCardType)Conf.CardType;
				conf.iIntervalMins 		= 	Conf.IntervalMins;
				conf.EverydayMaxChooseTimes = Conf.EverydayMaxChooseTimes;
				conf.eCostMoneyType 	= 	(net.EnmMoneyType)Conf.CostMoneyType;
				conf.iCostMoneyCnt 		= 	Conf.ConstMoneyCnt;
				conf.iCostItemNo 		= 	Conf.CostItemNo;
				conf.iCostItemCnt 		= 	Conf.CostItemCnt;
				conf.iPurpleCardChooseTimes = Conf.PurpleCardChooseTimes;
				conf.iFirstChooseCardPoolID = Conf.FirstChooseCardPoolID;
				conf.iBaseChooseCardPoolID = Conf.BaseChooseCardPoolID;
				conf.iAdvancedChooseCardPoolID = Conf.AdvancedChooseCardPoolID;

			}
			return conf;
		}

		/// <summary>
		/// Only the four counters are overwritten, so the settings from the build step stay intact;
		/// a null node changes nothing.
		/// </summary>
		public void UpadateInfo(net.CSChooseAssistantCardNode Node)
		{
			if (Node != null) {
				iLeftFreeeCnt 			= 		Node.iLeftFreeeCnt;
				iChooseCardCnt			=		Node.iChooseCardCnt;
				iLastChooseCardTime		= 		Node.iLastChooseCardTime;
				iPurleCardLeftCnt		=		Node.iPurleCardLeftCnt;
			}
		}
	}
}
