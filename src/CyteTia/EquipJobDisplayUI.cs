/*
 * Shows a weapon-job picker with five toggles. Each toggle sends a job ID to the equip-job display
 * system, which changes the displayed model, and the name, description, feature, tips and button
 * texts are then refreshed from that system and the game text manager. A touch drag, tracked by
 * one finger ID across frames, rotates the display model every frame. The select button commits
 * the main task with an award index derived from the job when the display was task-triggered, then
 * closes the UI, clears display state, re-enables the scene camera and destroys the display actor.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
// 武器職業顯示界面
public class EquipJobDisplayUI : MonoBehaviour
{
	public GameObject m_JobToggleGroup;
	public GameObject m_EquipJobDesc;
	public GameObject m_SelectButton;
	public Text m_SelectButtonText;
	public Text m_EquipJobNameText;
	public Text m_EquipJobDescInfoText;
	public Text m_EquipJobFeatureText;
	public Text m_TipsText;
	
	/// <summary>
	/// Found by path in Awake and again after every job change, so rotation targets whichever
	/// object is at that path at the time.
	/// </summary>
	private GameObject m_DisplayPlayerGameObject;
	/// <summary>
	/// True during a drag: the first touch frame only records a starting X, and later frames rotate
	/// by the X delta.
	/// </summary>
	private bool m_bViewChange = false;
	private float m_fLastTouchPositionX = 0;
	private Toggle longswordToggle;
	private Toggle fanToggle;
	private Toggle arrowToggle;
	private Toggle epeeToggle;
	private Toggle spearToggle;
	/// <summary>
	/// Finger ID of the touch driving the drag; -1 means no finger is tracked.
	/// </summary>
	private int m_nPressingFingerID = -1;

	// Use this for initialization
	void Awake()
	{
		m_DisplayPlayerGameObject = GameObject.Find("ePlayer/DisplayPlayer");
	}

	void OnEnable()
	{
		IEquipJobDisplaySystem equipJobDisplaySystem = GameKernel.Get<IEquipJobDisplaySystem>(EServiceType.EquipJobDisplaySystem);
		if(null != equipJobDisplaySystem)
		{
			// Texts are refreshed from the current selection each time the UI is enabled, not only
			// on first show.
			_RefreshDisplayDescText(equipJobDisplaySystem.GetCurrentSelectEquipJobID());
		}
	}

	void Start ()
	{
		// Slides the toggle group, description panel and button to their target local X positions
		// over half a second.
		Tweener jobGroupTweener = m_JobToggleGroup.transform.DOLocalMoveX(-400, 0.5f);
		m_EquipJobDesc.transform.DOLocalMoveX(0, 0.5f);
		m_SelectButton.transform.DOLocalMoveX(380, 0.5f);
		Sequence otherSequence = DOTween.Sequence();
		otherSequence.Append(jobGroupTweener);
		
		// The initial isOn is set before listeners are attached, so preselecting a toggle does not
		// trigger a model change.
		_InitJobToggleGroup();
	}

	// Update is called once per frame
	void Update ()
	{
		_UpdateDisplayPlayerRotate();
	}

	void _UpdateDisplayPlayerRotate()
	{
		
		if (Input.touchCount > 0)
		{
			if (m_bViewChange == false)
			{
				m_bViewChange = true;

				Vector3 currPosition = Vector3.zero;

				// A new finger is adopted only when none is tracked; it is always the first touch
				// in the list.
				if(m_nPressingFingerID < 0)
				{
					m_nPressingFingerID = Input.GetTouch(0).fingerId;
				}	

				bool bValidFinger = false;
				for (int i = 0; i < Input.touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					
					if (touch.fingerId == m_nPressingFingerID)
					{
						currPosition = touch.position;
						bValidFinger = true;
						break;
					}
				}

				// The tracked finger is gone, so the state resets and the next frame adopts
				// whichever touch is first.
				if (!bValidFinger)
				{
					m_bViewChange = false;
					m_nPressingFingerID = -1;
					m_fLastTouchPositionX = 0;
					return;
				}

				// Only the baseline is stored here, and rotation starts on the next frame from
				// this X.
				m_fLastTouchPositionX = currPosition.x;
			}
			else
			{
				Vector3 currPosition = Vector3.zero;

				bool bValidFinger = false;
				if (m_nPressingFingerID > -1)
				{
					for (int i = 0; i < Input.touchCount; i++)
					{
						Touch touch = Input.GetTouch(i);
						
						if (touch.fingerId == m_nPressingFingerID)
						{
							currPosition = touch.position;
							bValidFinger = true;
							break;
						}
					}
				}

				// When the tracked finger is absent while other touches remain, the frame is
				// skipped without resetting. Reset happens only when all touches end.
				if(!bValidFinger)
				{
					return;
				}

				// The angle is -(dx * 30 * deltaTime) degrees about world up. For example, a 20 px
				// move to the right at deltaTime 0.02 gives -12 degrees.
				if(null != m_DisplayPlayerGameObject && m_DisplayPlayerGameObject.activeSelf)
				{
					// 方向相反，希望表现出来的效果是：左滑达到右文 右滑达到左文
					m_DisplayPlayerGameObject.transform.Rotate(Vector3.up, -((currPosition.x - m_fLastTouchPositionX) * 30 * Time.deltaTime), Space.World);
				}
				
				// Moving the baseline means each frame rotates by its own movement only.
				m_fLastTouchPositionX = currPosition.x;
			}
		}
		else
		{
			// With no touches, the drag ends and the finger slot is freed.
			m_bViewChange = false;
			m_nPressingFingerID = -1;
			m_fLastTouchPositionX = 0;
		}
	}

	void OnDestroy()
	{
		m_JobToggleGroup = null;
		m_EquipJobDesc = null;
		m_SelectButton = null;
		m_SelectButtonText = null;
		m_EquipJobNameText = null;
		m_EquipJobDescInfoText = null;
		m_EquipJobFeatureText = null;
		m_TipsText = null;
		m_DisplayPlayerGameObject = null;
		longswordToggle = null;
		fanToggle = null;
		arrowToggle = null;
		epeeToggle = null;
	}

	public void OnClickSelectButton()
	{
		IEquipJobDisplaySystem equipJobDisplaySystem = GameKernel.Get<IEquipJobDisplaySystem>(EServiceType.EquipJobDisplaySystem);
		if(null != equipJobDisplaySystem)
		{
			// Only a task-triggered display commits the main task; otherwise the button just
			// closes the view.
			if(equipJobDisplaySystem.IsTaskTrigger())
			{
				/// 更新服務器該選定的職業
				/// commit task
				ITaskSystem taskSystem = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
				if(null != taskSystem)
				{
					// The chosen reward is sent as a one-element index array built from the
					// selected job ID.
					int[] nIndex = new int[1];
					nIndex[0] = GetTaskAwardIndex(equipJobDisplaySystem.GetCurrentSelectEquipJobID());
					TaskMsgSender.RequestCommitTask(taskSystem.curMainTaskData.TaskBase.uiCommitNpcNo,
					                                taskSystem.curMainTaskData.TaskBase.iTaskID,
					                                1, nIndex);
				
				}
			}
						
			// Teardown runs whenever the display system is found, whether or not a task was
			// committed.
			Singleton<UISys>.Instance.DestroyUI(UIID.UIID_EquipJobDisplay, true);
			equipJobDisplaySystem.ClearState();
			
			ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
			if(null != sceneMgr)
			{
				Camera sceneCamera = sceneMgr.GetSceneCamera();
				if(null != sceneCamera)
				{
					sceneCamera.enabled = true;
				}
			}
			
			Singleton<AudioManager>.Instance.ForceToPlayFirstPersonSound(false);
		}
		
		// The display actor is destroyed even if the display system lookup returned null.
		IActorManager actorM = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
		if(null != actorM)
		{
			actorM.DestroyEquipJobDisplayActor(actorM.GetHero());
		}

	}

	void _InitJobToggleGroup()
	{
		// Children are found by fixed names; if one is missing, Find returns null and .gameObject
		// throws.
		GameObject longswordToggleGameObj = m_JobToggleGroup.transform.Find("LongswordToggle").gameObject;
		longswordToggle = longswordToggleGameObj.GetComponent<Toggle>();
		GameObject fanToggleGameObj = m_JobToggleGroup.transform.Find("FanToggle").gameObject;
		fanToggle = fanToggleGameObj.GetComponent<Toggle>();
		GameObject arrowToggleGameObj = m_JobToggleGroup.transform.Find("ArrowToggle").gameObject;
		arrowToggle = arrowToggleGameObj.GetComponent<Toggle>();
		GameObject epeeToggleGameObj = m_JobToggleGroup.transform.Find("EpeeToggle").gameObject;
		epeeToggle = epeeToggleGameObj.GetComponent<Toggle>();
		GameObject spearToggleGameObj = m_JobToggleGroup.transform.Find("SpearToggle").gameObject;
		spearToggle = spearToggleGameObj.GetComponent<Toggle>();

		int nCurSelectEquipJobID = GameKernel.Get<IEquipJobDisplaySystem>(EServiceType.EquipJobDisplaySystem).GetCurrentSelectEquipJobID();
		// The toggle matching the current job ID is preselected; an ID outside 2–6 leaves every
		// toggle unchanged.
		switch(nCurSelectEquipJobID)
		{
			// 长剑
		case 2:
			longswordToggle.isOn = true;
			break;
			// 扇子
		case 3:
			fanToggle.isOn = true;
			break;
			// 弓箭
		case 5:
			arrowToggle.isOn = true;
			break;
			// 双剑
		case 4:
			epeeToggle.isOn = true;
			break;
			// 长枪
		case 6:
			spearToggle.isOn = true;
			break;
		}

		_ToggleAddListener(longswordToggle, 2);
		_ToggleAddListener(fanToggle, 3);
		_ToggleAddListener(arrowToggle, 5);
		_ToggleAddListener(epeeToggle, 4);
		_ToggleAddListener(spearToggle, 6);
	}

	void _ToggleAddListener(Toggle toggle, int nEquipJobID)
	{
		// The lambda captures nEquipJobID, so each toggle reports its own job ID.
		toggle.onValueChanged.AddListener((bool check) => {_OnJobToggleValueChanged(check, nEquipJobID);});
	}

	void _OnJobToggleValueChanged(bool check, int nEquipJobID)
	{
		// 切换职业装备模型
		if(check)
		{
			// Events with check false, such as a toggle turning off, are ignored.
			IEquipJobDisplaySystem equipJobDisplaySystem = GameKernel.Get<IEquipJobDisplaySystem>(EServiceType.EquipJobDisplaySystem);
			if(null != equipJobDisplaySystem)
			{
				equipJobDisplaySystem.ChangeEquipJobDisplay(nEquipJobID);

				// The object is found again after the switch so rotation applies to the model now
				// at that path.
				m_DisplayPlayerGameObject = GameObject.Find("ePlayer/DisplayPlayer");

				_RefreshDisplayDescText(nEquipJobID);
			}
		}
	}

	void _RefreshDisplayDescText(int nEquipJobID)
	{
		IEquipJobDisplaySystem equipJobDisplaySystem = GameKernel.Get<IEquipJobDisplaySystem>(EServiceType.EquipJobDisplaySystem);
		if(null != equipJobDisplaySystem)
		{
			// displayInfo is used without a null check, so the system must return an entry for
			// every ID passed here.
			EquipJobDisplayInfo displayInfo = equipJobDisplaySystem.GetEquipJobDisplayInfo(nEquipJobID);
			if(null != m_EquipJobNameText)
			{
				m_EquipJobNameText.text = displayInfo.m_strEquipJobDesc;
			}

			IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
			if(null != gameTextMgr)
			{
				if(null != m_EquipJobDescInfoText)
				{
					// Text IDs stored as ints are cast to the text enum and resolved by the text
					// manager.
					m_EquipJobDescInfoText.text = gameTextMgr.GetGameText((ENMGameTextID)displayInfo.m_nWeaponDescTextID);
				}

				if(null != m_EquipJobFeatureText)
				{
					m_EquipJobFeatureText.text = gameTextMgr.GetGameText((ENMGameTextID)displayInfo.m_nWeaponFeatureTextID);
				}
			}

			if(null != m_TipsText && null != gameTextMgr)
			{
				// The tips text and the button label each differ between a task-triggered display
				// and one opened otherwise.
				if(equipJobDisplaySystem.IsTaskTrigger())
				{
					m_TipsText.text = gameTextMgr.GetGameText(ENMGameTextID.TEXTID_EQUIP_JOB_DISPLAY_TASK);
				}
				else
				{
					m_TipsText.text = gameTextMgr.GetGameText(ENMGameTextID.TEXTID_EQUIP_JOB_DISPLAY_NPC);
				}
			}

			if(null != m_SelectButtonText)
			{
				if(equipJobDisplaySystem.IsTaskTrigger())
				{
					m_SelectButtonText.text = "選 擇";
				}
				else
				{
					m_SelectButtonText.text = "確 定";
				}
			}
		}
	}

	int GetTaskAwardIndex(int nEquipJobID)
	{
		// Maps 2→0, 3→1, 5→2, 4→3 and 6→4, the same order in which the toggles are wired; any
		// other ID falls back to 1.
		int nTaskAwardIndex = 1;
		switch(nEquipJobID)
		{
			// 长剑
		case 2:
			nTaskAwardIndex = 0;
			break;
			// 扇子
		case 3:
			nTaskAwardIndex = 1;
			break;
			// 弓箭
		case 5:
			nTaskAwardIndex = 2;
			break;
			// 双剑
		case 4:
			nTaskAwardIndex = 3;
			break;
			// 长枪
		case 6:
			nTaskAwardIndex = 4;
			break;
		}

		return nTaskAwardIndex;
	}
}
}
