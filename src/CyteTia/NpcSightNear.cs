/*
 * Shows a close-up camera shot of an NPC, with its name and description in vertical text, and then
 * removes itself. DoCameraMoveToNpc moves the NPC's object tree onto the npcStage layer and builds
 * three camera points from offsets along the NPC's own axes. It then starts CameraMove, which
 * flies the camera along a quadratic Bézier curve. When the camera arrives, the name fades in, the
 * description appears once that fade finishes, and a three-second tween destroys this object.
 * OnDestroy undoes the setup: it destroys the camera, resumes the task countdown, reverses the
 * StorySys hide and restores the NPC's original layer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using CyteTia.Framework;
using bralevan;

namespace CyteTia
{
	public class NpcSightNear : MonoBehaviour 
	{
	    public Camera m_CameraForNpcNearSight;
	    public Image m_PortraitNameBG;
		public Text m_PortraitNameText;
		public Text m_DescText;
		
		private int m_NpcStageLayer;
		/// <summary>
		/// Set in Awake, cleared in OnDestroy and returned by GetInstance; if several instances
		/// exist, the last one to wake is the one kept.
		/// </summary>
		private static NpcSightNear _instance;
		private NPCActor m_CachedNpcActor;     // 缓存npc对象
		private int m_CachedNpcActorOriLayer;  // 缓存npcactor原始层级
		/// <summary>
		/// At the fixed 30 frames per second used in CameraMove, the default of 70 frames is about
		/// 2.33 seconds; InitData can replace it from config.
		/// </summary>
		private int m_AniFrames = 70;          // 动画持续帧数	
		private Vector3 m_Offset0 = Vector3.zero; // 相机偏移0
		private Vector3 m_Offset1 = Vector3.zero; // 相机偏移1
		private Vector3 m_Offset2 = Vector3.zero; // 相机偏移2
			
		private void Awake()
		{
			_instance = this;
			m_NpcStageLayer = LayerMask.NameToLayer("npcStage");
			// Kept hidden until the name fade in _ShowNpcName completes.
			m_DescText.gameObject.SetActive (false);
		}
		
		void Start()
		{
			// Pairs with ContinueCountDown in OnDestroy, so the task countdown is paused for as
			// long as this object lives.
			if (NpcTaskUI.GetNpcTaskUI () != null) {
				NpcTaskUI.GetNpcTaskUI ().StopCountDown ();
			}
			if(Singleton<StorySys>.Instance != null)
				Singleton<StorySys>.Instance.PreformHide(m_CameraForNpcNearSight, true);
		}
		
		private void OnDestroy()
		{
			// DoCameraMoveToNpc unparents the camera, so it no longer goes away with this object
			// and has to be destroyed here.
			if (m_CameraForNpcNearSight != null)
			{
				Destroy (m_CameraForNpcNearSight.gameObject);
			}
			if (NpcTaskUI.GetNpcTaskUI () != null) {
				NpcTaskUI.GetNpcTaskUI ().ContinueCountDown ();
			}
			if (Singleton<StorySys>.Instance != null) {
				Singleton<StorySys>.Instance.UnPreformHide(m_CameraForNpcNearSight);
			}
	
			if(m_CachedNpcActor != null)
			{
				// Passing the current root layer as oldLayer means only objects still on that
				// layer are moved back to the cached original.
				_ChangeLayer(m_CachedNpcActor.gameObject, m_CachedNpcActor.gameObject.layer,  m_CachedNpcActorOriLayer);
				m_CachedNpcActor = null;
			}
			
			_instance = null;
			m_CameraForNpcNearSight = null;
			m_PortraitNameBG = null;
			m_PortraitNameText = null;
			m_DescText = null;
		}
		
		// 初始化相关数据
		private void InitData()
		{
			if (DataConfCenter.Instance != null)
			{
				m_Offset0.x = DataConfCenter.Instance.GetFloatValue (EServiceType.StorySys, 0);
				m_Offset0.y = DataConfCenter.Instance.GetFloatValue (EServiceType.StorySys, 1);
				m_Offset0.z = DataConfCenter.Instance.GetFloatValue (EServiceType.StorySys, 2);

				m_Offset1.x = DataConfCenter.Instance.GetFloatValue (EServiceType.StorySys, 3);
				m_Offset1.y = DataConfCenter.Instance.GetFloatValue (EServiceType.StorySys, 4);
				m_Offset1.z = DataConfCenter.Instance.GetFloatValue (EServiceType.StorySys, 5);

				m_Offset2.x = DataConfCenter.Instance.GetFloatValue (EServiceType.StorySys, 6);
				m_Offset2.y = DataConfCenter.Instance.GetFloatValue (EServiceType.StorySys, 7);
				m_Offset2.z = DataConfCenter.Instance.GetFloatValue (EServiceType.StorySys, 8);

				m_AniFrames = DataConfCenter.Instance.GetIntValue (EServiceType.StorySys, 0);
			}
		}
		
		public void DoCameraMoveToNpc(NPCActor npcactor)
		{
			INPCManager npcMgr = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
			if (npcactor == null || npcMgr == null)
			{
				return;
			}
			// Destroying here still runs OnDestroy, which resumes the countdown and unhides
			// StorySys.
			if (npcactor.gameObject == null)
			{
				Debug.Error("npcActor的gameobject空啦！！！ npcNo:{0} name:{1}", npcactor.npcNO, npcactor.GetRoleName());
				Destroy(this.gameObject);
				return;
			}
			// Only the first distribution entry is looked at; without one the method returns
			// before any layer or camera change.
			List<ClientNpcDistributionInfo> npcPosLst = npcMgr.GetNpcDistributionInfos(npcactor.npcNO);
			ClientNpcDistributionInfo npcPosInfo = null;
			if (npcPosLst != null && npcPosLst.Count > 0)
			{
				npcPosInfo = npcPosLst[0];
			}
			if (npcPosInfo == null)
			{
				Debug.Error("獲取 失敗 npcNo:");
				return;
			}

			InitData ();

			m_CachedNpcActor = npcactor;
			// Cached before the layer change so that OnDestroy can restore it.
			m_CachedNpcActorOriLayer = m_CachedNpcActor.gameObject.layer;

			_ChangeLayer(npcactor.gameObject, m_CachedNpcActorOriLayer, m_NpcStageLayer);

			float npcPortHeight = 0.0f;
			if (npcactor.playerPort != null)
			{
				npcPortHeight = npcactor.playerPort.height;
			}
			Vector3 hForward = npcactor.gameObject.transform.forward.normalized;   // npc朝向歸一化
			Vector3 wRight = npcactor.gameObject.transform.right.normalized;       // npc右向量
			Vector3 upDir = npcactor.gameObject.transform.up.normalized; // npc up向量
			// The aim point is 80% of the portrait height above the actor; for a height of 2.0
			// that is 1.6 units up.
			Vector3 centerPos = npcactor.position + new Vector3(0.0f, npcPortHeight * 0.8f, 0.0f);  // 中心点

			// 确定npc为对象（假设为右手方向）的相机位置
			Vector3 leaderNPCPos0 = centerPos + wRight * m_Offset0.x + upDir * m_Offset0.y + hForward * m_Offset0.z;
			// Offsets are in the NPC's local axes, so an offset of (0, 0, 3) puts the camera 3
			// units in front of the center point.
			Vector3 leaderNPCPos1 = centerPos + wRight * m_Offset1.x + upDir * m_Offset1.y + hForward * m_Offset1.z;
			Vector3 leaderNPCPos2 = centerPos + wRight * m_Offset2.x + upDir * m_Offset2.y + hForward * m_Offset2.z;
			Vector3 lookPt = new Vector3(0.0f, npcPortHeight * 0.8f, 0.0f); 

			m_CameraForNpcNearSight.transform.SetParent(null, false);
			m_CameraForNpcNearSight.transform.position = leaderNPCPos2;
			// The camera faces against the NPC's forward, back toward the NPC when the offset is
			// in front of it; the direction is not changed during CameraMove.
			m_CameraForNpcNearSight.transform.forward = -hForward;
			this.gameObject.SetActive (true);
			
			// Pos2 is the start, Pos1 the Bézier control and Pos0 the end. The coroutine runs on
			// GameKernel, not on this component.
			GameKernel.StartMonoCoroutine (CameraMove (leaderNPCPos2, leaderNPCPos1, leaderNPCPos0, m_AniFrames));
			string finalName = _PaddingName(npcactor.GetRoleName());
			m_PortraitNameText.text = TextUtility.ToVerticalText(finalName);

			m_DescText.text = TextUtility.ToVerticalText (Singleton<StorySys>.Instance.GetNpcSightNearDesc (npcactor.npcNO)); // npc描述
		}

		/// <summary>
		/// Duration is nFrames/30 seconds measured with realtimeSinceStartup, so time scale has no
		/// effect. At t = 0.5 the weights are 0.25, 0.5 and 0.25 for start, control and end.
		/// </summary>
		public IEnumerator CameraMove(Vector3 startPos, Vector3 ctrlPos, Vector3 endPos, int nFrames)
		{
			float totaltime = nFrames * 1.0f / 30;
			float startTime = Time.realtimeSinceStartup;
			// The move ends once the elapsed time passes totaltime, with the camera placed at
			// endPos.
			while (true)
			{
				float t = (Time.realtimeSinceStartup - startTime) / totaltime;
				if (t > 1.0f)
				{
					m_CameraForNpcNearSight.transform.position = endPos;
					break;
				}
				Vector3 bezierPos = (1.0f - t) * (1.0f - t) * startPos + 2.0f * t * (1 - t) * ctrlPos + t * t * endPos;
				m_CameraForNpcNearSight.transform.position = bezierPos; 
				yield return new WaitForEndOfFrame();
			}
			// Tweening to its own x moves nothing; it is a three-second timer whose completion
			// destroys this object, while the one-second name fade runs alongside it.
			var twDelay = transform.DOLocalMoveX(transform.localPosition.x, 3.0f);
			twDelay.OnComplete(() => 
				{
					Destroy(this.gameObject);
				});
			_ShowNpcName(1.0f);
		}

		public static NpcSightNear GetInstance()
		{
			return _instance;
		}
		
		/// <summary>
		/// Both elements are set to zero alpha and reactivated, then tweened back to their original
		/// colors over t seconds; the description is shown when the text tween completes.
		/// </summary>
		private void _ShowNpcName(float t = 0.5f)
		{
			m_PortraitNameBG.gameObject.SetActive(false);
			m_PortraitNameText.gameObject.SetActive(false);
			Color bgCol = m_PortraitNameBG.color;
			Color txtCol = m_PortraitNameText.color;
			m_PortraitNameBG.color = new Color(bgCol.r, bgCol.g, bgCol.b, 0.0f);
			m_PortraitNameText.color = new Color(txtCol.r, txtCol.g, txtCol.b, 0.0f);
			m_PortraitNameBG.gameObject.SetActive(true);
			m_PortraitNameText.gameObject.SetActive(true);
			m_PortraitNameBG.DOColor(bgCol, t);
			Tweener color = m_PortraitNameText.DOColor(txtCol, t);
			color.OnComplete(() => 
				{
				    m_DescText.gameObject.SetActive (true);
				});	

		}
		
		/// <summary>
		/// Depth-first over the whole hierarchy. Children are visited even when their parent's
		/// layer did not match, and only objects on oldLayer are changed.
		/// </summary>
		private void _ChangeLayer(GameObject rootObj, int oldLayer, int newLayer)
		{
			if (rootObj != null)
			{
				if (rootObj.layer == oldLayer)
				{
					rootObj.layer = newLayer;
				}
				
				for (int i = 0; i < rootObj.transform.childCount; ++i)
				{
					Transform cTrans = rootObj.transform.GetChild(i);
					if (cTrans != null)
					{
						_ChangeLayer(cTrans.gameObject, oldLayer, newLayer);
					}
				}
			}
		}
		
		/// <summary>
		/// A two-character name gets a space in the middle, so "AB" becomes "A B"; any other
		/// length, or null or empty, is returned unchanged.
		/// </summary>
		private string _PaddingName(string roleanme)
		{
			if (!string.IsNullOrEmpty(roleanme) && roleanme.Length == 2)
			{
				roleanme = roleanme[0] + " " + roleanme[1];
			}
			return roleanme;
		}
	}
}
