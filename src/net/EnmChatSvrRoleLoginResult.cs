/*
 * Login results where SUCCEED is the default 0 and the other three results take 1 to 3.
 */
namespace net
{
	public enum EnmChatSvrRoleLoginResult
	{
		ENM_CHAT_SVR_ROLE_LOGIN_RESULT_SUCCEED = 0,
		ENM_CHAT_SVR_ROLE_LOGIN_RESULT_ROLE_NOT_EXIST = 1,
		ENM_CHAT_SVR_ROLE_LOGIN_RESULT_ALREADY_LOGIN = 2,
		ENM_CHAT_SVR_ROLE_LOGIN_RESULT_ROLE_NOT_BELONG = 3,
	}
}
