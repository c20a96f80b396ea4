

namespace net
{
	public partial class CSMsgBody
	{
		private static TdrError.ErrorType pack_stCSResCloseAutoStartFamilyAct(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResCloseAutoStartFamilyAct)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResCloseAutoStartFamilyAct.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqModifyFamilyActQuality(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqModifyFamilyActQuality)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqModifyFamilyActQuality.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResModifyFamilyActQuality(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResModifyFamilyActQuality)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResModifyFamilyActQuality.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqStartFamilyActNow(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqStartFamilyActNow)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqStartFamilyActNow.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyFamilyActAwardState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyFamilyActAwardState)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyFamilyActAwardState.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqFamilyActAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqFamilyActAward)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqFamilyActAward.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyFamilyActState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyFamilyActState)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyFamilyActState.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyPlayerFamilyActFinishState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyPlayerFamilyActFinishState)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyPlayerFamilyActFinishState.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqAddFamilyStarEquip(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqAddFamilyStarEquip)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqAddFamilyStarEquip.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResAddFamilyStarEquip(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResAddFamilyStarEquip)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResAddFamilyStarEquip.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqFamilyEquipAddStar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqFamilyEquipAddStar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqFamilyEquipAddStar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResFamilyEquipAddStar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResFamilyEquipAddStar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResFamilyEquipAddStar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqFamilyStarEquipList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqFamilyStarEquipList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqFamilyStarEquipList.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResFamilyStarEquipList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResFamilyStarEquipList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResFamilyStarEquipList.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyFamilyStarEquipInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyFamilyStarEquipInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyFamilyStarEquipInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqHelpFamilyMemberStar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqHelpFamilyMemberStar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqHelpFamilyMemberStar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResHelpFamilyMemberStar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResHelpFamilyMemberStar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResHelpFamilyMemberStar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqGetBackFamilyStarEquip(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetBackFamilyStarEquip)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqGetBackFamilyStarEquip.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResGetBackFamilyStarEquip(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetBackFamilyStarEquip)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResGetBackFamilyStarEquip.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyCityWarStart(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyCityWarStart)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyCityWarStart.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqEnterCityWar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqEnterCityWar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqEnterCityWar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqGetCityWarState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetCityWarState)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqGetCityWarState.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResGetCityWarState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetCityWarState)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResGetCityWarState.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqBidCityWar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqBidCityWar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqBidCityWar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqCityWarInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqCityWarInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqCityWarInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResCityWarInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResCityWarInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResCityWarInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyCWPointInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyCWPointInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyCWPointInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyBossChange(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyBossChange)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyBossChange.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyCityWarEnd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyCityWarEnd)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyCityWarEnd.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqAllCityWarCmd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqAllCityWarCmd)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqAllCityWarCmd.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqPlayerCityWarCmd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqPlayerCityWarCmd)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqPlayerCityWarCmd.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyCityWarCmd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyCityWarCmd)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyCityWarCmd.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqCWMemberList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqCWMemberList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqCWMemberList.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_CSResCWMemberList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.CSResCWMemberList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.CSResCWMemberList.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyDoorLeftTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyDoorLeftTime)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyDoorLeftTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSForecastCityWar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSForecastCityWar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSForecastCityWar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSEndForecastCityWar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSEndForecastCityWar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSEndForecastCityWar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqCityWarTouKao(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqCityWarTouKao)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqCityWarTouKao.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqCityWarTouKaoList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqCityWarTouKaoList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqCityWarTouKaoList.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResCityWarTouKaoList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResCityWarTouKaoList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResCityWarTouKaoList.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqCityWarPermitTouKao(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqCityWarPermitTouKao)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqCityWarPermitTouKao.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqGiveUpCity(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGiveUpCity)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqGiveUpCity.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResCityWarTouKao(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResCityWarTouKao)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResCityWarTouKao.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResAllCityWarCmd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResAllCityWarCmd)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResAllCityWarCmd.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResPlayerCityWarCmd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResPlayerCityWarCmd)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResPlayerCityWarCmd.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSApplyForecastCityWar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSApplyForecastCityWar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSApplyForecastCityWar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqCheckBidCityWar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqCheckBidCityWar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqCheckBidCityWar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResCheckBidCityWar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResCheckBidCityWar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResCheckBidCityWar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyCityWarIntro(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyCityWarIntro)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyCityWarIntro.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqTransferCityWarBid(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqTransferCityWarBid)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqTransferCityWarBid.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqQiangWangInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQiangWangInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqQiangWangInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSResQiangWangInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResQiangWangInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSResQiangWangInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqElephantInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqElephantInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqElephantInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSNotifyElephantInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyElephantInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSNotifyElephantInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
		private static TdrError.ErrorType pack_stCSReqDriveElephant(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqDriveElephant)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			terror = obj.stCSReqDriveElephant.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			return terror;
		}
	}
}
