/*
 * Loads TDR-encoded binary tables and hands them to callers either as parsed records plus a
 * BinStringTable, or as raw bytes. The async entry points check a performance config flag. When
 * the flag is set and the path falls under StreamingAssets/BinFile/, the file is requested from
 * the resource manager as an asset. Otherwise, or when that asset load fails, a coroutine job is
 * queued that reads from persistentDataPath first and then from streamingAssetsPath, using WWW
 * when that path is a URL. Parsing reads a TResHeadAll header, then the header's count of T
 * records back to back. The synchronous methods do the same work on the calling thread and signal
 * failure by returning null or a shorter list, with no error text.
 */
#define YLM_LOG_ERROR_ON
using tsf4g_tdr_csharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CyteTia.Framework;

namespace CyteTia
{
	/// <summary>
	/// bin类型配置文件加载器.
	/// 注：client统一从StreamingAssets下加载所有配置表数据，persistentDataPath下不需要，除非表格需要热更新
	/// </summary>
	public class BinFileLoader
	{
        /// <summary>
        /// Joined with BinFile_Prefix, this gives "StreamingAssets/BinFile/". Only paths that
        /// contain that marker are loaded as assets.
        /// </summary>
        private const string Streaming_Assets_Prefix = "StreamingAssets/";
        private const string BinFile_Prefix = "BinFile/";
        /// <summary>
        /// 加载bin数据文件后的回调函数定义
        /// </summary>
        /// <param name="listLoadedBinData">The list loaded bin data.</param>
        public delegate void BinFileLoadedCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error);

        /// <summary>
        /// 异步加载rawBytes数据文件后的回调函数定义
        /// </summary>
        /// <param name="rawBytes"></param>
        public delegate void BinFileRawBytesLoadedCallback(byte[] rawBytes);

        /// <summary>
        /// Carries the caller's path and callback either as the resource manager's customParam or
        /// as the job queue's parameter. This lets a failed asset load retry through the coroutine
        /// with the same object.
        /// </summary>
        public class LoadBinFileParam
        {
            public string m_strFilePath;
            public BinFileLoadedCallback m_LoadedCallback;
        }

        /// <summary>
        /// Same role as LoadBinFileParam, for the raw-bytes path, whose callback takes only the
        /// bytes.
        /// </summary>
        public class LoadBinFileRawBytesParam
        {
            public string m_strFilePath;
            public BinFileRawBytesLoadedCallback m_rawBytesLoadedCallback;
        }

        public static Dictionary<string, float> loadingTimeRec = new Dictionary<string, float>();
        public static Dictionary<string, DateTime> loadingStartRec = new Dictionary<string, DateTime>();
        public static Dictionary<string, DateTime> loadingEndRec = new Dictionary<string, DateTime>();

