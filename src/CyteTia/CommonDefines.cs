/*
 * Shared delegates, enums and plain data structs for the CyteTia namespace; none of it runs logic,
 * so each value's meaning comes from the code that reads it. The structs are value types, so an
 * unassigned field is zero, null or the enum member numbered 0. Several enums give one number to
 * two names, so switch statements and ToString have to allow for aliases.
 */
namespace CyteTia
{
    /// <summary>
    /// The handler gets both an InstanceObject and an error string, so it must tell from their
    /// values which outcome it received; param is an untyped object and must be cast back to
    /// whatever the caller supplied.
    /// </summary>
    public delegate void InitializeInstanceCallback(InstanceObject instanceObject, string error, string resourcePath, object param);

    public struct JieYiBufferInfo
    {
        public ulong memUid;
        public string buffName;
    }

    public struct KingEscortAgencyInfo
    {
        public int m_nSurplusFunds;
        public int m_nFreezeFunds;
        public int m_nUsableFunds;
        public int m_nInsureFunds;
        public int m_nCompensationFunds;
        public int m_nFundsDistributivePercent;
        public int m_nFundsDistributivePercentMin;
        public int m_nFundsDistributivePercentMax;
        public int m_nParticipatingInDistributionPercent;
    }

    public struct KingEscortAgencyOpenTime
    {
        public int m_nCountryConveyOpenTimeNumber;
        /// <summary>
        /// Each count and its array are separate fields, and nothing keeps the count equal to the
        /// array's Length. In a default struct the count is 0 and the array is null, so readers
        /// should check both.
        /// </summary>
        public int[] m_arrCountryConveyOpenTime;
        public int m_nKingEscortAgencyOpenTimeCount;
        public int[] m_arrKingEscortAgencyOpenTime;
    }

    public enum LOGLEVEL
    {
        /// <summary>
        /// Values rise with severity from INFO (0) to ERROR (4), so a threshold test such as level
        /// &gt;= WARNING passes only WARNING and ERROR. NONE at -1 sits below every level.
        /// </summary>
        NONE = -1,
        INFO = 0,
        FLOW = 1,
        NET = 2,
        WARNING = 3,
        ERROR = 4,
    }

    public enum LayerDef
    {
        /// <summary>
        /// Every value lies in 0..31, so each one can be shifted into a 32-bit mask; for example, 1
        /// &lt;&lt; Ground is 1 &lt;&lt; 18 = 262144.
        /// </summary>
        Default = 0,
        UI = 5,
        ColliderLayer = 8,
        LogicStageLayer = 9,
        PlayerStageLayer = 10,
        BulletLayer = 11,
        ActorTrigger = 12,
        DynamicBlock = 15,
        Ground = 18,
        NameLabel = 19,
        StatuaryBaseFloor = 24,
        DontRender = 31,
    }

    public struct LevelUpDetailInfo
    {
        public int destLevel;
        public byte isFinished;
    }

    public enum LoadDataType
    {
        UIObject = 0,
        SysInit = 1,
    }

    public delegate byte[] LoaderDelegate(string filename);

    public delegate void LogicLayerEventHandler(SceneActor sender, BaseActionEvent te);

    public delegate void LuckyListEvent(net.CSRspGetBonusList bonusList);

    public enum MallTableType
    {
        /// <summary>
        /// eUnknown is 0, so a MallTableType field that was never assigned holds eUnknown.
        /// </summary>
        eUnknown = 0,
        eFlashSales = 1,
        eGoldSales = 2,
        eSilverSales = 3,
        eHonorSales = 4,
        eBindSilverSales = 5,
        eBindGoldSales = 6,
        eFamilySales = 7,
    }

    public delegate void MapChangeCallback(ENMGameState preState, ENMGameState state, int preScene, int curScene);

    public struct MeshDataPara
    {
        public int m_MeshIndex;
        public int m_MaterialIndex;
        public int m_TextureIndex;
        public eLoadDataType m_type;
    }

    public enum MetaOp
    {
        /// <summary>
        /// Add through Neg each take a separate power of two, so they combine with |: Add | Mul is
        /// 1 + 4 = 5, and ALL is 1+2+4+8+16+32 = 63, the full set. The enum has no Flags attribute,
        /// so ToString on an undeclared combination such as 5 prints the number.
        /// </summary>
        None = 0,
        Add = 1,
        Sub = 2,
        Mul = 4,
        Div = 8,
        Eq = 16,
        Neg = 32,
        ALL = 63,
    }


    public delegate void MoveToEventHandler(SceneActor sender, MoveToEvent me);

    public delegate void MyselfBonusEvent(net.CSRspGetMyBonusInfo bonus);

