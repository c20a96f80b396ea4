/*
 * Two intro kinds numbered 1 and 2, leaving the default 0 unnamed.
 */
namespace net
{
	public enum EnmCityWarIntroType
	{
		ENM_CITY_WAR_INTRO_TYPE_1 = 1,
		ENM_CITY_WAR_INTRO_TYPE_2 = 2,
	}
}
