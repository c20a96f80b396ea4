namespace net{
/// <summary>
/// COUNTRY-CARRY公共协议定义
/// <summary>
public class MACROS_COUNTRY_CARRY_PROTO{
	/// <summary>
	/// 单页最大报名数
	/// <summary>
	public const int MAX_COUNTRY_CARRY_TIME_NUM_ONE_PAGE = 30;
	/// <summary>
	/// 标识buff npc列表最大长度
	/// <summary>
	public const int MAX_COUNTRY_CARRY_BIAOSHI_BUFF_NPC_NUM = 4;
	/// <summary>
	/// 报名信息状态：可报名
	/// <summary>
	public const int ENM_CARRY_INFO_STATUS_JOIN_ENABLE = 0;
	/// <summary>
	/// 报名信息状态：停止报名
	/// <summary>
	public const int ENM_CARRY_INFO_STATUS_JOIN_DISABLE = 1;
	/// <summary>
	/// 报名信息状态：可保险
	/// <summary>
	public const int ENM_CARRY_INFO_STATUS_INSURE_ENBALE = 2;
	/// <summary>
	/// 报名信息状态：可传送
	/// <summary>
	public const int ENM_CARRY_INFO_STATUS_TRANSFER_ENBALE = 3;
	/// <summary>
	/// 报名信息状态：关闭传送
	/// <summary>
	public const int ENM_CARRY_INFO_STATUS_TRANSFER_DISABLE = 4;
}
}
