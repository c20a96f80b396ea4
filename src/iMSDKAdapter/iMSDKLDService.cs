/*
 * Wraps the IMExtendLD extension in a lazily created singleton that forwards each call and
 * converts IMSDK results to ApolloResult before invoking any callback. Prepare is the only method
 * that changes state: a success code sets mIsPrepared, and IsPrepareDone reports it. The account
 * service in this document fetches an IiMSDKLDService and checks IsPrepareDone before it maps
 * CurrentLoginType to a pf channel string.
 */
using Apollo;
using UnityEngine;
using Tencent.iMSDK;

namespace iMSDKAdapter
{
    internal class iMSDKLDService : ApolloObject, IiMSDKLDService
    {
        private const int RetCodeSuccess = 1;

        /// <summary>
        /// imsdk account service instance
        /// </summary>
        private static iMSDKLDService instance;

        /// <summary>
        /// Only a successful Prepare sets this, and nothing clears it, so a later failed Prepare
        /// leaves it true.
        /// </summary>
        private bool mIsPrepared;

        private iMSDKLDService()
        {
        }
        
        // imsdk account service instance
        public static iMSDKLDService Instance
        {
            // Created on first access; the constructor is private, so this getter is the only way
            // to get an instance.
            get
            {
                if (instance == null)
                {
                    instance = new iMSDKLDService();
                }
                return instance;
            }
        }

        public void Initialize()
        {
            IMExtendLD.Instance.Initialize();
        }


        public void Prepare(OnLDDelegate callback, string[] args)
        {
            // This lambda runs when IMExtendLD reports back, so IsPrepareDone returns false until
            // that result arrives.
            IMExtendLD.Instance.Prepare((result) =>
            {
                // Any other return code leaves the flag unchanged, but the callback still runs
                // with the converted result.
                if (result.IMSDKRetCode == RetCodeSuccess)
                {
                    mIsPrepared = true;
                }

                if (callback != null)
                {
                    callback(iMSDKCommon.ConvertFromIMSDKResult(result));
                }
                
            }, args);
        }

        public void ShowActivationView(OnLDDelegate callback)
        {
            IMExtendLD.Instance.ShowActivationView((result) =>
            {
                if (callback != null)
                {
                    callback(iMSDKCommon.ConvertFromIMSDKResult(result));
                }
                
            });
        }

        public bool IsPrepareDone()
        {
            return mIsPrepared;
        }

        public void ExitGame()
        {
            IMExtendLD.Instance.ExitGame();
        }

        public ApolloPlatform CurrentLoginType()
        {
            int type = IMExtendLD.Instance.CurrentLoginType();

            // Unlisted codes, such as 2, map to None, and the account service then keeps its
            // default "LD" channel string.
            switch (type) {
                case 1: return ApolloPlatform.Wechat;
                case 5: return ApolloPlatform.LD;
                case 6: return ApolloPlatform.Guest;
                case 7: return ApolloPlatform.Facebook;
                default: return ApolloPlatform.None;
            }
        }

        public void ReqPermissions(OnLDDelegate callback, string permissions, string title)
        {
            IMExtendLD.Instance.ReqPermissions((result)=>{
                if (callback != null)
                {
                    callback(iMSDKCommon.ConvertFromIMSDKResult(result));
                }

            }, permissions, title);
        }

        public bool UserHasLogin()
        {
            return IMExtendLD.Instance.UserHasLogin();
        }

        public void ShowFloatView(float x=0, float y=40)
        {
            IMExtendLD.Instance.ShowFloatView(x, y);
        }

        public void hideFloatView()
        {
            IMExtendLD.Instance.hideFloatView();
        }

        public void FacebookEventReport(string json)
        {
             IMExtendLD.Instance.FacebookEventReport(json);
        }

    }
}
