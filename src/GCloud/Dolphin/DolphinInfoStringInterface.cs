/*
 * Declares a language enum and an interface that returns update-status text and can also set
 * isDownloading through the ref argument.
 */
using System;

namespace GCloud.Dolphin {
    public enum StringInitType
    {
        Chinese = 1,
        English,
    };

    public interface IDolphinInfoStringInterface
    {
        String GetUpdateInfoString(IIPSMobile.IIPSMobileVersionCallBack.VERSIONSTAGE curVersionStage, GCloud.Dolphin.UpdateType updatetype, ref bool isDownloading);
    }
}
