namespace net
{
	/// <summary>
	/// eJobMax is 0 and therefore the default; the other job types run 1 to 7.
	/// </summary>
	public enum EnmActorJobType
	{
		ENM_ACTOR_JOB_TYPE_NONE = 1,
		ENM_ACTOR_JOB_TYPE_DADAO = 2,
		ENM_ACTOR_JOB_TYPE_SHANZI = 3,
		ENM_ACTOR_JOB_TYPE_ZHONGJIAN = 4,
		ENM_ACTOR_JOB_TYPE_GONGJIAN = 5,
		ENM_ACTOR_JOB_TYPE_YINQIANG = 6,
		eJobMax = 0,
		eJobNeutrality = 7,
	}
}
