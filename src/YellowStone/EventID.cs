namespace YellowStone.Sound
{
    public enum EventID
    {
        /// <summary>
        /// Every value is explicit and they run 0 to 5, so the order of the members does not
        /// matter.
        /// </summary>
        UI_EquipTipsShow = 0,
        UI_LifTitleShow = 1,
        UI_EquipTipsHide = 2,
        UI_UpgradeHeroA3 = 3,
        UI_UpgradeHeroA2 = 4,
        UI_UpgradeHeroA1 = 5,
    }
}
