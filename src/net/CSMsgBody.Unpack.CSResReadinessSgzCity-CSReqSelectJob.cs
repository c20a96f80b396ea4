/*
 * Decodes single members of a CSMsgBody from a TdrReadBuf, with one private static helper per
 * member, each tied to one message type. Every helper takes the same path: if the matching field
 * on obj is null it stores a new instance of that member's type there, then calls that instance's
 * unpack with the same buffer and cutVer, and returns the TdrError code it gets back. The helpers
 * keep no state of their own; what they share is the obj they fill and the buffer they read from.
 * Each helper passes srcBuf on untouched, so it must be called when the buffer stands at that
 * member's data.
 */
namespace net
{
    public partial class CSMsgBody
    {
		/// <summary>
		/// Fills obj.stCSResReadinessSgzCity from srcBuf. Being static, it works only on the obj
		/// handed in, never on this, so one instance can have any of its members decoded through
		/// these helpers.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResReadinessSgzCity(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This start value is always replaced by the unpack result below; it only gives ret a
			// defined value before that call.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Creates the member only when absent. An existing instance is kept, not replaced, so
			// any field its unpack does not write keeps the value it had from earlier use.
			if( obj.stCSResReadinessSgzCity == null)
			{
				obj.stCSResReadinessSgzCity = new CSResReadinessSgzCity();
			}
			// srcBuf goes by ref, so any change the member's unpack makes to the caller's buffer
			// variable is seen by the caller after this returns. cutVer is passed through
			// unchanged.
			ret = obj.stCSResReadinessSgzCity.unpack(ref srcBuf, cutVer);
			// Both enums are cast to int before comparing, which gives the same result as
			// comparing the enum values directly.
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				// On an error the code goes back unchanged. The member object stays attached to
				// obj, even though it may be only partly filled.
				return ret;
			}
			// On success ret is still TDR_NO_ERROR, so the two returns give the caller the same
			// value that unpack produced.
			return ret;
		}
        
		/// <summary>
		/// Fills obj.stCSCSReqSgzReadinessInfo with a CSReqSgzReadinessInfo. The field name has a
		/// doubled CS prefix while the type does not. Code that locates the member by its type name
		/// will not find it under a matching field name.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSCSReqSgzReadinessInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// For example, the first call on a fresh obj finds null and allocates, and a second
			// call on that same obj skips this block and decodes into the first call's instance.
			if( obj.stCSCSReqSgzReadinessInfo == null)
			{
				obj.stCSCSReqSgzReadinessInfo = new CSReqSgzReadinessInfo();
			}
			// The return value of the member's unpack is the only signal of success, because
			// nothing here checks how much of srcBuf was read.
			ret = obj.stCSCSReqSgzReadinessInfo.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Same steps as the request helper above, applied to the response member
		/// stCSCSResSgzReadinessInfo of type CSResSgzReadinessInfo. Its field name has the same
		/// doubled prefix.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSCSResSgzReadinessInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSCSResSgzReadinessInfo == null)
			{
				obj.stCSCSResSgzReadinessInfo = new CSResSgzReadinessInfo();
			}
			ret = obj.stCSCSResSgzReadinessInfo.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the building notification member. Apart from the field and the type, every line
		/// matches the other helpers, so a change to the shared steps has to be made in each helper
		/// separately.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifySgzBuildingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSNotifySgzBuildingInfo == null)
			{
				obj.stCSNotifySgzBuildingInfo = new CSNotifySgzBuildingInfo();
			}
			// Every failure code comes from this call, since the helper itself reads nothing from
			// srcBuf.
			ret = obj.stCSNotifySgzBuildingInfo.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the building upgrade request into obj.stCSReqSgzBuildingUpgrade, allocating it
		/// on first use.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSgzBuildingUpgrade(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSgzBuildingUpgrade == null)
			{
				obj.stCSReqSgzBuildingUpgrade = new CSReqSgzBuildingUpgrade();
			}
			ret = obj.stCSReqSgzBuildingUpgrade.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Response counterpart of the upgrade request. It writes a different field, so decoding
		/// one of the two never touches the other.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSgzBuildingUpgrade(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResSgzBuildingUpgrade == null)
			{
				obj.stCSResSgzBuildingUpgrade = new CSResSgzBuildingUpgrade();
			}
			ret = obj.stCSResSgzBuildingUpgrade.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqLeaveSgzBuildingPWorld. The helper never clears other members of obj,
		/// so members decoded earlier stay set alongside this one.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqLeaveSgzBuildingPWorld(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqLeaveSgzBuildingPWorld == null)
			{
				obj.stCSReqLeaveSgzBuildingPWorld = new CSReqLeaveSgzBuildingPWorld();
			}
			ret = obj.stCSReqLeaveSgzBuildingPWorld.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSResEnterSgzBuildingPWorld into a new or existing
		/// CSResEnterSgzBuildingPWorld.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResEnterSgzBuildingPWorld(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResEnterSgzBuildingPWorld == null)
			{
				obj.stCSResEnterSgzBuildingPWorld = new CSResEnterSgzBuildingPWorld();
			}
			ret = obj.stCSResEnterSgzBuildingPWorld.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqRecruitMingJiang. A null obj is not checked, so passing one throws on
		/// the field access below, before srcBuf is read.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqRecruitMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqRecruitMingJiang == null)
			{
				obj.stCSReqRecruitMingJiang = new CSReqRecruitMingJiang();
			}
			ret = obj.stCSReqRecruitMingJiang.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Response member for the recruit request. It follows the same create-if-null, unpack,
		/// return steps.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResRecruitMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResRecruitMingJiang == null)
			{
				obj.stCSResRecruitMingJiang = new CSResRecruitMingJiang();
			}
			ret = obj.stCSResRecruitMingJiang.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the city status notification into obj.stCSNotifySgzCityStatus.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifySgzCityStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSNotifySgzCityStatus == null)
			{
				obj.stCSNotifySgzCityStatus = new CSNotifySgzCityStatus();
			}
			// cutVer reaches the member unchanged. Any dependence of the decoded layout on it lies
			// entirely inside that member's unpack.
			ret = obj.stCSNotifySgzCityStatus.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the city status query request into obj.stCSReqQuerySgzCityStatus.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQuerySgzCityStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqQuerySgzCityStatus == null)
			{
				obj.stCSReqQuerySgzCityStatus = new CSReqQuerySgzCityStatus();
			}
			ret = obj.stCSReqQuerySgzCityStatus.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSNotifyClearSgzCityStatus. Despite the name, this helper only reads data
		/// into the member and does not reset any other field of obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyClearSgzCityStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSNotifyClearSgzCityStatus == null)
			{
				obj.stCSNotifyClearSgzCityStatus = new CSNotifyClearSgzCityStatus();
			}
			ret = obj.stCSNotifyClearSgzCityStatus.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqEnterSgzCity, creating a CSReqEnterSgzCity when the field is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqEnterSgzCity(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqEnterSgzCity == null)
			{
				obj.stCSReqEnterSgzCity = new CSReqEnterSgzCity();
			}
			ret = obj.stCSReqEnterSgzCity.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSResEnterSgzCityBattle. Its type differs from the enter-city request's
		/// type, so the two are kept in separate fields.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResEnterSgzCityBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResEnterSgzCityBattle == null)
			{
				obj.stCSResEnterSgzCityBattle = new CSResEnterSgzCityBattle();
			}
			ret = obj.stCSResEnterSgzCityBattle.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqSgzGetSQC. For example, if an earlier decode left this field set and
		/// the next message carries the same member, the old instance receives the new data.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSgzGetSQC(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSgzGetSQC == null)
			{
				obj.stCSReqSgzGetSQC = new CSReqSgzGetSQC();
			}
			ret = obj.stCSReqSgzGetSQC.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Response member paired with the SQC get request, stored in obj.stCSResSgzGetSQC.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSgzGetSQC(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResSgzGetSQC == null)
			{
				obj.stCSResSgzGetSQC = new CSResSgzGetSQC();
			}
			ret = obj.stCSResSgzGetSQC.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqSgzUnsetSQC, allocating a CSReqSgzUnsetSQC only on first use.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSgzUnsetSQC(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSgzUnsetSQC == null)
			{
				obj.stCSReqSgzUnsetSQC = new CSReqSgzUnsetSQC();
			}
			ret = obj.stCSReqSgzUnsetSQC.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Response member for the unset request. Its error handling is the same as every helper
		/// above.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSgzUnsetSQC(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResSgzUnsetSQC == null)
			{
				obj.stCSResSgzUnsetSQC = new CSResSgzUnsetSQC();
			}
			ret = obj.stCSResSgzUnsetSQC.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the battle info notification into obj.stCSNotifySgzBattleInfo.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifySgzBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSNotifySgzBattleInfo == null)
			{
				obj.stCSNotifySgzBattleInfo = new CSNotifySgzBattleInfo();
			}
			ret = obj.stCSNotifySgzBattleInfo.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the battle result notification into obj.stCSNotifySgzBattleResult.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifySgzBattleResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSNotifySgzBattleResult == null)
			{
				obj.stCSNotifySgzBattleResult = new CSNotifySgzBattleResult();
			}
			ret = obj.stCSNotifySgzBattleResult.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqSgzGetGongchengche. Its response partner follows directly below.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSgzGetGongchengche(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSgzGetGongchengche == null)
			{
				obj.stCSReqSgzGetGongchengche = new CSReqSgzGetGongchengche();
			}
			ret = obj.stCSReqSgzGetGongchengche.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Stores the decoded response in obj.stCSResSgzGetGongchengche, reusing any instance
		/// already there.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSgzGetGongchengche(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResSgzGetGongchengche == null)
			{
				obj.stCSResSgzGetGongchengche = new CSResSgzGetGongchengche();
			}
			ret = obj.stCSResSgzGetGongchengche.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqSgzGetJianta.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSgzGetJianta(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSgzGetJianta == null)
			{
				obj.stCSReqSgzGetJianta = new CSReqSgzGetJianta();
			}
			ret = obj.stCSReqSgzGetJianta.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSResSgzGetJianta. A failed unpack returns that code at once, and the
		/// field keeps whatever the failed call left in it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSgzGetJianta(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResSgzGetJianta == null)
			{
				obj.stCSResSgzGetJianta = new CSResSgzGetJianta();
			}
			ret = obj.stCSResSgzGetJianta.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqSgzGetFeiNiao.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSgzGetFeiNiao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSgzGetFeiNiao == null)
			{
				obj.stCSReqSgzGetFeiNiao = new CSReqSgzGetFeiNiao();
			}
			ret = obj.stCSReqSgzGetFeiNiao.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSResSgzGetFeiNiao.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSgzGetFeiNiao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResSgzGetFeiNiao == null)
			{
				obj.stCSResSgzGetFeiNiao = new CSResSgzGetFeiNiao();
			}
			ret = obj.stCSResSgzGetFeiNiao.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the transfer request into obj.stCSReqSgzTransfer.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSgzTransfer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSgzTransfer == null)
			{
				obj.stCSReqSgzTransfer = new CSReqSgzTransfer();
			}
			ret = obj.stCSReqSgzTransfer.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the transfer response into obj.stCSResSgzTransfer.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSgzTransfer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResSgzTransfer == null)
			{
				obj.stCSResSgzTransfer = new CSResSgzTransfer();
			}
			ret = obj.stCSResSgzTransfer.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqSgzManorRobInfo. The matching notification below uses a different
		/// type and field, so both can be set on one obj at once.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSgzManorRobInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSgzManorRobInfo == null)
			{
				obj.stCSReqSgzManorRobInfo = new CSReqSgzManorRobInfo();
			}
			ret = obj.stCSReqSgzManorRobInfo.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSNotifySgzManorRobInfo.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifySgzManorRobInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSNotifySgzManorRobInfo == null)
			{
				obj.stCSNotifySgzManorRobInfo = new CSNotifySgzManorRobInfo();
			}
			ret = obj.stCSNotifySgzManorRobInfo.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the apply request into obj.stCSReqApplySgzManorRob.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqApplySgzManorRob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqApplySgzManorRob == null)
			{
				obj.stCSReqApplySgzManorRob = new CSReqApplySgzManorRob();
			}
			ret = obj.stCSReqApplySgzManorRob.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the enter request into obj.stCSReqEnterSgzManorRob.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqEnterSgzManorRob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqEnterSgzManorRob == null)
			{
				obj.stCSReqEnterSgzManorRob = new CSReqEnterSgzManorRob();
			}
			ret = obj.stCSReqEnterSgzManorRob.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSNotifyManorRobStatus. Unlike its neighbours, the field and type names
		/// carry no Sgz part.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyManorRobStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSNotifyManorRobStatus == null)
			{
				obj.stCSNotifyManorRobStatus = new CSNotifyManorRobStatus();
			}
			ret = obj.stCSNotifyManorRobStatus.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the query-all request into obj.stCSReqQueryAllSgzCityInfo.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQueryAllSgzCityInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqQueryAllSgzCityInfo == null)
			{
				obj.stCSReqQueryAllSgzCityInfo = new CSReqQueryAllSgzCityInfo();
			}
			ret = obj.stCSReqQueryAllSgzCityInfo.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the query-all response. Its size depends only on
		/// CSResQueryAllSgzCityInfo.unpack, since this helper adds no limit or length check.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResQueryAllSgzCityInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResQueryAllSgzCityInfo == null)
			{
				obj.stCSResQueryAllSgzCityInfo = new CSResQueryAllSgzCityInfo();
			}
			ret = obj.stCSResQueryAllSgzCityInfo.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the tax rate request into obj.stCSReqSetCityTaxRate. No value range is checked
		/// here, and whatever unpack stores is kept as is.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSetCityTaxRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSetCityTaxRate == null)
			{
				obj.stCSReqSetCityTaxRate = new CSReqSetCityTaxRate();
			}
			ret = obj.stCSReqSetCityTaxRate.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the tax rate response into obj.stCSResSetCityTaxRate.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSetCityTaxRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResSetCityTaxRate == null)
			{
				obj.stCSResSetCityTaxRate = new CSResSetCityTaxRate();
			}
			ret = obj.stCSResSetCityTaxRate.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqGetForceLegionList.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetForceLegionList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqGetForceLegionList == null)
			{
				obj.stCSReqGetForceLegionList = new CSReqGetForceLegionList();
			}
			ret = obj.stCSReqGetForceLegionList.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSResGetForceLegionList.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetForceLegionList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResGetForceLegionList == null)
			{
				obj.stCSResGetForceLegionList = new CSResGetForceLegionList();
			}
			ret = obj.stCSResGetForceLegionList.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqSetCityStationLegion.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSetCityStationLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSetCityStationLegion == null)
			{
				obj.stCSReqSetCityStationLegion = new CSReqSetCityStationLegion();
			}
			ret = obj.stCSReqSetCityStationLegion.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSResSetCityStationLegion.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSetCityStationLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResSetCityStationLegion == null)
			{
				obj.stCSResSetCityStationLegion = new CSResSetCityStationLegion();
			}
			ret = obj.stCSResSetCityStationLegion.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqReplaceCityDefender.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqReplaceCityDefender(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqReplaceCityDefender == null)
			{
				obj.stCSReqReplaceCityDefender = new CSReqReplaceCityDefender();
			}
			ret = obj.stCSReqReplaceCityDefender.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSResReplaceCityDefender.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResReplaceCityDefender(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResReplaceCityDefender == null)
			{
				obj.stCSResReplaceCityDefender = new CSResReplaceCityDefender();
			}
			ret = obj.stCSResReplaceCityDefender.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the output list request into obj.stCSReqGetCityOutputList.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetCityOutputList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqGetCityOutputList == null)
			{
				obj.stCSReqGetCityOutputList = new CSReqGetCityOutputList();
			}
			ret = obj.stCSReqGetCityOutputList.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the output list response into obj.stCSResGetCityOutputList.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetCityOutputList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResGetCityOutputList == null)
			{
				obj.stCSResGetCityOutputList = new CSResGetCityOutputList();
			}
			ret = obj.stCSResGetCityOutputList.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes the single output request into obj.stCSReqGetCityOutput. This is a separate
		/// field and type from the list request above.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetCityOutput(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqGetCityOutput == null)
			{
				obj.stCSReqGetCityOutput = new CSReqGetCityOutput();
			}
			ret = obj.stCSReqGetCityOutput.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSResGetCityOutput.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetCityOutput(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResGetCityOutput == null)
			{
				obj.stCSResGetCityOutput = new CSResGetCityOutput();
			}
			ret = obj.stCSResGetCityOutput.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqGetSgzKingHist.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetSgzKingHist(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqGetSgzKingHist == null)
			{
				obj.stCSReqGetSgzKingHist = new CSReqGetSgzKingHist();
			}
			ret = obj.stCSReqGetSgzKingHist.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSResGetSgzKingHist.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetSgzKingHist(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResGetSgzKingHist == null)
			{
				obj.stCSResGetSgzKingHist = new CSResGetSgzKingHist();
			}
			ret = obj.stCSResGetSgzKingHist.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqCanBaiGuandu. Its type name puts the Guandu part at the end, while
		/// the two helpers below put it in the middle.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqCanBaiGuandu(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqCanBaiGuandu == null)
			{
				obj.stCSReqCanBaiGuandu = new CSReqCanBaiGuandu();
			}
			ret = obj.stCSReqCanBaiGuandu.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSReqGuanduCanBaiInfo.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGuanduCanBaiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqGuanduCanBaiInfo == null)
			{
				obj.stCSReqGuanduCanBaiInfo = new CSReqGuanduCanBaiInfo();
			}
			ret = obj.stCSReqGuanduCanBaiInfo.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Decodes obj.stCSNotifyGuanduCanBaiInfo.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyGuanduCanBaiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSNotifyGuanduCanBaiInfo == null)
			{
				obj.stCSNotifyGuanduCanBaiInfo = new CSNotifyGuanduCanBaiInfo();
			}
			ret = obj.stCSNotifyGuanduCanBaiInfo.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// The field name stCSReqListJob has no Guandu part, but the object created for it is a
		/// CSReqGuanduListJob. Code that changes this member's type must use the Guandu type name.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqListJob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqListJob == null)
			{
				obj.stCSReqListJob = new CSReqGuanduListJob();
			}
			ret = obj.stCSReqListJob.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Same naming split as the request: stCSResListJob holds a CSResGuanduListJob.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResListJob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSResListJob == null)
			{
				obj.stCSResListJob = new CSResGuanduListJob();
			}
			ret = obj.stCSResListJob.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
        
		/// <summary>
		/// Last helper here. stCSReqSelectJob holds a CSReqGuanduSelectJob and is decoded with the
		/// same create-if-null, unpack, return steps as every helper above.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSelectJob(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( obj.stCSReqSelectJob == null)
			{
				obj.stCSReqSelectJob = new CSReqGuanduSelectJob();
			}
			// As in every helper, ret comes only from this call and is returned unchanged on both
			// paths below.
			ret = obj.stCSReqSelectJob.unpack(ref srcBuf, cutVer);
			if ((int)TdrError.ErrorType.TDR_NO_ERROR != (int)ret)
			{
				return ret;
			}
			return ret;
		}
    }
}
