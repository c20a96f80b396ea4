namespace net
{
	/// <summary>
	/// Sole member GIFT_BOX is 0, the default of this type.
	/// </summary>
	public enum ENMGoodsFunc
	{
		GIFT_BOX = 0,
	}
}