    public enum NameLabelHideType
    {
        NONE = 0,
        TITLE = 1,
        EFFECT = 2,
        EFFECT_AND_TITLE = 3,
    }

    public enum NameLabelSourceType
    {
        TEXT = 0,
        IMAGE = 1,
        EFFECT = 2,
        ImageAndText = 3,
        EffectAndText = 4,
    }

    public enum NameLabelType
    {
        FAMILY_NAME = 0,
        ROLE_NAME = 1,
        TITLE_NAME = 2,
        OFFICIAL_NAME = 3,
        SA_SIGN = 4,
        TITLE_EFFECT = 5,
        TITLE_GUIDE = 6,
        TRANS_ICON = 7,
        EFFECT_START = 8,
        JIMAO_EFFECT = 9,
        JINGSHU_EFFECT = 10,
        FUWENSHU_EFFECT = 11,
        ARMEDESCORT_EFFECT = 12,
        INSURE_EFFECT = 13,
        CUOZAO_EFFECT = 14,
        YUESHI_EFFECT = 15,
        BAOZANG_EFFECT = 16,
        CHAOBATTLE_NAME = 17,
        EFFECT_END = 18,
        /// <summary>
        /// The names from NAME through MONSTERATTEFFECT reuse earlier numbers: NAME is 1,
        /// MAX_BEFORE and PIXEFFECT are 8, and MAX_EFFECT and MONSTERATTEFFECT are 18. A switch
        /// cannot have cases for both a name and its alias, and ToString on such a value may print
        /// either name.
        /// </summary>
        NAME = ROLE_NAME,
        NANMAN_SIGN = SA_SIGN,
        MAX_BEFORE = EFFECT_START,
        MAX_EFFECT = EFFECT_END,
        PIXEFFECT = EFFECT_START,
        MONSTERATTEFFECT = EFFECT_END,
        /// <summary>
        /// Members 19..22 lie past EFFECT_END (18), so a range test from EFFECT_START to EFFECT_END
        /// leaves them out.
        /// </summary>
        CARBATTLE_DAOJU_NANGUA_EFFECT = 19,
        CARBATTLE_DAOJU_NANGUA_EFFECT1 = 20,
        CARBATTLE_DAOJU_NANGUA_SIGN_EFFECT = 21,
        CARBATTLE_DAOJU_NANGUA_SIGN_EFFECT1 = 22,
    }

    public enum NavMeshLayerDef
    {
        eDefault = 0,
        /// <summary>
        /// eUsedMeshBegin and eUsedMeshEnd alias eSpringSwim (3) and eDance (6). Together they give
        /// the inclusive range 3..6, which holds eSpringSwim, eSpringWalk, eDrink and eDance.
        /// </summary>
        eUsedMeshBegin = 3,
        eSpringSwim = 3,
        eSpringWalk = 4,
        eDrink = 5,
        eDance = 6,
        eUsedMeshEnd = 6,
        eSaveArea1 = 24,
        eSaveArea2 = 25,
        eSaveArea3 = 26,
        eSaveArea4 = 27,
        eSaveArea5 = 28,
        eSaveArea6 = 29,
        eSaveArea7 = 30,
        eSaveArea8 = 31,
        /// <summary>
        /// eSaveArea1..8 take 24..31, the top eight indices of a 32-bit range. eInvalid, at 32, is
        /// one past the last index.
        /// </summary>
        eInvalid = 32,
    }

    public delegate void NewBonusEvent(net.CSNotifyNewBonus bonusList);

    public delegate void NoParaDelegate();

    /// <summary>
    /// Ten delegate types share this name, one for each parameter count from 0 to 9; C# tells them
    /// apart by their number of type arguments.
    /// </summary>
    public delegate void NoRetCSharpDelegate();
    public delegate void NoRetCSharpDelegate<T1>(T1 t1);
    public delegate void NoRetCSharpDelegate<T1, T2>(T1 t1, T2 t2);
    public delegate void NoRetCSharpDelegate<T1, T2, T3>(T1 t1, T2 t2, T3 t3);
    public delegate void NoRetCSharpDelegate<T1, T2, T3, T4>(T1 t1, T2 t2, T3 t3, T4 t4);
    public delegate void NoRetCSharpDelegate<T1, T2, T3, T4, T5>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5);
    public delegate void NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6);
    public delegate void NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6, T7>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7);
    public delegate void NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6, T7, T8>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8);
    public delegate void NoRetCSharpDelegate<T1, T2, T3, T4, T5, T6, T7, T8, T9>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9);

    public delegate void NotifySingleTaoFaEvent(net.CSTaoFaInfo info);
}
