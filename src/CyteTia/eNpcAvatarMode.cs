namespace CyteTia
{
    public static class eNpcAvatarMode
    {
        // An NPC's one skeleton type, the one NPCActor.GetSkeletonPrefabInfo serves; Null is a type before any (0, as
        // SceneActor resets it), so an NPC set to Invalid loads its skeleton.
        public const int emAvatarMode_Invalid = 199;
        public const int emAvatarMode_Null = 0;
    }
}
