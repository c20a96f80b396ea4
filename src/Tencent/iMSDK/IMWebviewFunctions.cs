/*
 * Declares three webview callbacks, each taking its own result type: ticket, status or action.
 */
namespace Tencent.iMSDK
{
    public delegate void WebViewTicketCallback(IMWebViewTicketResult result);

    public delegate void WebViewStatusCallback(IMWebViewStatusResult result);

    public delegate void WebViewActionCallback(IMWebViewActionResult result);

}
