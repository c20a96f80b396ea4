/*
 * Declares the Apollo callback delegates for account initialize, login, logout and reset and for
 * actions, the enums these APIs take, and two internal types shaped for native interop.
 * ApolloLogDelegate and ApolloSendBufferDelegate carry raw IntPtr data rather than managed
 * objects.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Apollo
{
    public delegate void AccountInitializeHandle(ApolloResult result, ApolloBufferBase initInfo);

    public delegate void AccountLoginHandle(ApolloResult result, ApolloAccountInfo accountInfo);

    public delegate void AccountLogoutHandle(ApolloResult result);

    public delegate void AccountResetHandle(ApolloResult result);

    public delegate void ApolloActionDelegate(ApolloResult result, ApolloActionBufferBase action);

    public enum ApolloEncryptMethod
    {
        None,
        Tea = 1,
        QQ,
        Aes,
        Aes2 = 4
    }

    public enum ApolloIDType
    {
        IDCards = 0,
        HKMacaoPass = 1,
        HKMacaoTaiwanID = 2,
        PassPort = 3,
        PoliceCertificate = 4
    }

    public enum ApolloKeyMaking
    {
        None,
        Auth = 1,
        Server = 2,
        RawDH = 3,
        EncDH = 4
    }

    public enum ApolloLanguage
    {
        Chinese,
        English = 1,
        Dutch = 2,
        French = 3,
        German = 4,
        Italian = 5,
        Portuguese = 6,
        Russian = 7,
        Spanish = 8,
        Turkish = 9,
        Vietnamese = 0xa
    }

    /// <summary>
    /// msg arrives as an IntPtr, so it has to be read into a string, for example with one of the
    /// Marshal.PtrToString methods, before it can be handed to an ApolloLogHandler.
    /// </summary>
    internal delegate void ApolloLogDelegate(ApolloLogPriority pri, IntPtr msg);

    public delegate void ApolloLogHandler(ApolloLogPriority pri, string msg);

    public enum ApolloLogPriority
    {
        Debug,
        Info = 1,
        Warning = 2,
        Event = 3,
        Error = 4,
        None = 5
    }

    /// <summary>
    /// Codes start at 1, so 0 has no name in this enum.
    /// </summary>
    public enum ApolloRealNameAuthErrCode
    {
        SystemError = 1,
        NoAuth = 2,
        RequestFrequently = 3,
        NoRecord = 4,
        AlreadyRegisted = 5,
        BindCountLimit = 6,
        UserNoRegist = 7,
        InvalidParam = 8,
        InvalidIDCard = 9,
        InvalidBirth = 10,
        InvalidChineseName = 11,
        InvalidToken = 12
    }

    internal struct ApolloResultStruct
    {
        public ApolloResult result;
    }

    public enum ApolloRouteType
    {
        None,
        Zone,
        Server
    }

    /// <summary>
    /// function is marshaled as LPStr, a pointer to a null-terminated ANSI string, while buffer
    /// stays a raw pointer passed together with size.
    /// </summary>
    internal delegate void ApolloSendBufferDelegate(ulong objectId, [MarshalAs(UnmanagedType.LPStr)] string function, IntPtr buffer, int size);
}
