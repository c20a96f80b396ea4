namespace net
{
	public enum ENMCreature
	{
		ENMCreature_Gender = 0,
	}
}
