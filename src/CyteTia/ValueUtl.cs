namespace CyteTia
{
    /// <summary>
    /// Tuning values shared by the scene, camera, actor and name-label code. The quality settings
    /// overwrite m_downScaleUpdate and m_CameraFarPlane; the role flow sets bNeedShowEnterVedio.
    /// </summary>
    public static class ValueUtl
    {
        /// <summary>Seconds between updates of low-frequency actor work (quality default 0.5).</summary>
        public static float m_downScaleUpdate = 0.5f;
        /// <summary>Scene camera far plane (quality default 100).</summary>
        public static float m_CameraFarPlane = 100f;
        public static bool bNeedShowEnterVedio = false;

        /// <summary>Length of the ray cast down to find the ground under a scene point.</summary>
        public const float m_Scene3DPointHeight = 1000f;
        /// <summary>Most points in a move path sent to the server (the message holds 10).</summary>
        public const int MovePathLen = 10;
        /// <summary>Most players or NPCs kept for reuse in a recycle list.</summary>
        public const int m_MaxActorPoolCount = 50;
        /// <summary>Seat bone of a ride prefab that the rider is attached to.</summary>
        public const string RideBone = "d_ridepos0";

        /// <summary>Name-label heights above the actor: standing, mounted and default.</summary>
        public const float m_heroHeight = 2.5f;
        public const float m_heroRideHeight = 3.5f;
        public const float m_fNameLabelDefaultHeight = 2.5f;

        /// <summary>Offline camera: distance behind and height above the hero.</summary>
        public const float m_CameraDistance = 12f;
        public const float m_CameraHeight = 10f;

        /// <summary>Distance at which a guide point counts as reached.</summary>
        public const float m_GuideCheckDistance = 3f;
        /// <summary>Remaining distance at which a move to the last path point ends.</summary>
        public const float m_MoveDistanceAllowance = 0.5f;
        /// <summary>Scene blocks loaded around the hero, and far plane, while previewing a flight.</summary>
        public const int m_iPreviewSceneRadius = 4;
        public const float m_fPreviewSceneFarPlane = 300f;
        /// <summary>Frames over which dynamic scene objects are loaded.</summary>
        public const int m_DynamicSceneLoadingSeperated = 5;
    }
}
