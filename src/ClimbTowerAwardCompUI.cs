/*
 * Shows one climb-tower floor's award slots: a level label plus a fixed set of icon boxes that
 * Awake hides and SetProps fills. InitAward finds this component under a given object, fills it
 * once from the world's award config, and marks it initialized so later calls do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClimbTowerAwardCompUI : MonoBehaviour 
{
	public static string PrefabPath = "Resources/UI/Prefabs/Dungeon/ClimbTowerAwardCompUI.prefab";
	public Text m_LevelName;
	public CyteTia.IconBox[] m_icons;

	/// <summary>
	/// Set only when award data was found, so a failed lookup leaves the component open to a later
	/// InitAward.
	/// </summary>
	private bool m_bInitFlag;
	private uint m_uiPWorldID;

	public bool bInit
	{
		get { return m_bInitFlag; }
		set { m_bInitFlag = value; }
	}

	public uint PWorldID
	{
		get { return m_uiPWorldID; }
		set { m_uiPWorldID = value; }
	}

	void Awake()
	{
		if (null != m_icons)
		{
			for (int i = 0; i < m_icons.Length; i++)
			{
				if (null != m_icons[i])
				{
					m_icons[i].gameObject.SetActive(false);
				}
			}
		}
	}

	void OnDestroy()
	{
		m_LevelName = null;
		if (null != m_icons)
		{
			for (int i = 0; i < m_icons.Length; i++)
			{
				m_icons[i] = null;
			}
			m_icons = null;
		}
	}

	public void SetLevel(int iLevel)
	{
		if (null != m_LevelName)
		{
			m_LevelName.text = string.Format("第{0}層", iLevel);
		}
	}

	/// <summary>
	/// Out-of-range indexes are ignored, so awards beyond the icon count are dropped. A slot is
	/// shown only once its item can be built.
	/// </summary>
	public void SetProps(int iIndex, uint uiItemID, int iItemCnt = 0, byte bColor = 0, byte bPrefix = 0)
	{
		if (null == m_icons)
			return;

		if ((iIndex < 0) || (iIndex >= m_icons.Length))
			return;

		CyteTia.IconBox iconBox = m_icons[iIndex];
		if (null == iconBox)
			return;

		CyteTia.IGamePropsSys GamePropsSys = CyteTia.Framework.GameKernel.Get<CyteTia.IGamePropsSys>(EServiceType.GamePropsSys);
		if (null != GamePropsSys)
		{
			CyteTia.GameProps ItemProps = GamePropsSys.BuildGameProps(uiItemID);
			if (null != ItemProps)
			{
				ItemProps.Count = iItemCnt;
                ItemProps.Quality = bPrefix;
				// bPrefix goes to Quality for every item. For equipment, a color of 0 becomes 1:
				// bColor 0 shows 1, while bColor 3 stays 3.
				if (ItemProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
				{
					ItemProps.Color = ((bColor > 0) ? bColor : (byte)1);
				}

				iconBox.gameObject.SetActive(true);
				iconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_ShowTips;
                iconBox.m_eTipsType = CyteTia.EnmuTipsType.IconTips_NoBtn;
                iconBox.SetProps(ItemProps, 12367);
			}
		}
	}

	public static void InitAward(GameObject awardGroupObj, int iLevel, uint uiPWorldID)
	{
		// Returns early when the component is missing or already filled, so a repeat call does not
		// refill it.
		ClimbTowerAwardCompUI UIComp = (null != awardGroupObj)? awardGroupObj.GetComponentInChildren<ClimbTowerAwardCompUI>() : null;
		if ((null == UIComp) || UIComp.bInit)
			return;

		UIComp.SetLevel(iLevel);

		CyteTia.IDungeonManager DungeonManager = CyteTia.Framework.GameKernel.Get<CyteTia.DungeonManager>(EServiceType.DungeonManager);
		pelnelix.PWorldAwardConfData kPWorldAwardConf = (null == DungeonManager) ? null : DungeonManager.GetPWorldAwardConf(uiPWorldID);
		if (null != kPWorldAwardConf)
		{
			UIComp.bInit = true;
			UIComp.PWorldID = uiPWorldID;

			for(int i = 0; i < kPWorldAwardConf.AwardItem.Length; i++)
			{
				UIComp.SetProps(i, kPWorldAwardConf.AwardItem[i].ItemNo,kPWorldAwardConf.AwardItem[i].ItemCount, kPWorldAwardConf.AwardItem[i].ItemColor,
				                kPWorldAwardConf.AwardItem[i].ItemPrefix);
			}
		}
	}
}
