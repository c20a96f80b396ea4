/*
 * Holds one of five payloads, chosen by a long selector from 1 to 5, and routes the TDR operations
 * to the payload for that selector. select creates the chosen member on first use, and construct,
 * load and visualize all go through it. pack and unpack branch on the selector themselves and gate
 * selectors 3, 4 and 5 on cutVer. The selector is never written to the buffer, so the reader must
 * pass the same selector the writer used.
 */
namespace net
{
public class GroupAttrInfo
{
	public GroupAttrInfo()
	{
	}

	/// <summary>
	/// cutVer is clamped to 22 here. Worked example: with cutVer 15, selector 3 (needs 11) is
	/// packed, while selectors 4 and 5 (need 22) write nothing.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 22;
	public static readonly uint VERSION_stKuafuFamilyCupSeasonBettingData = 11;
	public static readonly uint VERSION_stKuafu3v3ApplyTeamData = 22;
	public static readonly uint VERSION_stKuafu3v3SeasonData = 22;

	/// <summary>
	/// Calling this allocates the member for the selector if it is null, so even read-only callers
	/// such as visualize can create objects. Any selector other than 1 to 5 returns null.
	/// </summary>
	public tsf4g_csharp_interface select(long selector)
	{
		if (1 == selector)
		{
			if (null == stKuafuFamilyCupSeasonFamilyData) 
			{
				stKuafuFamilyCupSeasonFamilyData = new DBGroupKuafuFamilyCupSeasonFamilyData();
			}
			return stKuafuFamilyCupSeasonFamilyData;
		}
		if (2 == selector)
		{
			if (null == stKuafuFamilyCupSeasonBattleData) 
			{
				stKuafuFamilyCupSeasonBattleData = new DBGroupKuafuFamilyCupSeasonBattleData();
			}
			return stKuafuFamilyCupSeasonBattleData;
		}
		if (3 == selector)
		{
			if (null == stKuafuFamilyCupSeasonBettingData) 
			{
				stKuafuFamilyCupSeasonBettingData = new KuafuFamilyCupSeasonBettingData();
			}
			return stKuafuFamilyCupSeasonBettingData;
		}
		if (4 == selector)
		{
			if (null == stKuafu3v3ApplyTeamData) 
			{
				stKuafu3v3ApplyTeamData = new DBGroupKuafu3v3BattleApplyData();
			}
			return stKuafu3v3ApplyTeamData;
		}
		if (5 == selector)
		{
			if (null == stKuafu3v3SeasonData) 
			{
				stKuafu3v3SeasonData = new DBGroupKuafu3v3SeasonData();
			}
			return stKuafu3v3SeasonData;
		}
		return null;
	}

	/// <summary>
	/// An unknown selector returns success without doing anything; otherwise the chosen member is
	/// created if needed and its own construct is run.
	/// </summary>
	public TdrError.ErrorType construct(long selector)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		tsf4g_csharp_interface selectObj = select(selector) ;
		if (null == selectObj)
		{
			return ret;
		}
		return selectObj.construct();
	}

	/// <summary>
	/// buffer and usedSize are updated only when packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
	  		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(selector, ref destBuf,cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
	  	}

