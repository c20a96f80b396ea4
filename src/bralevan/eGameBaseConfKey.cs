/// <summary>
/// 公共基础数据表数据结构
/// </summary>
namespace bralevan
{
    /// <summary>
    /// Members run from 1 to 16 with no gaps and no zero member. default(eGameBaseConfKey)
    /// therefore names no entry, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum eGameBaseConfKey
    {
        eGetManorUseGold = 1,
        eGetManorUseFamilySilver = 2,
        eGetInitHeroColorSuitId = 3,
        eGetInitHeroStarSuitId = 4,
        eGetInitRideColorSuitId = 5,
        eGetInitRideStarSuitId = 6,
        eGetStatuaryDefaultWeaponId = 7,
        eGetStatuaryDefaultMaleClothId = 8,
        eGetStatuaryDefaultFemaleClothId = 9,
        eGetEmperorTaskOpenTaskId = 10,
        eUsingNativeCG = 11,
        eShowCommunityBtn = 12,
        eMultiExpBuffID = 13,
        eMaxTaoFaNum = 14,
        eWarBtnShowLevelLimit = 15,
        eCutFlagLevelLimit = 16,
    };
}
