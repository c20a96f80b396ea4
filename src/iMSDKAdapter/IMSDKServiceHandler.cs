/*
 * Contract for an SDK channel service: preparation with arguments, an activation view, permission
 * requests, a floating view placed at (0, 40) by default, login checks, exit, and event reporting
 * as a JSON string.
 */
using UnityEngine;
using Apollo;

namespace iMSDKAdapter
{
    public delegate void OnLDDelegate(ApolloResult result);

    public interface IiMSDKLDService : IApolloServiceBase
    {
        void Initialize();
        void Prepare(OnLDDelegate callback, string[] args);
        void ShowActivationView(OnLDDelegate callback);
        void ExitGame();
        bool IsPrepareDone();
        ApolloPlatform CurrentLoginType();
        /// <summary>
        /// permissions is passed as a single string, together with the title of the request.
        /// </summary>
        void ReqPermissions(OnLDDelegate callback, string permissions, string title);
        bool UserHasLogin();
        void ShowFloatView(float x = 0, float y = 40);
        void hideFloatView();
        void FacebookEventReport(string json);
    }
}
