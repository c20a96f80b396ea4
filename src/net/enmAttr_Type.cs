namespace net
{
	public enum enmAttr_Type
	{
		eArr_RideCloth = 0,
	}
}
