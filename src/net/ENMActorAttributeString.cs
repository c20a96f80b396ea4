namespace net
{
	public enum ENMActorAttributeString
	{
		ENM_ActorAttributeString_NickName = 0,
	}
}
