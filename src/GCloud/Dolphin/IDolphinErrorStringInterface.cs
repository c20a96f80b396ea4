/*
 * Declares an interface mapping an update error type to display text.
 */
using IIPSMobile;
namespace GCloud.Dolphin
{
    public interface IDolphinErrorStringInterface
    {
        string GetUpdateErrorString(IIPSMobileErrorCodeCheck.error_type errortype);
    }
}
