/*
 * War battle group kinds 1 to 3, with the Kuafu war set apart at 10.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmWarBattleGroupType
    {
        CountryWar = 1,
        FamilyWar = 2,
        PersonWar = 3,
        KuafuWar = 10,
    }
}
