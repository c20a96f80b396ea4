/*
 * Shows a banner with the current country name and the map or dungeon name, holds it, fades it out
 * and then asks the UI system to remove it. Awake records the ornament width. Start fills the
 * texts and places the side ornaments around the name. Only when that setup completes does Update
 * begin counting time: the banner stays fully opaque for m_stayTime, then fades over m_alphaTime.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
	public class MapNameUI : MonoBehaviour
	{
		public Text m_countryText;
		public Text m_mapNameText;
		public Image m_leftLacework;
		public Image m_rightLacework;
		public Image m_BG;
		/// <summary>
		/// Gate for the timer in Update. It stays false if _UpdateMapName returns early, and then
		/// the banner neither fades nor removes itself.
		/// </summary>
		private bool isShow;

		[Header("渐隐时间")]
		public float m_alphaTime;
		[Header("停留时间")]
		public float m_stayTime;

		private float m_lastedTime;
		/// <summary>
		/// Width of the left ornament taken in Awake; it is used as the width of both ornaments
		/// when they are placed in _UpdateMapName.
		/// </summary>
		private float m_laceWorkWid;

		void Awake()
		{
			// init time.
			m_lastedTime = 0;
			// save the default width
			m_laceWorkWid = m_leftLacework.rectTransform.rect.width;
		}

		void Start()
		{
			_UpdateMapName();
		}

		void Update()
		{
			if (isShow)
			{
				//更新timer
				m_lastedTime += Time.deltaTime;

				//停留时间之后，开始渐黑
				//countryText
				if (m_lastedTime > m_stayTime && m_lastedTime < m_stayTime + m_alphaTime)
				{
					Color temp = m_countryText.color;
					// Alpha falls linearly from 1 to 0 across the fade window. With m_stayTime 2
					// and m_alphaTime 1, at 2.25 seconds it is (1 - 0.25) / 1 = 0.75. The same
					// value goes to all five graphics so they fade together.
					m_countryText.color = new Color(temp.r, temp.g, temp.b, (m_alphaTime - (m_lastedTime - m_stayTime)) / m_alphaTime);
					//mapNameText
					temp = m_mapNameText.color;
					m_mapNameText.color = new Color(temp.r, temp.g, temp.b, (m_alphaTime - (m_lastedTime - m_stayTime)) / m_alphaTime);
					//left_lacework
					temp = m_leftLacework.color;
					m_leftLacework.color = new Color(temp.r, temp.g, temp.b, (m_alphaTime - (m_lastedTime - m_stayTime)) / m_alphaTime);
					//right_lacework
					temp = m_rightLacework.color;
					m_rightLacework.color = new Color(temp.r, temp.g, temp.b, (m_alphaTime - (m_lastedTime - m_stayTime)) / m_alphaTime);
					//BG
					temp = m_BG.color;
					m_BG.color = new Color(temp.r, temp.g, temp.b, (m_alphaTime - (m_lastedTime - m_stayTime)) / m_alphaTime);
				}
				//结束显示地图名
				else if (m_lastedTime > m_stayTime + m_alphaTime)
				{
					// When m_alphaTime is 0 the fade branch can never match, so this branch runs
					// right after the stay time and the division above is never reached. A frame
					// landing exactly on a boundary matches neither branch and is handled on the
					// next frame.
					isShow = false;
					_DestroySelf();
				}
			}
		}

		private void _UpdateMapName()
		{
			//获取阵营名
			//国家Id
			Int32 countryID = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).GetSceneCountryID();
			string szCountryName = CountrySys.GetCountryNameByID((net.ENMCountryID)countryID);

			//获取场景名
			Int32 sceneID = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).GetCurrentSceneID();
			//需读取到配置表
			pelnelix.MapConf sceneConf = (pelnelix.MapConf)GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetTableData<pelnelix.MapConf>((uint)sceneID, 0);
			BinStringTable strConf = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetBinStringTable<pelnelix.MapConf>();
			// Both the table row for this scene and its string table are required. Without them
			// the texts are never filled and isShow stays false.
			if (strConf == null || sceneConf == null)
			{
				return;
			}
			string szMapName = strConf.GetStringByID(sceneConf.szMapName);
			IDungeonManager DungeonMgr = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
			if (DungeonMgr != null)
			{
				uint dungeonID = DungeonMgr.GetDungeonID();
				// A dungeon ID above 0 replaces the name from the map table with the dungeon's
				// name; the country text is kept in either case.
				if (dungeonID > 0)
				{
					szMapName = DungeonMgr.GetDungeonName(dungeonID);
				}
			}

			//合成地图名
			m_countryText.text = szCountryName;
			m_mapNameText.text = szMapName;
			m_countryText.gameObject.SetActive(true);
			m_mapNameText.gameObject.SetActive(true);

			//计算arc位置
			float mapNameWid = StringUtility.GetStringWidth(m_mapNameText.text, m_mapNameText.fontSize, FontsType.HYLXTJ);
			// The measured width is padded by 10 percent. For example, width 200 becomes 220, and
			// with a stored ornament width of 40 the left ornament's centre goes to -130 and the
			// right one's to +130. Each sits just outside the padded name, and both reuse the left
			// ornament's y and z.
			mapNameWid *= 1.1f;
			Vector3 lacePos = m_leftLacework.transform.localPosition;
			//设置左花纹位置
			m_leftLacework.transform.localPosition = new Vector3(-mapNameWid / 2 - m_laceWorkWid / 2, lacePos.y, lacePos.z);
			//设置右花纹位置
			m_rightLacework.transform.localPosition = new Vector3(mapNameWid / 2 + m_laceWorkWid / 2, lacePos.y, lacePos.z);

			//能显示后，再设置才会有timer
			isShow = true;
		}

		/// <summary>
		/// Removes the banner through the UI system by its UI ID rather than destroying the
		/// GameObject itself; nothing happens if the UI service is missing.
		/// </summary>
		private void _DestroySelf()
		{
			//删除自身UI
			IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
			if (iUISys != null)
			{
				iUISys.DestroyUI(UIID.UIID_MapNameUI, false);
			}
		}

		//避免ngui的循环引用不能消除，手动remove一下。
		void OnDestroy()
		{
			m_countryText = null;
			m_mapNameText = null;
			m_leftLacework = null;
			m_rightLacework = null;
			m_BG = null;
		}
	}
}