		/// <summary>
		/// 异步加载bin数据文件 . 读取位置：项目工程StreamingAssets 或 手机persistentDataPath
		/// </summary>
        public static void LoadBinFileData<T>(string strFilePath, BinFileLoadedCallback loadedCallback) where T : tsf4g_csharp_interface, new()
        {
            // The param is filled before strFilePath is rewritten below, so it keeps the caller's
            // original relative path. The fallback coroutine needs that form because it joins it
            // onto persistentDataPath or streamingAssetsPath.
            LoadBinFileParam param = new LoadBinFileParam();
            param.m_strFilePath = strFilePath;
            param.m_LoadedCallback = loadedCallback;

            IResourceManager resourceManager = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
            bool bUseAB = false;
            // The asset route is considered only when the PerformanceDetector singleton exists,
            // has a config, and m_iLoadTdrFromAssetBundle is above zero. Otherwise bUseAB stays
            // false.
            if(Singleton<PerformanceDetector>.Instance != null 
                && Singleton<PerformanceDetector>.Instance.GetPerformanceConfig() != null
                && Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_iLoadTdrFromAssetBundle > 0)
            {
                // Example: "BinFile/Item.bin" becomes "StreamingAssets/BinFile/Item.bin", which
                // passes the check below and uses the asset route. "Config/X.bin" becomes
                // "StreamingAssets/Config/X.bin", which fails it and goes to the job queue. This
                // Contains check is case-sensitive, while the IndexOf below ignores case.
                if (!strFilePath.Contains(Streaming_Assets_Prefix))
                {
                    strFilePath = Streaming_Assets_Prefix + strFilePath;
                }

                if (strFilePath.IndexOf(Streaming_Assets_Prefix + BinFile_Prefix, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    bUseAB = true;
                }
            }

            if (bUseAB)
            {
                strFilePath = PathUtility.GetConvertFileExt(strFilePath);
                
                // OnTdrLoadFinished<T> receives param back as customParam. That is how the typed
                // callback reaches the parser.
                resourceManager.LoadResource(strFilePath, typeof(UnityEngine.Object), OnTdrLoadFinished<T>, param);
            }
            else
            {
                // The non-asset route: the job queue runs _JobLoadBinFile<T> as a coroutine with
                // the unmodified param.
                CoroutineJobQueue resourceLoadingJobQueue = resourceManager.GetResourceLoadingCoroutineJobQueue();
                resourceLoadingJobQueue.PushJob(_JobLoadBinFile<T>, param);
            }
        }

        /// <summary>
        /// 加载完表格
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="resource"></param>
        /// <param name="error"></param>
        /// <param name="customParam"></param>
        private static void OnTdrLoadFinished<T>(UnityEngine.Object resource, string error, string resourcePath, object customParam) where T : tsf4g_csharp_interface, new()
        {
            // If customParam is not a LoadBinFileParam, the method only logs and returns, and the
            // caller's callback is never invoked.
            LoadBinFileParam param = customParam as LoadBinFileParam;
            if (param == null)
            {
                UnityEngine.Debug.Log("Error param!");
                return;
            }

            // A missing resource or any error text does not go to the caller. Instead the same
            // param is pushed onto the coroutine queue, so the caller's callback is still reached
            // through the file-reading path.
            if(resource == null || error != null)
            {
                CyteTia.Debug.Error("ResourceManager Load Tdr " + resourcePath + " Failed!");

                IResourceManager resourceManager = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
                CoroutineJobQueue loadingJobQueue = resourceManager.GetResourceLoadingCoroutineJobQueue();
                loadingJobQueue.PushJob(_JobLoadBinFile<T>, param);

                return;
            }

            // The asset is taken as a TextAsset, and its bytes are parsed right here, inside the
            // resource manager's completion callback.
            byte[] rawBytes = (resource as UnityEngine.TextAsset).bytes;
            // param.m_strFilePath is used only in the error message built by the parser.
            OnTableLoadFinish<T>(param.m_strFilePath, rawBytes, param.m_LoadedCallback);            
        }

        /// <summary>
        /// load完之后，解析数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filePath"></param>
        /// <param name="dataBytes"></param>
        /// <param name="loadedCallback"></param>
        private static void OnTableLoadFinish<T>(string filePath, byte[] dataBytes, BinFileLoadedCallback loadedCallback) where T : tsf4g_csharp_interface, new()
        {
            // disableEndian means the buffer is read with no byte-order conversion. Every load
            // call below advances the same readBuf, so the header must be read first and the
            // records in order.
            TdrReadBuf readBuf = new TdrReadBuf(ref dataBytes, dataBytes.Length);
            readBuf.disableEndian();

            TResHeadAll resHead = new TResHeadAll();
            resHead.load(ref readBuf);
            // The number of bytes the header consumed. The string table is built from the whole
            // array plus this offset.
            int resHeadOffset = readBuf.getUsedSize();

            List<tsf4g_csharp_interface> listLoadedBinData = new List<tsf4g_csharp_interface>();
            // iCount from the header sets how many T records are read. Example: with iCount 3 and
            // a failure on the second record, the callback gets (null, null, "...index 1...").
            int count = resHead.mHead.iCount;
            for (int i = 0; i < count; ++i)
            {
                T binData = new T();

                TdrError.ErrorType tdrError = binData.load(ref readBuf, 0);
                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    string error = "Failed to load bin data at index " + i + " from file '" + filePath + "'. TDR error : " + tdrError.ToString();

                    // On the first bad record, any records already read are dropped and no string
                    // table is built.
                    loadedCallback(null, null, error);
                    return;
                }

                listLoadedBinData.Add(binData);
            }

            BinStringTable stringTable = new BinStringTable(dataBytes, resHeadOffset);

            loadedCallback(listLoadedBinData, stringTable, null);
        }

        /// <summary>
        /// Adapts the job queue's untyped parameter to the typed coroutine and forwards each
        /// yielded value, so the queue also waits on the inner WWW request. jobParam must be a
        /// LoadBinFileParam; if it is not, param is null and the first MoveNext throws.
        /// </summary>
        public static IEnumerator _JobLoadBinFile<T>(object jobParam) where T : tsf4g_csharp_interface, new()
        {
            LoadBinFileParam param = jobParam as LoadBinFileParam;

            var coroutine = _LoadBinFileCoroutine<T>(param.m_strFilePath, param.m_LoadedCallback);
            while (coroutine.MoveNext())
            {
                yield return coroutine.Current;
            }
        }

