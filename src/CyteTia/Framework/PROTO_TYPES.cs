namespace CyteTia.Framework
{
    public enum PROTO_TYPES
    {
        CSRspInstantBuyItem_TYPE = 0,
        CSReqHeroRevive_TYPE = 1,
        CSReqInstantBuyItem_TYPE = 2,
    }
}
