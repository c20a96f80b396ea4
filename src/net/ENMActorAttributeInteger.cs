namespace net
{
	public enum ENMActorAttributeInteger
	{
		ENM_ActorAttributeInteger_HeroID = 1246,
	}
}
