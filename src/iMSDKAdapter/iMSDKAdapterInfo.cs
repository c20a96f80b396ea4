// Stand-in for the iMSDK adapter's build settings (which publisher SDK it wraps) and its share content type.
using Apollo;

namespace iMSDKAdapter
{
    public static class iMSDKAdapter
    {
        public static IMSDKType SDKType = IMSDKType.Original;
    }

    public class IMSDKSnsContent : ApolloBufferBase
    {
        public ApolloMessageType MessageType;
        public string Title;
        public string Content;
        public string Link;
        public string ImagePath;
        public string ExtraJson;
    }
}
