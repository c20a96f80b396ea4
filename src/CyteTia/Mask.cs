namespace CyteTia
{
    // Bits of a ranking role's SNS VIP flags (as QQVIPType's VipFlag and YearVipFlag) and of its start-from flags.
    public enum Mask
    {
        EM_MASK_MONTH_VIP = 1,
        EM_MASK_YEAR_VIP = 4,
        EM_MASK_USE_QQ = 1,
    }
}
