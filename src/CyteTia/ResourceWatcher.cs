/*
 * Polls pending resource requests in a coroutine, once per pass, and fires each request's callback
 * after it completes. Register queues a Registry, and CoroutineEntry checks every queued entry on
 * each pass, dropping those that finished or threw. StartCoroutine and StopCoroutine drive a
 * three-state flag. A stop takes effect only when the loop next tests the flag, after the current
 * pass has yielded, and the coroutine itself then resets the state to NotRunning.
 */
namespace CyteTia
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using CyteTia.Framework;

    public class ResourceWatcher
    {
        public enum ECoroutineState
        {
            NotRunning,
            Running,
            Stopping
        }

        protected ECoroutineState mCoroutineState;
        protected List<Registry> mRegistries = new List<Registry>();

        public ResourceWatcher() { }

        public void StartCoroutine()
        {
            switch(mCoroutineState)
            {
                case ECoroutineState.NotRunning:
                    mCoroutineState = ECoroutineState.Running;
                    GameKernel.StartMonoCoroutine(CoroutineEntry());
                    break;
                case ECoroutineState.Stopping:
                    // The old coroutine has not yet seen the Stopping flag, so switching back to
                    // Running lets it keep looping and no second coroutine is started.
                    mCoroutineState = ECoroutineState.Running;
                    break;
                default:
                    Debug.Error("The resource watcher coroutine is running!");
                    break;
            }
        }

        public void StopCoroutine()
        {
            // Only Running moves to Stopping; a call in NotRunning or Stopping logs an error and
            // leaves the state unchanged.
            if(mCoroutineState != ECoroutineState.Running)
                Debug.Error("The resource watcher coroutine is not running!");
            else
                mCoroutineState = ECoroutineState.Stopping;
        }

        public ECoroutineState GetCoroutineState()
        {
            return mCoroutineState;
        }

        public void Register(ResourceRequest request, OutOfOrderResourceLoadedCallback callback, ResourceManager.CheckResourceLoadingStatusParam param)
        {
            mRegistries.Add(new Registry(request, callback, param));
        }

        public IEnumerator CoroutineEntry()
        {
            StringBuilder sb = new StringBuilder(1024);
            while(mCoroutineState == ECoroutineState.Running)
            {
                // i advances only when an entry is kept, because RemoveAt shifts the next entry
                // into slot i. For example, with A, B, C and A done, A is removed and B is checked
                // at index 0.
                for(int i = 0; i < mRegistries.Count; )
                {
                    try
                    {
                        if(mRegistries[i].Check())
                            mRegistries.RemoveAt(i);
                        else
                            ++i;
                    }
                    catch(Exception e)
                    {
                        sb.Remove(0, sb.Length);
                        sb.Append("ResourceWatcher coroutine catched an exception, forward to next job automatically. Exception message : ");
                        sb.AppendLine(e.Message);
                        sb.AppendLine("Call stack :");
                        sb.Append(e.StackTrace);
                        Debug.Error(sb.ToString());
                        sb.Remove(0, sb.Length);

                        // The failing entry is then removed, so it is not retried on the next
                        // pass.
                        Singleton<SceneMgr>.Instance.ExceptionExcute();

                        mRegistries.RemoveAt(i);
                    }
                }
                yield return null;
            }
            // Resetting here lets a later StartCoroutine launch a fresh coroutine.
            mCoroutineState = ECoroutineState.NotRunning;
        }

        protected class Registry
        {
            protected ResourceRequest mRequest;
            protected OutOfOrderResourceLoadedCallback mCallback;
            protected ResourceManager.CheckResourceLoadingStatusParam mParam;

            public Registry(ResourceRequest request, OutOfOrderResourceLoadedCallback callback, ResourceManager.CheckResourceLoadingStatusParam param)
            {
                mRequest = request;
                mCallback = callback;
                mParam = param;
            }

            /// <summary>
            /// Returns false while the request is pending, which keeps the entry queued. Once the
            /// request is done it invokes the callback, if any, with the resource, error, path and
            /// stored param, and returns true. A throwing callback lands in the watcher's catch.
            /// </summary>
            public bool Check()
            {
                if(!mRequest.isDone)
                    return false;

                if(mCallback != null)
                    mCallback(mRequest.resource, mRequest.error, mRequest.m_ResourcePath, mParam);

                return true;
            }
        }
    }
}
