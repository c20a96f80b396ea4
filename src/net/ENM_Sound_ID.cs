namespace net
{
	/// <summary>
	/// Three sequential values, 0 to 2; the first is the default.
	/// </summary>
	public enum ENM_Sound_ID
	{
		ENMSoundID_ZhuangbeiZhuanyi = 0,
		ENMSoundID_ZhuangbeiTianjiayingshi = 1,
		ENMSoundID_ZhuangbeiQuxiao = 2,
	}
}
