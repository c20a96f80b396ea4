/*
 * World scope for an operation. Here 0 is local world and 2 is all worlds, unlike the attack world
 * filter.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum OperationWorldInfo
    {
        ENM_OPER_LOCAL_WORLD_PLAYER = 0,
        ENM_OPER_ENEMY_WORLD_PLAYER = 1,
        ENM_OPER_ALL_WORLD_PLAYER = 2,
    }
}
