/// <summary>
/// 基于数据表直接定义的数据结构
/// </summary>
namespace pelnelix
{
	/// <summary>
	/// Codes 1 to 4 come from activity data, and the Recharg spelling is used as it stands.
	/// </summary>
	public enum ActType
    {
        PCRecharg  = 1,    //充值
        Level      = 2,    //升级等级
        EveryDayLogin = 3, //每日登陆
        RechargLogin  = 4, //充值登陆
    }
}
