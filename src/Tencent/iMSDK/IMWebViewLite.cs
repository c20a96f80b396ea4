// Stand-in for the iMSDK web view: this machine shows no web view, so pages never open and status reports closed.
namespace Tencent.iMSDK
{
    public class IMWebViewLite : IMSingleton<IMWebViewLite>
    {
        private IMWebViewLite()
        {
        }

        public void Initialize()
        {
            CallInitialWithContext();
        }

        public void SetScreenType(bool landscape)
        {
        }

        public void SetFullScreen(bool fullScreen)
        {
        }

        public void SetCenter(bool center)
        {
        }

        public void SetSize(int width, int height)
        {
        }

        public void SetPosition(int x, int y, int width, int height)
        {
        }

        public void SetWebViewActionCallback(WebViewActionCallback callback, bool keep)
        {
        }

        public void OpenUrl(string url, bool needToolbar, bool useBrowser)
        {
        }

        public void Close()
        {
        }

        public void GoBack()
        {
        }

        public void Forward()
        {
        }

        public void Reload()
        {
        }

        public void GetTicket(WebViewTicketCallback callback)
        {
            IMWebViewTicketResult result = new IMWebViewTicketResult();
            result.IMSDKRetCode = 1;
            Apollo.ApolloUpdate.Post(() => callback(result));
        }

        public void GetStatus(WebViewStatusCallback callback)
        {
            IMWebViewStatusResult result = new IMWebViewStatusResult();
            result.IMSDKRetCode = 1;
            Apollo.ApolloUpdate.Post(() => callback(result));
        }
    }
}
