/*
 * A popup that counts down from 30 seconds and offers to auto-path the hero to a position taken
 * from the FuliSys service, or to close. Start reads that position info, shows either the normal
 * or the exp object depending on whether a dungeon ID is set, and picks the tip text. Update runs
 * the countdown each frame and rewrites the button label once per whole second. It closes the
 * panel once the time has run out. Both buttons end in ClosePanel, which asks the UI service to
 * destroy this window.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
	public class TjbdMsgBox : MonoBehaviour
	{
		//倒计时时间
		private float m_fTotalTime = 30f;
		//剩余时间
		private float m_fLeftTime = 0f;
		//是否开始倒计时
		private bool m_bIsStartCountDown = true;
		//取消游戏文本
		public Text CancelGameMessageText;
		public Text CancelGameMessageText2;
		
		void OnDestroy()
		{
			CancelGameMessageText = null;
			CancelGameMessageText2 = null;
			posInfo = null;
			normal = null;
			exp = null;
			Tips = null;
		}

		//坐标信息
		net.CSNotifyTjbdStart posInfo;

		private bool isExp;
		public GameObject normal;
		public GameObject exp;
		public Text Tips;
		private int tipID = 380051;

		void Start ()
		{
			m_fLeftTime = m_fTotalTime;
			FuliSys fuliSys = GameKernel.Get<FuliSys>(EServiceType.FuliSys);
			if (null != fuliSys)
			{
				posInfo = fuliSys.GetTjbdPosInfo();
			}

			// Any nonzero dungeon ID selects the exp layout; isExp is never reset, so it stays
			// false only when the ID is zero.
			uint dungeonID =GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager).GetDungeonID();
			if (dungeonID>0) 
			{
				isExp=true;
			}
			if(isExp)
			{
				normal.SetActive(false);
				exp.SetActive(true);
			}else{
				normal.SetActive(true);
				exp.SetActive(false);
			}

			// A missing posInfo or an iTextID of zero keeps the default tipID.
			if (posInfo != null && posInfo.iTextID != 0) {
				tipID = posInfo.iTextID;
			}

			Tips.text = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)tipID);
		}

		/// <summary>
		/// 取消按钮
		/// </summary>
		public void OnCancelResponse()
		{
			ClosePanel();
		}

		public void OnOKResponse()
		{
			IAutoFindPathSys findPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
			// With no posInfo no path request is sent, but the panel still closes.
			if (null != findPathSys && posInfo != null)
			{
				findPathSys.AutoFindPath(posInfo.nPosition.x, posInfo.nPosition.z,
					posInfo.iMapStaticID, eCountryType.SelfCountry);
			}
			ClosePanel();
		}



		/// <summary>
		/// 关闭界面
		/// </summary>
		public void ClosePanel()
		{
			IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
			if (uiSys == null) return;
			uiSys.DestroyUI(UIID.UIID_Tjbdmsg, false);
		}

		/// <summary>
		/// 每帧更新倒计时UI
		/// </summary>
		void Update()
		{
			if (m_bIsStartCountDown)
			{
				if (m_fLeftTime > 0f)
				{
					//剩余时间
					m_fLeftTime -= Time.deltaTime;
					int intLeftTime = (int)m_fLeftTime;
					// The label changes only when the truncated second changes: 29.98 gives 29,
					// and it stays unchanged until the time drops below 29.
					if (intLeftTime != lefttimeInSeconds)
					{
						lefttimeInSeconds = intLeftTime;
						if (m_fTotalTime <= 60)
						{
							if (isExp) {
								CancelGameMessageText2.text = "確 定(" + (int)m_fLeftTime +")";	
							} else {
								CancelGameMessageText.text = "取 消(" + (int)m_fLeftTime + ")";
							}
						}
					}
				}
				else
				{
					// The frame after the time reaches zero takes the else branch and calls
					// OnCancelResponse, and keeps calling it each frame until the UI service
					// destroys this object.
					m_bIsStartCountDown = false;
				}
			}
			else
			{
				OnCancelResponse();
			}
		}

		/// <summary>
		/// Starts at 0, so the first frame (about 29.9 left, truncated to 29) always differs and
		/// writes the label.
		/// </summary>
		private int lefttimeInSeconds;
	}

}
