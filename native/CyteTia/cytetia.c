/* The game's native plug-in "CyteTia": the cell checks of the dynamic scene streaming
   (SceneDynamicObjectManagerEX) and the flat squared distance of Scene.CalculateSquared. */
#include <stdbool.h>
#include <stdlib.h>

/* Same layout as CyteTia.SceneEnableRadius: nine sequential ints. */
typedef struct
{
    int m_preloadRadius;
    int m_MaxRadius;
    int m_enableLOD0Radius;
    int m_enableLOD1Radius;
    int m_enableLOD2Radius;
    int m_enableDynamicRadius;
    int m_DisableLOD0Radius;
    int m_DisableLOD1Radius;
    int m_DisableLOD2Radius;
} SceneEnableRadius;

/* Same layout as CyteTia.PartCheckInfo: an int, then seven one-byte bools. */
typedef struct
{
    int m_Index;
    bool m_enableCheckLOD0;
    bool m_enableCheckLOD1;
    bool m_enableCheckLOD2;
    bool m_enableCheckDynamic;
    bool m_disableCheckLOD0;
    bool m_disableCheckLOD1;
    bool m_disableCheckLOD2;
} PartCheckInfo;

static SceneEnableRadius s_radius;
static PartCheckInfo* s_infos = NULL;
static int s_infoCount = 0;
static int s_infoCapacity = 0;

void SetSceneEnableRadius(SceneEnableRadius radiuses)
{
    s_radius = radiuses;
}

/* One entry per grid cell of the square of m_MaxRadius around the middle cell that lies in
   [0, xMaxCount) x [0, zMaxCount), column by column along X as the managed side counts them.
   A cell's distance is its ring number around the middle cell; an enable check holds within
   its radius, a disable check beyond its radius. */
void CheckEnablePart(int middlePartX, int middlePartZ, int xMaxCount, int zMaxCount)
{
    int side = 2 * (s_radius.m_MaxRadius > 0 ? s_radius.m_MaxRadius : 0) + 1;
    if (side * side > s_infoCapacity)
    {
        s_infoCapacity = side * side;
        s_infos = (PartCheckInfo*)realloc(s_infos, sizeof(PartCheckInfo) * s_infoCapacity);
    }
    s_infoCount = 0;
    for (int x = middlePartX - s_radius.m_MaxRadius; x <= middlePartX + s_radius.m_MaxRadius; x++)
    {
        if (x < 0 || x >= xMaxCount)
        {
            continue;
        }
        for (int z = middlePartZ - s_radius.m_MaxRadius; z <= middlePartZ + s_radius.m_MaxRadius; z++)
        {
            if (z < 0 || z >= zMaxCount)
            {
                continue;
            }
            int dx = abs(x - middlePartX);
            int dz = abs(z - middlePartZ);
            int ring = dx > dz ? dx : dz;
            PartCheckInfo* info = &s_infos[s_infoCount++];
            info->m_Index = z * xMaxCount + x;
            info->m_enableCheckLOD0 = ring <= s_radius.m_enableLOD0Radius;
            info->m_enableCheckLOD1 = ring <= s_radius.m_enableLOD1Radius;
            info->m_enableCheckLOD2 = ring <= s_radius.m_enableLOD2Radius;
            info->m_enableCheckDynamic = ring <= s_radius.m_enableDynamicRadius;
            info->m_disableCheckLOD0 = ring > s_radius.m_DisableLOD0Radius;
            info->m_disableCheckLOD1 = ring > s_radius.m_DisableLOD1Radius;
            info->m_disableCheckLOD2 = ring > s_radius.m_DisableLOD2Radius;
        }
    }
}

/* An index past the last check gives -1, which the caller drops. */
PartCheckInfo GetPartCheckInfo(int index)
{
    PartCheckInfo none = { -1 };
    return index >= 0 && index < s_infoCount ? s_infos[index] : none;
}

float CalculateSquared(float diffX, float diffZ)
{
    return diffX * diffX + diffZ * diffZ;
}