	  	return ret;
	}

	/// <summary>
	/// A selector outside 1 to 5 writes nothing and still returns success. For selectors 1 and 2, a
	/// null member returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL instead of being created.
	/// </summary>
	public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
	{
		if (0 == cutVer || CURRVERSION < cutVer){ cutVer = CURRVERSION;}
		if (BASEVERSION > cutVer)
		{
	  		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (selector == 1)
		{
			if (null == stKuafuFamilyCupSeasonFamilyData)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = stKuafuFamilyCupSeasonFamilyData.pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (selector == 2)
		{
			if (null == stKuafuFamilyCupSeasonBattleData)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = stKuafuFamilyCupSeasonBattleData.pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (selector == 3)
		{
			// Below version 11, selector 3 writes nothing and reports success. This keeps the
			// output readable by an unpack using the same cutVer.
			if (VERSION_stKuafuFamilyCupSeasonBettingData <= cutVer) 
			{
				if (null == stKuafuFamilyCupSeasonBettingData)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = stKuafuFamilyCupSeasonBettingData.pack(ref destBuf, cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
		else if (selector == 4)
		{
			if (VERSION_stKuafu3v3ApplyTeamData <= cutVer) 
			{
				if (null == stKuafu3v3ApplyTeamData)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = stKuafu3v3ApplyTeamData.pack(ref destBuf, cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
		else if (selector == 5)
		{
			// The clamped cutVer, at most 22, is passed on to the season record, which clamps it
			// again to its own limit of 21.
			if (VERSION_stKuafu3v3SeasonData <= cutVer) 
			{
				if (null == stKuafu3v3SeasonData)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				ret = stKuafu3v3SeasonData.pack(ref destBuf, cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}

		return ret;
	}

	public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
	  		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(selector, ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();

  		return ret;
	}

	/// <summary>
	/// Unlike pack, a null member is created before reading, so unpacking into a fresh
	/// GroupAttrInfo works for every selector.
	/// </summary>
	public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION;}
		if (BASEVERSION > cutVer)
		{
	  		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (selector == 1)
		{
			if (null == stKuafuFamilyCupSeasonFamilyData)
			{
				stKuafuFamilyCupSeasonFamilyData = new DBGroupKuafuFamilyCupSeasonFamilyData();
			}
			ret = stKuafuFamilyCupSeasonFamilyData.unpack( ref srcBuf, cutVer);

			if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (selector == 2)
		{
			if (null == stKuafuFamilyCupSeasonBattleData)
			{
				stKuafuFamilyCupSeasonBattleData = new DBGroupKuafuFamilyCupSeasonBattleData();
			}
			ret = stKuafuFamilyCupSeasonBattleData.unpack( ref srcBuf, cutVer);

			if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		else if (selector == 3)
		{
			if (VERSION_stKuafuFamilyCupSeasonBettingData <= cutVer) 
			{
				if (null == stKuafuFamilyCupSeasonBettingData)
				{
					stKuafuFamilyCupSeasonBettingData = new KuafuFamilyCupSeasonBettingData();
				}
				ret = stKuafuFamilyCupSeasonBettingData.unpack( ref srcBuf, cutVer);

				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				// Below version 11 nothing is read for this member; it is created if missing and reset.
				ret = construct(selector);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
		else if (selector == 4)
		{
			if (VERSION_stKuafu3v3ApplyTeamData <= cutVer) 
			{
				if (null == stKuafu3v3ApplyTeamData)
				{
					stKuafu3v3ApplyTeamData = new DBGroupKuafu3v3BattleApplyData();
				}
				ret = stKuafu3v3ApplyTeamData.unpack( ref srcBuf, cutVer);

				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				// Below version 22 nothing is read. construct goes through select, so the member
				// is created if it is missing.
				ret = construct(selector);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
		else if (selector == 5)
		{
			if (VERSION_stKuafu3v3SeasonData <= cutVer) 
			{
				if (null == stKuafu3v3SeasonData)
				{
					stKuafu3v3SeasonData = new DBGroupKuafu3v3SeasonData();
				}
				ret = stKuafu3v3SeasonData.unpack( ref srcBuf, cutVer);

				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				// For the season record, construct only returns success, so existing field values
				// are kept when cutVer is below 22.
				ret = construct(selector);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
		}
		return ret;
	}

	public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
	  		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(selector, ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();

  		return ret;
	}

	/// <summary>
	/// Unlike unpack, this has no per-selector version gate: the selected member is always loaded
	/// with the clamped cutVer. An unknown selector reads nothing and returns success.
	/// </summary>
	public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION;}
		if (BASEVERSION > cutVer)
		{
	  		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		tsf4g_csharp_interface selectObj = select(selector) ;
		if (null == selectObj)
		{
			return ret;
		}
		return selectObj.load(ref srcBuf,cutVer);
	}

	public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)	
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
	  	return ret;
	}

	/// <summary>
	/// Because this goes through select, visualizing a selector whose member is null creates that
	/// member and prints its default values.
	/// </summary>
	public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)	
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		tsf4g_csharp_interface selectObj = select(selector) ;
		if (null == selectObj)
		{
			return ret;
		}
		return selectObj.visualize(ref destBuf, indent, separator);
	}

	/// <summary>
	/// Only the member matching the selector is read or written; the others may remain null.
	/// </summary>
	public DBGroupKuafuFamilyCupSeasonFamilyData stKuafuFamilyCupSeasonFamilyData;	/* 有效选择器是:FAMILY_CUP_GROUP_LELVEL_3, 总结算信息*/
	public DBGroupKuafuFamilyCupSeasonBattleData stKuafuFamilyCupSeasonBattleData;	/* 有效选择器是:FAMILY_CUP_GROUP_LELVEL_3, 所有家族对战信息*/
	public KuafuFamilyCupSeasonBettingData stKuafuFamilyCupSeasonBettingData;	/* 有效选择器是:FAMILY_CUP_GROUP_LELVEL_3, 家族周年赛投注信息*/
	public DBGroupKuafu3v3BattleApplyData stKuafu3v3ApplyTeamData;	/* 有效选择器是:KUAFU_3V3_BATTLE, 跨服3v3已报名服务器Team容器*/
	public DBGroupKuafu3v3SeasonData stKuafu3v3SeasonData;	/* 有效选择器是:KUAFU_3V3_BATTLE, 跨服3V3赛季信息*/
}
}