		/// <summary>
		/// 加载 BIN 数据文件的协程method
		/// </summary>
		/// <param name="strFilePath">Relative to StreamingAssetsPath</param>
		/// <param name="loadedCallback"></param>
        protected static IEnumerator _LoadBinFileCoroutine<T>(string strFilePath, BinFileLoadedCallback loadedCallback) where T : tsf4g_csharp_interface, new()
        {
            byte[] rawBytes = null;
            // A file under persistentDataPath is checked first, so when present it takes
            // precedence over the copy under streamingAssetsPath.
            string fullFilePath = Path.Combine(UnityEngine.Application.persistentDataPath, strFilePath);

            if (File.Exists(fullFilePath))  // 优先从persistentDataPath下加载数据文件
            {
                try
                {
                    rawBytes = File.ReadAllBytes(fullFilePath);
                }
                catch (Exception ex)
                {
                    // Read failures are reported through the callback with null data, not thrown.
                    string error = "Failed to load bin data from file '" + strFilePath + "'. IO error : " + ex.Message;
                    loadedCallback(null, null, error);

                    yield break;
                }
            }
            else
            {
                fullFilePath = Path.Combine(UnityEngine.Application.streamingAssetsPath, strFilePath);

                // A combined path containing "://" is a URL rather than a file path. It is fetched
                // with WWW, because File.ReadAllBytes works only on file paths.
                if (fullFilePath.Contains("://"))
                {
                    UnityEngine.WWW www = new UnityEngine.WWW(fullFilePath);

                    // wait load finish
                    yield return www;

                    // On a WWW error the callback gets the message, and the request is disposed
                    // before the coroutine ends.
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        string error = "Failed to load bin data from file '" + strFilePath + "'. WWW error : " + www.error;
                        loadedCallback(null, null, error);

                        www.Dispose();
                        www = null;
                        yield break;
                    }

                    rawBytes = www.bytes;
                    www.Dispose();
                    www = null;
                }
                else
                {
                    try
                    {
                        rawBytes = File.ReadAllBytes(fullFilePath);
                    }
                    catch (Exception ex)
                    {
                        string error = "Failed to load bin data from file '" + strFilePath + "'. IO error : " + ex.Message;
                        loadedCallback(null, null, error);

                        yield break;
                    }
                }
            }

            // Parses the same way as OnTableLoadFinish, but the error text uses the caller's
            // relative path.
            TdrReadBuf tdrBuff = new TdrReadBuf(ref rawBytes, rawBytes.Length);
            tdrBuff.disableEndian(); // 不进行字节序转换
            
            TResHeadAll resHead = new TResHeadAll();
            resHead.load(ref tdrBuff);
            int resHeadOffset = tdrBuff.getUsedSize();

            List<tsf4g_csharp_interface> listLoadedBinData = new List<tsf4g_csharp_interface>();
            int count = resHead.mHead.iCount;
            for (int i = 0; i < count; ++i)
            {
                T binData = new T();

                TdrError.ErrorType tdrError = binData.load(ref tdrBuff, 0);
                if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    string error = "Failed to load bin data at index " + i + " from file '" + strFilePath + "'. TDR error : " + tdrError.ToString();
                    loadedCallback(null, null, error);

                    yield break;
                }

