namespace CyteTia
{
    public enum eActorAttributeEx
    {
        attr_gold = 0,
        attr_bindgold = 1,
        attr_settingmixpay1 = 2,
        attr_silver = 3,
        attr_bindsilver = 4,
        attr_settingmixpay2 = 5,
        attr_armmarit = 6,
        attr_qqmusictiket = 7,
        attr_kuafumarit = 8,
    }
}
