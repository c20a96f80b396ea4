/*
 * Declares sharing: triggering a share by ShareType with an optional parameter, fetching the tip,
 * title and text per type, mapping a type to a pelnelix sub-function, holding the current share
 * info and circle result, and reporting a share by sub-function type.
 */
using net;

namespace CyteTia
{
    public interface IShareSystem
    {
        void Share(ShareType type, object param = null);
        string GetShareTip(ShareType shareType);
        pelnelix.SubFunctionTypeDef GetSubFunctionTypeByShareType(ShareType shareType);
        string GetShareTitle(ShareType shareType);
        string GetShareTextByType(ShareType shareType);
        BaseShareInfo GetCurrentShareInfo();
        void SetWarShareInfo(BaseShareInfo info);
        void SetCurrentShareToCircleResult(ShareToCirclResult result);
        void SetCurrentShareScene(bool bSessionMode);
        
        bool ReportShare(pelnelix.SubFunctionTypeDef type);
    }
}
