namespace net
{
	/// <summary>
	/// Values 0 to 4 in declaration order; the first is the default.
	/// </summary>
	public enum EnmNewSoundFunc
	{
		NEW_SOUND_MJ_START_REF = 0,
		NEW_SOUND_MJ_RUSH = 1,
		NEW_SOUND_MJ_SAVE = 2,
		NEW_SOUND__CHOOSE_EQUIP = 3,
		NEW_SOUND_CANCEL_EQUIP = 4,
	}
}
