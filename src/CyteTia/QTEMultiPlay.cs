/*
 * Plays a sequence of clip prefabs, each with a matching effect prefab, one segment after another.
 * Awake picks clip paths by hero gender and effect paths by the StorySys low-quality setting, and
 * it loads them only when StorySys has an active story. Each load callback creates the object
 * inactive, turns off its first camera, its Animator and its AudioListener, and records the
 * Animator's length. Start runs Play through GameKernel. For each segment i, _PlaySingle hides
 * segment i−1 and turns segment i back on, and Play waits for segment i's length minus 0.05 s.
 * OnDestroy stops the coroutine and destroys every instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using CyteTia.Framework;
using bralevan;
using net;

namespace CyteTia
{
	public class QTEMultiPlay : MonoBehaviour 
	{
		[Header("QTE剧情动画")]
		public List<string> m_LstQteAniPath;	  // QTE剧情动画
		[Header("QTE剧情动画女")]
		public List<string> m_LstQteAniPath_Female;	  // QTE剧情动画女
		[Header("QTE剧情特效")]
		public List<string> m_LstQteEffect;		  // QTE剧情特效
		[Header("QTE剧情特效低配")]
		public List<string> m_LstQteEffect_Low;		  // QTE剧情特效低配
		
		/// <summary>
		/// One entry per clip slot, in seconds as given by StorySys.GetAnimationLen, with zero for
		/// a slot with an empty path or no Animator.
		/// </summary>
		private List<float> m_LstQteTime; 		  // 某段QTE持续时间
		private List<GameObject> m_LstQteAniObj;      // QTE动画对象
		private List<GameObject> m_LstQteEffectObj;   // QTE特效对象

		/// <summary>
		/// Taken from the male path list even when the female list is used. It only sizes the
		/// lists; when it is zero they stay null, so nothing is loaded or played.
		/// </summary>
		private int m_PlayNum;    	// 回合数：
		private List<string> m_LstAni;      // QTE剧情动画
		private List<string> m_LstEffect;	// QTE剧情特效

		private Camera m_PriMainCamera = null;
		private int m_MainCameraCullingMask = 0;
		
		private static QTEMultiPlay _instance;
		/// <summary>
		/// Holds the first camera of each loaded clip, stored disabled; _PlaySingle enables it when
		/// its segment plays.
		/// </summary>
		private List<Camera> m_AllCameras = new List<Camera>();
		private IEnumerator m_PlayRoutine = null;

		/// <summary>
		/// Fetched from the scene manager on first use and cached; if still null, the next access
		/// tries again.
		/// </summary>
		private Camera m_MainSceneCamera
		{
			get
			{
				if (m_PriMainCamera == null)
				{
					ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
					if (sceneMgr != null)
					{
						m_PriMainCamera = sceneMgr.GetSceneCamera();
					}
				}
				return m_PriMainCamera;
			}
		}
		
		private void Awake()
		{
			_instance = this;

			m_LstQteTime = new List<float> ();

			m_PlayNum = m_LstQteAniPath.Count;
			if (m_PlayNum > 0)
			{
				m_LstQteAniObj = new List<GameObject> (m_PlayNum);
				m_LstQteEffectObj = new List<GameObject> (m_PlayNum);
			}
			
			C_StoryConf curStoryConf = null;
			if (Singleton<StorySys>.Instance != null)
			{
				curStoryConf = Singleton<StorySys>.Instance.CurActiveStory;
			}
			
			// With no active story nothing is loaded; the object lists stay empty, so Play only
			// toggles the StorySys hide.
			if (curStoryConf != null)
			{
				m_LstAni = _GetResPathByGender();
				m_LstEffect = _GetEffectPathByMachineQuality();

				_LoadAllPrefabs();
			}
		}
		
		void Start()
		{
			// A time is added for every clip slot that is filled, with zero for an empty path or a
			// clip without an Animator.
			if (m_LstQteAniObj == null || m_LstQteAniObj.Count != m_LstQteTime.Count)
			{
				// The mismatch is only logged; playback still starts.
				Debug.Error("分段QTE時間配置不正確!!");
			}

			// Kept so OnDestroy can stop it, since a coroutine started on GameKernel is not
			// stopped when this object is destroyed.
			m_PlayRoutine = Play ();
			GameKernel.StartMonoCoroutine (m_PlayRoutine);
		}
		
		private void OnDestroy()
		{
			_instance = null;
			
			if (m_PlayRoutine != null)
			{
				GameKernel.StopMonoCoroutine(m_PlayRoutine);
				m_PlayRoutine = null;
			}
			
			if (m_LstQteAniObj != null)
			{
				// Instances were created without a parent, so they are not children of this object
				// and must be destroyed one by one.
				for (int i = 0; i < m_LstQteAniObj.Count; ++i)
				{
					GameObject aniObj = m_LstQteAniObj[i];
					if (aniObj != null)
					{
						Destroy(aniObj);
					}
					m_LstQteAniObj[i] = null;
				}
				m_LstQteAniObj.Clear ();
				m_LstQteAniObj = null;
			}
			
			if (m_LstQteEffectObj != null)
			{
				for (int i = 0; i < m_LstQteEffectObj.Count; ++i)
				{
					GameObject effectObj = m_LstQteEffectObj[i];
					if (effectObj != null)
					{
						Destroy(effectObj);
					}
					m_LstQteEffectObj[i] = null;
				}
				
				m_LstQteEffectObj.Clear ();
				m_LstQteEffectObj = null;
			}
			
			m_PriMainCamera = null;
		}
		
		private void Update()
		{
 			
		}
		
		/// <summary>
		/// With times [2.0, 3.5], segment 0 shows, then after 1.95 s segment 1 replaces it, and
		/// after another 3.45 s the hide is undone. The last segment stays active until OnDestroy.
		/// </summary>
		IEnumerator Play()
	    {
			// 关闭摄像机动态效果
			if(Singleton<StorySys>.Instance != null)
				Singleton<StorySys>.Instance.PreformHide(null, false);
			
			if (m_LstQteAniObj != null)
			{
				for (int i = 0; i < m_LstQteAniObj.Count; ++i)
				{
					_PlaySingle(i);
					yield return new WaitForSeconds(m_LstQteTime[i] - 0.05f);
				}
			}
			
			// 恢复摄像机动态效果
			if(Singleton<StorySys>.Instance != null)
				Singleton<StorySys>.Instance.UnPreformHide(null);
		}

		private bool _PlaySingle(int index)
		{
			// If either list is short at this index, the whole segment is skipped, clip and effect
			// alike.
			if (index >= m_LstQteAniObj.Count || index >= m_LstQteEffectObj.Count)
			{
				return false;
			}

			if (index > 0)
			{
				if (m_LstQteAniObj[index - 1] != null)
				{
					m_LstQteAniObj[index - 1].SetActive(false);
				}
				
				if (m_LstQteEffectObj[index - 1] != null)
				{
					m_LstQteEffectObj[index - 1].SetActive(false);
				}
			}
			
			GameObject aniObj = m_LstQteAniObj[index];
			GameObject effectObj = m_LstQteEffectObj[index];
			
			if (aniObj != null)
			{
				aniObj.SetActive(true);
				
				// The first camera is used, as at load time, so it is the same camera that is
				// stored in m_AllCameras.
				Camera[] cams = aniObj.GetComponentsInChildren<Camera>();
				Camera realAniCam = null;

				Animator aniAni = aniObj.GetComponentInChildren<Animator>();
				AudioListener ali = null;
				if (cams != null && cams.Length > 0)
				{
					realAniCam = cams[0];
				}
				
				if (realAniCam != null)
				{
					realAniCam.enabled = true;
					
					ali = realAniCam.GetComponent<AudioListener>();
				}
				
				if (aniAni != null)
				{
					aniAni.enabled = true;
					AnimatorStateInfo curAniInfo = aniAni.GetCurrentAnimatorStateInfo(0);
					// Calls Play again with the state that layer 0 is currently in, after the
					// Animator was disabled at load.
					aniAni.Play(curAniInfo.nameHash);
				}
				
				if (ali != null)
				{
					ali.enabled = true;
				}
			}
			
			if (effectObj != null)
			{
				effectObj.SetActive(true);
			}
			
			
			return true;
		}
		
		/// <summary>
		/// Only the female gender gets the female list; any other value falls back to the male
		/// list.
		/// </summary>
		private List<string> _GetResPathByGender()
		{
			List<string> result = null;
			ENMGender myGender = ActorUtility.GetHeroGender();
			switch(myGender)
			{
			case ENMGender.ENM_GENDER_MALE:
				result = m_LstQteAniPath;
				break;
			case ENMGender.ENM_GENDER_FEMALE:
				result = m_LstQteAniPath_Female;
				break;
			default:
				result = m_LstQteAniPath;
				break;
			}
			
			return result;
		}
		
		/// <summary>
		/// The low list is used only when StorySys exists and reports IsLow.
		/// </summary>
		private List<string> _GetEffectPathByMachineQuality()
		{
			List<string> result = null;
			if (Singleton<StorySys>.Instance != null && Singleton<StorySys>.Instance.IsLow())
			{
				result = m_LstQteEffect_Low;
			}
			else
			{
				result = m_LstQteEffect;
			}
			
			return result;
		}
		
		// 加载QTE所需动画、特效预制件
		private void _LoadAllPrefabs()
		{
			if (Singleton<ResourceManager>.Instance == null || m_LstAni == null)
			{
				return;
			}
			
			if (m_LstQteAniObj == null)
			{
				return;
			}

			float totallen = 0;
			for(int j=0; j < m_LstAni.Count; j++)
			{
				// An empty path still takes a slot, with a null object and zero time, so later
				// indices line up with the path list.
				if (string.IsNullOrEmpty(m_LstAni[j]))
				{
					m_LstQteAniObj.Add(null);
					m_LstQteTime.Add(0f);
					continue;
				}
				Singleton<ResourceManager>.Instance.LoadResource
				(
					m_LstAni[j], typeof(GameObject),
					(UnityEngine.Object resource, string error, string resourcePath, object customParam) =>
					{
						// A failed load adds nothing to either list, so later clips move down one
						// index relative to their paths.
						if (resource == null)
						{
							Debug.Error("keen: 劇情系統 加載" + resourcePath + "資源失敗!! error=" + error);
							return;
						}
						
						GameObject roleObj = resource as GameObject;
						if (roleObj != null)
						{
							GameObject aniObj = UnityEngine.Object.Instantiate(roleObj) as GameObject;
							// Camera, Animator and AudioListener are turned off so the clip
							// neither renders, animates nor plays audio until _PlaySingle turns
							// them back on.
							Camera[] cams = aniObj.GetComponentsInChildren<Camera>();
							Camera realAniCam = null;
							Animator aniAni = aniObj.GetComponentInChildren<Animator>();
							AudioListener ali = null;
							if (cams != null && cams.Length > 0)
							{
								realAniCam = cams[0];
							}
							if (realAniCam != null)
							{
								realAniCam.enabled = false;
								
								ali = realAniCam.GetComponent<AudioListener>();
								m_AllCameras.Add (realAniCam);
							}
							
							if (aniAni != null)
							{
								float totalAniLen = Singleton<StorySys>.Instance.GetAnimationLen (aniAni);
								totallen += totalAniLen;
								// The time and the object are added in the same callback, keeping
								// each time at the same index as its clip.
								m_LstQteTime.Add(totalAniLen);
								aniAni.enabled = false;
							}
							else
							{
								m_LstQteTime.Add(0f);
							}
							
							if (ali != null)
							{
								ali.enabled = false;
							}
							aniObj.SetActive(false);

							if (Singleton<StorySys>.Instance != null)
							{
								Singleton<StorySys>.Instance.ChangeClothFull(aniObj);
								Singleton<StorySys>.Instance.ChangeLayer(aniObj, LayerMask.NameToLayer("Default"));
							}

							m_LstQteAniObj.Add(aniObj);
						}
					},
					null, true, false
				);
			}
			
			if (m_LstEffect != null)
			{
				for(int j=0; j < m_LstEffect.Count; j++)
				{
					if (string.IsNullOrEmpty(m_LstEffect[j]))
					{
						// An empty effect path keeps a null slot so effects stay indexed with
						// their clips.
						m_LstQteEffectObj.Add(null);
						continue;
					}
					Singleton<ResourceManager>.Instance.LoadResource
					(
						m_LstEffect[j], typeof(GameObject),
						(UnityEngine.Object resource, string error, string resourcePath, object customParam) =>
						{
							if (resource == null)
							{
								Debug.Error("keen: 劇情系統 加載" + resourcePath + "資源失敗!! error=" + error);
								return;
							}
						
							GameObject roleObj = resource as GameObject;
							if (roleObj != null)
							{
								GameObject effectObj = UnityEngine.Object.Instantiate(roleObj) as GameObject;
								effectObj.SetActive(false);
								m_LstQteEffectObj.Add(effectObj);

								if (Singleton<StorySys>.Instance != null)
								{
									Singleton<StorySys>.Instance.ChangeLayer(effectObj, LayerMask.NameToLayer("Default"));
								}

							}
						},
						null, true, false
					);
				}
			}
		}

		public static QTEMultiPlay GetInstance()
		{
			return _instance;
		}
		
		/// <summary>
		/// Returns the list itself, so callers see cameras added by loads that finish later.
		/// </summary>
		public List<Camera> GetQTEMultiCameras() {
			return m_AllCameras;
		}
	}
}
