/*
 * Keeps one shared manager that fetches the player's own SNS profile and game-friend list and
 * loads profile pictures. Create builds and initializes the instance, which subscribes
 * OnRelationEventHandler to the Apollo SNS relation event and prepares an image cache folder;
 * Destory unsubscribes and drops it. QueryMyInfo and QueryGameFriendsInfo either ask the service,
 * with the reply arriving later through the handler, which caches it and raises the matching
 * event, or raise the event at once from the cache. LoadPersonPicture queues a coroutine that
 * reads a cached file or downloads and caches the image, then hands a Sprite to the callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using System.IO;

using Apollo;

namespace CyteTia
{
	public delegate void OnGetMyInfoCallback(ApolloHelper.ApolloPerson person);
	public delegate void OnGetMyFriendsInfoCallback(List<ApolloHelper.ApolloPerson> list);
	
	//==========================================================
	// SnsRelationMgr
	//==========================================================
	public class SnsRelationMgr
	{
		/// <summary>
		/// Get returns null before Create and after Destory.
		/// </summary>
		private static SnsRelationMgr m_instance = null;

		public static void Create()
		{
			// A second Create keeps the existing instance and does not initialize it again.
			if (m_instance == null)
			{
				m_instance = new SnsRelationMgr();
				m_instance.Initialize();
			}
		}

		public static void Destory()
		{
			if (m_instance != null)
			{
				m_instance.UnInitialize();
			}
			m_instance = null;
		}

		public static SnsRelationMgr Get()
		{
			return m_instance;
		}

		public void Initialize()
		{
			if (ApolloHelper.ApolloSnsService.Instance != null)
			{
				// If the service does not exist yet, no handler is attached, and replies to the
				// queries never reach this manager.
				ApolloHelper.ApolloSnsService.Instance.onRelationEvent += OnRelationEventHandler;
			}
			
			// 需要初始化图像Cache文件夹目录
			m_strCacheImgeDir = Path.Combine(Application.persistentDataPath, "Caches/Image");
			// Only the root cache folder is made here; per-host subfolders are made when a
			// download is saved.
			if (!Directory.Exists(m_strCacheImgeDir))
			{
				Directory.CreateDirectory(m_strCacheImgeDir);
			}
		}

		public void UnInitialize()
		{
			if (ApolloHelper.ApolloSnsService.Instance != null)
			{
				ApolloHelper.ApolloSnsService.Instance.onRelationEvent -= OnRelationEventHandler;
			}
		}

		public void QueryMyInfo()
		{
			// The first call only sends a request, and OnGetMyInfoEvent fires later from the
			// handler; once a self reply is cached, every call fires the event synchronously with
			// that cached person.
			if (m_kMyInfo == null)
			{
				if (ApolloHelper.ApolloSnsService.Instance != null)
				{
					ApolloHelper.ApolloSnsService.Instance.QueryMyInfo(EnterGameData.m_ePlatForm);
				}
			}
			else
			{
				if (OnGetMyInfoEvent != null)
				{
					OnGetMyInfoEvent.Invoke(new object[] { m_kMyInfo });
				}
			}
		}

		public void QueryGameFriendsInfo()
		{
			if (m_lstFriendsInfo == null)
			{
				if (ApolloHelper.ApolloSnsService.Instance != null)
				{
					// Lets the handler accept a one-person reply as the friend list, since a reply
					// that size is otherwise read as self info.
					m_bFriendsQueryPending = true;
					ApolloHelper.ApolloSnsService.Instance.QueryGameFriendsInfo(EnterGameData.m_ePlatForm);
				}
			}
			else
			{
				if (OnGetMyFriendsInfoEvent != null)
				{
					OnGetMyFriendsInfoEvent.Invoke(new object[] { m_lstFriendsInfo });
				}
			}
		}

		public void LoadPersonPicture(string strUrl, OnPictureLoadedCallback callback)
		{
			// With an empty URL or no callback, nothing is queued and the callback is never
			// called.
			if (string.IsNullOrEmpty(strUrl) || callback == null)
			{
				return;
			}

			IResourceManager resMgr = CyteTia.Framework.GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
			if (resMgr != null)
			{
				LoadPictureParam loadParam = new LoadPictureParam();
				loadParam.m_strUrl = strUrl;
				loadParam.m_LoadedCallback = callback;
				CoroutineJobQueue queue = resMgr.GetResourceLoadingCoroutineJobQueue();
				// The load runs later as a job on the resource manager's loading coroutine queue,
				// not inside this call.
				queue.PushJob(this._JobLoadPicture, loadParam);
			}
		}

		protected IEnumerator _JobLoadPicture(object jobParam)
		{
			// Steps the inner coroutine by hand and re-yields each value it produces, so the queue
			// waits on the same WWW the inner coroutine waits on.
			LoadPictureParam param = jobParam as LoadPictureParam;
			IEnumerator coroutine = _LoadPictureCoroutine(param.m_strUrl, param.m_LoadedCallback);
			while (true)
			{
				if (!coroutine.MoveNext())
				{
					yield break;
				}
				yield return coroutine.Current;
			}
		}

		protected IEnumerator _LoadPictureCoroutine(string strUrl, OnPictureLoadedCallback callback) 
		{
			// 尝试从Cache本地加载
			Texture2D kTexture = null;
			// The URL's directory part, with ':' and '.' turned into '_', becomes a subfolder of
			// the cache root, and the file name is kept, so each host and path gets its own
			// folder, for example "host.com" becomes "host_com".
			string strFileDirName = Path.GetDirectoryName(strUrl); // 去掉文件名后的路径，包含了协议和域名
			strFileDirName = strFileDirName.Replace(':', '_');
			strFileDirName = strFileDirName.Replace('.', '_');
			string strDirName = Path.Combine(m_strCacheImgeDir, strFileDirName);	
			string strFileName = Path.GetFileName(strUrl);
			string fullFilePath = Path.Combine(strDirName, strFileName);
			// A read error is logged and kTexture stays null, so the code falls through to the
			// download.
			if (File.Exists(fullFilePath)) // 尝试从本地加载
			{
				try
				{
					byte[] rawBytes = File.ReadAllBytes(fullFilePath);
					// The 100x100 size is only a starting size; LoadImage resizes the texture to
					// the decoded image.
					kTexture = new Texture2D(100, 100, TextureFormat.ARGB32, false);
					kTexture.LoadImage(rawBytes);
				}
				catch (Exception e)
				{
					Debug.Error("Failed to load picture from file [{0}], IO error : {1}", fullFilePath, e.Message);
				}
			}
			
			// 开始从URL加载
			if (kTexture == null)
			{
				WWW www = new WWW(strUrl);
				// Suspends the job until the request finishes, with success or error.
				yield return www;
				if (string.IsNullOrEmpty(www.error))
				{
					kTexture = www.texture;
					if (kTexture != null)
					{
						// Cache文件到本地
						byte[] _textureBytes = null;
						// The ending check is case-sensitive: "a.png" is re-encoded as PNG, while
						// "a.PNG" or any other name is encoded as JPG.
						if (strFileName.EndsWith(".png"))
						{
							_textureBytes = kTexture.EncodeToPNG();
						}
						else
						{
							_textureBytes = kTexture.EncodeToJPG();
						}
						
						if (_textureBytes != null)
						{
							try
							{
								// A failure to create the folder or write the file is logged only;
								// the downloaded texture is still used.
								if (!Directory.Exists(strDirName))
								{
									Directory.CreateDirectory(strDirName);
								}

								// 存入本地文件
								File.WriteAllBytes(fullFilePath, _textureBytes);
							}
							catch (Exception e)
							{
								Debug.Error("Failed to Cache picture to [{0}], error: {1}", fullFilePath, e.Message);
							}
						}
					}
					else
					{
						Debug.Error("Failed to load picture from file [{0}], not Texture2D Resource!", strUrl);
					}
				}
				else
				{
					Debug.Error("Failed to load picture from file [{0}], WWW error : {1}", strUrl, www.error);
				}

				// Reached on both success and WWW error, so the request is disposed either way.
				www.Dispose();
				www = null;
			}

			// On any failure the callback is never called, so callers get no failure signal.
			if (kTexture != null)
			{
				// The sprite covers the whole texture with its pivot at the centre.
				Sprite kSprite = Sprite.Create(kTexture, new Rect(0.0f, 0.0f, kTexture.width, kTexture.height), new Vector2(0.5f, 0.5f));
				callback(kSprite);
			}
		}

		private class LoadPictureParam
		{
			public string m_strUrl;
			public OnPictureLoadedCallback m_LoadedCallback;
		}

		protected void OnRelationEventHandler(ApolloHelper.ApolloRelation kRelation)
		{
			// A null relation or a null person list is ignored.
			List<ApolloHelper.ApolloPerson> personList = kRelation == null ? null : kRelation.Persons;
			if (personList != null)
			{
				// A relation reply with more than one person, or a single non-self person while a
				// friend query is pending, is taken as the friend list.
				if (personList.Count > 1 || (m_bFriendsQueryPending && personList.Count == 1 && personList[0] != null && personList[0].OpenID != ApolloManager.TDIR_OPEN_ID))
				{
					// Clearing the flag means a later one-person reply is again read as a possible
					// self info, not as friends.
					m_bFriendsQueryPending = false;
					m_lstFriendsInfo = personList;
					if (OnGetMyFriendsInfoEvent != null)
					{
						OnGetMyFriendsInfoEvent.Invoke(new object[] { m_lstFriendsInfo });
					}
				}
				else if (personList.Count > 0)
				{
					ApolloHelper.ApolloPerson person = personList[0];
					// A lone person whose OpenID differs from ApolloManager.TDIR_OPEN_ID, with no
					// friend query pending, is dropped.
					if (person != null && person.OpenID == ApolloManager.TDIR_OPEN_ID)
					{
						m_kMyInfo = person;
						if (OnGetMyInfoEvent != null)
						{
							OnGetMyInfoEvent.Invoke(new object[] { m_kMyInfo });
						}
					}
				}
			}
		}

		/// <summary>
		/// Both events are raised with a one-element object array holding the cached value.
		/// </summary>
		public FastEvent<OnGetMyInfoCallback> OnGetMyInfoEvent = new FastEvent<OnGetMyInfoCallback>();
		public FastEvent<OnGetMyFriendsInfoCallback> OnGetMyFriendsInfoEvent = new FastEvent<OnGetMyFriendsInfoCallback>();

		/// <summary>
		/// Set only by a self reply and never cleared, so QueryMyInfo sends no second request while
		/// this instance lives.
		/// </summary>
		private ApolloHelper.ApolloPerson m_kMyInfo = null;
		/// <summary>
		/// Holds the list object from the relation reply; once set, QueryGameFriendsInfo answers
		/// from it without asking the service again.
		/// </summary>
		private List<ApolloHelper.ApolloPerson> m_lstFriendsInfo = null;
		private bool m_bFriendsQueryPending = false;
		private string m_strCacheImgeDir = null;
	}
}