                listLoadedBinData.Add(binData);
            }

            BinStringTable stringTable = new BinStringTable(rawBytes, resHeadOffset);

            loadedCallback(listLoadedBinData, stringTable, null);
        }

		/// <summary>
		/// 同步从StreamingAssets加载bin数据文件
		/// </summary>
		/// <param name="strFilePath">String file path.</param>
		/// <param name="stringTable">Loaded string table.</param>
		public static List<T> GetBinDataByFilePath<T>(string strFilePath, out BinStringTable stringTable) where T : tsf4g_csharp_interface, new()
		{
			List<T> listLoadedBinData = null;
			stringTable = null;

            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			byte[] rawBytes = null;

			string fullFilePath = Path.Combine (UnityEngine.Application.streamingAssetsPath, strFilePath);
			if (File.Exists (fullFilePath)) {

				try
				{
					rawBytes = File.ReadAllBytes(fullFilePath);
				}
				catch(Exception)                //错误处理
				{
					
				}
			}

            if (rawBytes == null)
			{
				return null;
			}

			TdrReadBuf tdrBuff = new TdrReadBuf (ref rawBytes, rawBytes.Length);
			tdrBuff.disableEndian (); // 不进行字节序转换

			TResHeadAll resHead = new TResHeadAll ();
			resHead.load (ref tdrBuff);

			int resHeadOffset = tdrBuff.getUsedSize ();

			int count = resHead.mHead.iCount;

			// The list is pre-sized to the header count. On a TDR error the loop stops, and the
			// records read so far are returned with a string table. The result can therefore be
			// shorter than count, and nothing else marks the failure.
			listLoadedBinData = new List<T>(count);
			for (int i = 0; i < count; ++i) 
			{
				T binData = new T ();

				tdrError = binData.load (ref tdrBuff, 0);
				if (tdrError != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					break;
				}

				listLoadedBinData.Add (binData);
			}

			stringTable = new BinStringTable (rawBytes, resHeadOffset);

			return listLoadedBinData;
		}

        /// <summary>
        /// Tries persistentDataPath first, like the coroutine. The StreamingAssets fallback is
        /// skipped when that path is a URL, leaving the result null. Read errors are only logged by
        /// _LoadRawBytesSync. A null return means no bytes were read. A short list means a record
        /// failed to parse.
        /// </summary>
        public static List<T> SyncLoadBinData<T>(string strFilePath, out BinStringTable stringTable) where T : tsf4g_csharp_interface, new()
        {
            List<T> listLoadedBinData = null;
            stringTable = null;

            byte[] rawBytes = null;

            string persistentDataPath = Path.Combine(UnityEngine.Application.persistentDataPath, strFilePath);
            if (File.Exists(persistentDataPath))  // 优先从persistentDataPath下加载数据文件
            {
                rawBytes = _LoadRawBytesSync(persistentDataPath);
            }
            else
            {
                string streamingPath = Path.Combine(UnityEngine.Application.streamingAssetsPath, strFilePath);
                if (!streamingPath.Contains("://"))
                    rawBytes = _LoadRawBytesSync(streamingPath);
            }


            if (rawBytes != null)
            {
                TdrReadBuf tdrBuff = new TdrReadBuf(ref rawBytes, rawBytes.Length);
                tdrBuff.disableEndian(); // 不进行字节序转换

                TResHeadAll resHead = new TResHeadAll();
                resHead.load(ref tdrBuff);

                int resHeadOffset = tdrBuff.getUsedSize();

                int count = resHead.mHead.iCount;

                listLoadedBinData = new List<T>(count);
                for (int i = 0; i < count; ++i)
                {
                    T binData = new T();

                    TdrError.ErrorType tdrError = binData.load(ref tdrBuff, 0);
                    if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        break;
                    }

                    listLoadedBinData.Add(binData);
                }

                stringTable = new BinStringTable(rawBytes, resHeadOffset);
            }

            return listLoadedBinData;
        }

        /// <summary>
        /// 异步加载 BIN 数据文件（二进制文件）， 加载完成后返回原始的byte数据
        /// </summary>
        /// <param name="strFilePath">Relative to StreamingAssetsPath</param>
        /// <param name="callback"></param>
        public static void LoadBinFileRawBytes(string strFilePath, BinFileRawBytesLoadedCallback callback)
        {
            // As in LoadBinFileData, the param stores the caller's path before the prefix and
            // extension rewriting below.
            LoadBinFileRawBytesParam param = new LoadBinFileRawBytesParam();
            param.m_strFilePath = strFilePath;
            param.m_rawBytesLoadedCallback = callback;

            IResourceManager resourceManager = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
            bool bUseAB = false;
            // The same flag and "StreamingAssets/BinFile/" test as LoadBinFileData decide between
            // the asset route and the job queue.
            if (Singleton<PerformanceDetector>.Instance != null
                && Singleton<PerformanceDetector>.Instance.GetPerformanceConfig() != null
                && Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_iLoadTdrFromAssetBundle > 0)
            {
                if (!strFilePath.Contains(Streaming_Assets_Prefix))
                {
                    strFilePath = Streaming_Assets_Prefix + strFilePath;
                }

                if (strFilePath.IndexOf(Streaming_Assets_Prefix + BinFile_Prefix, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    bUseAB = true;
                }
            }

            if (bUseAB)
            {
                strFilePath = PathUtility.GetConvertFileExt(strFilePath);

                // OnBinRawBytesLoadFinished gets this param back as customParam.
                resourceManager.LoadResource(strFilePath, typeof(UnityEngine.Object), OnBinRawBytesLoadFinished, param);
            }
            else
            {
                CoroutineJobQueue resourceLoadingJobQueue = resourceManager.GetResourceLoadingCoroutineJobQueue();
                resourceLoadingJobQueue.PushJob(_JobLoadBinFileRawBytes, param);
            }
        }

        /// <summary>
        /// 加载完数据的回调
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="error"></param>
        /// <param name="resourcePath"></param>
        /// <param name="customParam"></param>
        private static void OnBinRawBytesLoadFinished(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            // A param of the wrong type is logged, and the caller's callback is not called.
            LoadBinFileRawBytesParam param = customParam as LoadBinFileRawBytesParam;
            if (param == null)
            {
                CyteTia.Debug.Error("OnBinRawBytesLoadFinished Param is null ");
                return;
            }

            // A failed asset load is retried through the raw-bytes coroutine with the same param
            // instead of being reported.
            if (resource == null || error != null)
            {
                CyteTia.Debug.Error("ResourceManager Load Tdr " + resourcePath + " Failed! Error:" + error);

                IResourceManager resourceManager = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
                CoroutineJobQueue loadingJobQueue = resourceManager.GetResourceLoadingCoroutineJobQueue();
                loadingJobQueue.PushJob(_JobLoadBinFileRawBytes, param);

                return;
            }

            // With no callback the asset's bytes are never read. With one, the asset is treated as
            // a TextAsset.
            if (param.m_rawBytesLoadedCallback != null)
            {
                byte[] rawBytes = (resource as UnityEngine.TextAsset).bytes;
                param.m_rawBytesLoadedCallback(rawBytes);
            }
        }

        private static IEnumerator _JobLoadBinFileRawBytes(System.Object jobParam)
        {
            LoadBinFileRawBytesParam param = jobParam as LoadBinFileRawBytesParam;

            var coroutine = _LoadBinFileRawBytesCoroutine(param.m_strFilePath, param.m_rawBytesLoadedCallback);
            while (coroutine.MoveNext())
            {
                yield return coroutine.Current;
            }
        }

        /// <summary>
        /// Uses the same source order as _LoadBinFileCoroutine. Unlike that method, failures are
        /// only logged: the callback is invoked only on success, with the bytes.
        /// </summary>
        private static IEnumerator _LoadBinFileRawBytesCoroutine(string strFilePath, BinFileRawBytesLoadedCallback callback)
        {
            byte[] rawBytes = null;
            string fullFilePath = Path.Combine(UnityEngine.Application.persistentDataPath, strFilePath);

            if (File.Exists(fullFilePath))  // 优先从persistentDataPath下加载数据文件
            {
                // A null result means the read threw and _LoadRawBytesSync has already logged it,
                // so the coroutine just ends.
                rawBytes = _LoadRawBytesSync(fullFilePath);
                if (rawBytes == null)
                    yield break;
            }
            else
            {
                fullFilePath = Path.Combine(UnityEngine.Application.streamingAssetsPath, strFilePath);

                if (fullFilePath.Contains("://"))
                {
                    UnityEngine.WWW www = new UnityEngine.WWW(fullFilePath);

                    // wait load finish
                    yield return www;

                    if (!string.IsNullOrEmpty(www.error))
                    {
                        // The WWW error is logged with the relative path. The caller hears
                        // nothing.
                        Debug.Error("Failed to load bin data from file [{0}]. WWW error: [{1}]", strFilePath, www.error);
                        www.Dispose();
                        www = null;
                        yield break;
                    }

                    rawBytes = www.bytes;
                    www.Dispose();
                    www = null;
                }
                else
                {
                    rawBytes = _LoadRawBytesSync(fullFilePath);
                    if (rawBytes == null)
                        yield break;
                }
            }

            // A null callback is allowed. The bytes are then read and discarded.
            if (callback != null)
            {
                callback(rawBytes);
            }
        }

        /// <summary>
        /// Wraps File.ReadAllBytes so that any exception is logged with the full path and message,
        /// and null is returned. Callers treat null as failure.
        /// </summary>
        private static byte[] _LoadRawBytesSync(string fullFilePath)
        {
            byte[] rawBytes = null;
            try
            {
                rawBytes = File.ReadAllBytes(fullFilePath);
            }
            catch (Exception ex)
            {
                Debug.Error("Failed to load bin data from file [{0}]. error: [{1}]", fullFilePath, ex.Message);
            }

            return rawBytes;
        }
    }
}
