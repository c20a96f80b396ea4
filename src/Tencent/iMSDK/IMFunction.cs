
/*
 * Declares one generic callback delegate receiving a result of any type.
 */
namespace Tencent.iMSDK
{
    public delegate void IMSDKCallback<Item>(Item result);
}
