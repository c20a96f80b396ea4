/*
 * Enums for the asset unloading policy, scene data file kinds, scene level of detail and story
 * effect quality, where quality runs from High 0 to Low 2.
 */
namespace CyteTia
{
    public enum eUnloadAssetConfig
    {
        None = 0,
        DependOnHardware = 1,
        All = 2,
    }

    public enum eSceneBinType
    {
        LayerMask = 0,
        DynamicSceneEX = 1,
        SoundArea = 2,
    }

    public enum eSceneLOD
    {
        LOD0 = 0,
        LOD1 = 1,
        LOD2 = 2,
    }

    public enum eStoryEffectQualityLevel
    {
        High = 0,
        Medium = 1,
        Low = 2
    }
}
