/*
 * Entry change codes where UPDATE, not ADD, takes the default value 0.
 */
namespace net
{
	public enum EnmBenefitEntryChangeType
	{
		ENM_BENEFIT_ENTRY_CHANGE_TYPE_UPDATE = 0,
		ENM_BENEFIT_ENTRY_CHANGE_TYPE_ADD = 1,
		ENM_BENEFIT_ENTRY_CHANGE_TYPE_DEL = 2,
	}
}
