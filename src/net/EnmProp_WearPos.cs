namespace net
{
	public enum EnmProp_WearPos
	{
		prop_wear_pos_blood_wen = 0,
	}
}
