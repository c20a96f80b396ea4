/*
 * Drives the destiny screen: a row of toggles picks a destiny type, and the totem and attribute
 * panels show that type's quality and order as read from the destiny service. Toggle order
 * matters, because toggle i is treated as type i+1 when sending upgrade requests and when applying
 * server data. After an upgrade request, the server result comes back through UpdateDestinyInfo.
 * That call refreshes the toggles and panels, plays a floating attribute-gain text over the totem
 * hole, and shows a quality popup when needed. Red points are recomputed from the service's
 * red-point list and a bag-refresh event, and they also require the next upgrade's money and item
 * costs to be affordable.
 */
using System;
using DG.Tweening;
using net;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;
using CyteTia.Framework;

namespace CyteTia
{
	using pelnelix;

	public class DestinyMainPanel : MonoBehaviour
	{
		public Material grayMaterial;
		public DestinyToggle[] toggleList;

		public DestinyAttributePanel attributePanel;
		public DestinyTotemPanel totemPanel;
		public GameObject qualityUpgradedObj; 
		public Text qualityUpgradedTxt;
		public Text attributeAddTxt;
		public Ease easeType;

		private Color m_endColor = new Color (1, (float)198 / 255, 0, (float)83 / 255);
		private Dictionary<byte, CSOneTianmingMonster> m_dicMonster; 

		/// <summary>
		/// The current destiny's toggle is switched on first, so GetDestinyType already returns it
		/// by the time any event arrives. The red points are drawn once here so they are correct
		/// before the first event fires.
		/// </summary>
		void Awake()
		{
			ToggleTheCurrentDestiny ();

			IDestinySys destinySys = GameKernel.Get <IDestinySys> (EServiceType.DestinySys);
			List<Int32> smp;
			if (null != destinySys) {
				smp = destinySys.GetDestinyRedPointList ();
				ShowDestinyRedPoint (smp);  
				destinySys.eventDestinyRedPoint += ShowDestinyRedPoint;
			}
			    
			IGamePropsSys propSys = GameKernel.Get <IGamePropsSys> (EServiceType.GamePropsSys);
			if (null != propSys) {
				propSys.OnRefreshBag += CheckDestinyRedPoint; 
			}
		}

		/// <summary>
		/// Removes both handlers so the long-lived services stop calling back into this destroyed
		/// panel. It also asks the server for fresh destiny info when the panel closes.
		/// </summary>
		void OnDestroy()
		{
			IGamePropsSys propSys = GameKernel.Get <IGamePropsSys> (EServiceType.GamePropsSys);
			if (null != propSys) {
				propSys.OnRefreshBag -= CheckDestinyRedPoint; 
			}

			IDestinySys destinySys = GameKernel.Get <IDestinySys> (EServiceType.DestinySys);
			if (null != destinySys) {
				destinySys.eventDestinyRedPoint -= ShowDestinyRedPoint;
				destinySys.ReqGetDestinyInfo ();
			}

			grayMaterial = null;
			attributePanel = null;
			totemPanel = null;
			qualityUpgradedObj = null;
			qualityUpgradedTxt = null; 
			attributeAddTxt = null;

			if (null != toggleList) {
				for (int i = 0; i < toggleList.Length; ++i) {
					toggleList [i] = null;
				}

				toggleList = null;
			}  
		}

		/// <summary>
		/// Handler for the bag-refresh event: when item counts change, affordability may change
		/// too, so the red points are rebuilt from the service's current list.
		/// </summary>
		void CheckDestinyRedPoint()
		{
			IDestinySys destinySys = GameKernel.Get <IDestinySys> (EServiceType.DestinySys);
			if (null != destinySys) {
				List<Int32> redPointList = destinySys.GetDestinyRedPointList ();
				ShowDestinyRedPoint (redPointList);
			}
		}

		//红点
		//toggle 是否出现消耗品红点
		public void ShowDestinyRedPoint(List<Int32> redPointList)
		{
			// A red point appears only when all three hold: the toggle is unlocked, its type is in
			// redPointList, and NeedItemIsEnough passes. Every other toggle is explicitly cleared,
			// so stale points disappear.
			for (int i = 0; i < toggleList.Length; i++) {
				DestinyToggle tog = toggleList [i];
				if (!tog.locked && redPointList.FindIndex (item => item == (int)tog.destinyType) > -1) {
					if (NeedItemIsEnough ((byte)tog.destinyType)) {
						UI_Utl.ShowRedPoint (tog.gameObject, true, 10, 13);
					} else {
						UI_Utl.ShowRedPoint (tog.gameObject, false, 10, 13);
					}
				} else {
					UI_Utl.ShowRedPoint (tog.gameObject, false, 10, 13);
				}
			}
        }

        /// <summary>
        /// 这是否需求是否足量
        /// </summary>
        /// <returns><c>true</c>, if should be shown was needed, <c>false</c> otherwise.</returns>
        /// <param name="destinType">Destin type.</param>
        bool NeedItemIsEnough(byte destinType)
        {
            // Both values start at 0 and are filled by GetDestinyOpenInfo with the type's current
            // quality and order.
            byte leftOrder = 0;
            byte quality = 0;

            IDestinySys destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
            if (null == destinySys)
            {
                return false;
            }

            destinySys.GetDestinyOpenInfo(destinType, ref quality, ref leftOrder);

            // A null config means there is no next step for this type, so nothing is affordable
            // and the result is false.
            DestinyConf destinyConf = destinySys.GetNextDestinyConfInSameType(destinType, quality, leftOrder);
            if (null == destinyConf)
            {
                return false;
            }

            //货币是否足量
            ICurrencySys icsys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
            if (null == icsys)
            {
                return false;
            }

            // The config's moneyId goes through the currency definitions to find the money type
            // that is actually counted. An unknown id gives false.
            CurrencyDefine cf = null;
            if (null != icsys.currencyDefineDic)
            {
                icsys.currencyDefineDic.TryGetValue(destinyConf.moneyId, out cf);
            }
            if (null == cf)
            {
                return false;
            }

            long curretValue = Singleton<MoneyManager>.Instance.GetPlayerMoneyCount((EnmMoneyType)cf.bCurrencyID);
            // For example, with moneyCount 500 and a balance of 400, the check returns false.
            if (curretValue < destinyConf.moneyCount)
            {
                return false;
            }

            //是否道具堆叠数足够
            IGamePropsSys gamePropSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            // If the props service is missing, the item check is skipped and only the currency
            // check decides the result.
            if (null != gamePropSys)
            {
                int itemNum = gamePropSys.GetItemNum((uint)destinyConf.ItemID);
                if (itemNum < destinyConf.ItemCount)
                {
                    return false;
                }
            }

            return true;
        }

		void ToggleTheCurrentDestiny()
		{
			IDestinySys destinySys = GameKernel.Get<IDestinySys> (EServiceType.DestinySys);
			if (destinySys != null) {
				var destinyType = destinySys.GetCurrentDestinyType ();
				// Every toggle is compared, so if several toggles share the current type, the last
				// match is the one left on.
				for (int i = 0; i < toggleList.Length; i++) {
					if (toggleList [i].destinyType == destinyType) {
						ToggleItemOn (i);
					}
				}
			}
		}

		/// <summary>
		/// Leaves exactly the toggle at index on and all others off. Out-of-range indexes and an
		/// empty list do nothing, and null entries are skipped.
		/// </summary>
		void ToggleItemOn(int index)
		{
			if (toggleList == null || toggleList.Length <= 0) {
				return;
			}

			if (index < 0 || index >= toggleList.Length) {
				return;
			}

			for (int i = 0; i < toggleList.Length; i++) {
				if (i == index) {
					if (toggleList [index] != null) {
						toggleList [index].ToggleOn ();
					}
				}
				if (i != index) {
					if (toggleList [i] != null) {
						toggleList [i].ToggleOff ();
					}
				}
			}
		}

		public void UpgradeDestiny()
		{
			if (toggleList == null || toggleList.Length <= 0) {
				return;
			}

			// If no toggle is on, typeIndex stays 0 and type 1 is requested. If the third toggle
			// is on, i = 2 and type 3 is sent.
			int typeIndex = 0;
			for (int i = 0; i < toggleList.Length; i++) {
				if (toggleList [i].isOn) {
					typeIndex = i;
					break;
				}
			}

			int upgradeType = typeIndex + 1;

			IDestinySys destinySys = GameKernel.Get<IDestinySys> (EServiceType.DestinySys);
			if (destinySys != null) {
				destinySys.ReqUpgradeDestinyInfo ((byte)upgradeType);
			}

			// The hole effect plays right after the request is sent, before the server's answer
			// arrives.
			PlayHoleEffect ();
		}

		/// <summary>
		/// Reads the selected type's current order and has the totem panel play its click effect
		/// for that order.
		/// </summary>
		void PlayHoleEffect()
		{
			IDestinySys destinySys = GameKernel.Get<IDestinySys> (EServiceType.DestinySys);
			if (destinySys == null) {
				return;
			}

			byte quality = 0;
			byte leftOrder = 0;
			byte type = GetDestinyType ();
			destinySys.GetDestinyOpenInfo (type, ref quality, ref leftOrder);

			if (null != totemPanel) {
				totemPanel.PlayEffOnClickUpLevel (type,leftOrder);
			}
		}

		/// <summary>
		/// Resets the totem panel, then redraws the selected type with upgrade false, so no gain
		/// animation plays.
		/// </summary>
		public void OnUpgradeFail()
		{
			if (null != totemPanel) 
			{
				totemPanel.OnUpgradeFail ();
				UpdateDestinyInfo (GetDestinyType (), false);
			}
		}

		/// <summary>
		/// Returns the destinyType of the first toggle that is on, or 1 when none is on.
		/// </summary>
		byte GetDestinyType()
		{
			byte type = 1;
			for (int i = 0; i < toggleList.Length; ++i) {
				if (toggleList [i].isOn) {
					type = (byte)toggleList [i].destinyType;
					break;
				}
			}

			return type;
		}

		/// <summary>
		/// If the service is missing, quality and order stay 0 and both panels are drawn with
		/// zeros. The red points are refreshed afterwards because the data may have changed.
		/// </summary>
		public void UpdateDestinyInfo(byte type, bool upgrade = false)
		{
			byte quality = 0;
			byte leftOrder = 0;

			IDestinySys destinySys = GameKernel.Get<IDestinySys> (EServiceType.DestinySys);
			if (destinySys != null) {
				destinySys.GetDestinyOpenInfo (type, ref quality, ref leftOrder);
			}

			UpdateTotemInfo (type, quality, leftOrder, upgrade);
			UpdateAttributeInfo (type, quality, leftOrder, upgrade);


			if (null != destinySys) {
				List<Int32> smp = destinySys.GetDestinyRedPointList ();
				ShowDestinyRedPoint (smp); 
			}
		}

		public void SetDestinyUpgradeBtnStatus(bool status)
		{
			if (null != attributePanel) {
				attributePanel.SetUpgradeButtonStatus (status);
			}
		}

		/// <summary>
		/// Server-result entry point: the toggles are refreshed first, so that GetDestinyType and
		/// the panels read the new state.
		/// </summary>
		public void UpdateDestinyInfo(CSResTianmingInfo destinyMonsterInfo, bool upgrade, bool qualityUpgraded = false)
		{
			UpdateToggleInfo (destinyMonsterInfo.bNum, destinyMonsterInfo.astTianmingMonster);

			byte currentType = GetDestinyType ();
			UpdateDestinyInfo (currentType, upgrade);

			if (upgrade) {
				IDestinySys destinySys = GameKernel.Get<IDestinySys> (EServiceType.DestinySys);
				if (destinySys == null) {
					return;
				}

				// Quality and order start from the minimum constants before the lookup fills them
				// with the post-upgrade values. Those values choose the config and the hole used
				// by the gain animation.
				byte quality = DestinyCommDef.DESTINY_REAL_MIN_QUALITY;
				byte leftOrder = DestinyCommDef.DESTINY_MIN_ORDER;
				destinySys.GetDestinyOpenInfo (currentType, ref quality, ref leftOrder);
				PlayAttributeAddAnim (currentType, quality, leftOrder);

				if (qualityUpgraded) {
					PopupQualityUpgradeInfo (currentType);
				}
			}
        }
        void UpdateToggleInfo(byte monsterCount, CSOneTianmingMonster[] destinyList)
        {
            IDestinySys destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
            // The loop walks toggleList by index up to monsterCount, so monsterCount must not be larger than either
            // array. Only destinyList is checked against it.
            if (null == destinySys || toggleList == null || toggleList.Length <= 0 || destinyList == null || destinyList.Length <= 0 ||
                monsterCount <= 0 || destinyList.Length < monsterCount)
            {
                return;
            }

            for (int i = 0; i < monsterCount; i++)
            {
                byte quality = 0;
                byte leftOrder = 0;
                destinySys.GetDestinyOpenInfo((byte)toggleList[i].destinyType, ref quality, ref leftOrder);
                bool locked = !destinySys.CanOpenDestiny((byte)toggleList[i].destinyType);
                toggleList[i].UpdateElement(locked, (byte)toggleList[i].destinyType, quality, leftOrder);
            }
        }

        /// <summary>
        /// Applies quality and order straight from the server message instead of querying the
        /// service. Entry j goes to toggle bType - 1. If two entries share a bType, the later one
        /// overwrites the earlier.
        /// </summary>
        void UpdateToggleInfo(CSResTianmingInfo destinyMonsterInfo)
        {
        	IDestinySys destinySys = GameKernel.Get<IDestinySys> (EServiceType.DestinySys);
        	if (null == destinySys || toggleList == null || toggleList.Length <= 0 || destinyMonsterInfo == null ||
        		destinyMonsterInfo.bNum <= 0 || destinyMonsterInfo.astTianmingMonster == null ||
        		destinyMonsterInfo.astTianmingMonster.Length <= 0) {
        		return;
        	}

        	for (int i = 0; i < toggleList.Length; i++) {
        		for (int j = 0; j < destinyMonsterInfo.bNum; j++) {
        			if (destinyMonsterInfo.astTianmingMonster [j].bType == i + 1) {
        				bool locked = !destinySys.CanOpenDestiny (destinyMonsterInfo.astTianmingMonster [j].bType);
        				toggleList [i].UpdateElement (locked, 
        					destinyMonsterInfo.astTianmingMonster [j].bType, 
        					destinyMonsterInfo.astTianmingMonster [j].bRealQulity, 
        					destinyMonsterInfo.astTianmingMonster [j].bOrder);
        			}
        		}
        	}
        }

        void UpdateTotemInfo(byte type, byte realQuality, byte order, bool upgrade = false)
		{
			if (totemPanel != null) {
				totemPanel.UpdateElement (type, realQuality, order, upgrade);
			}
		}

		void UpdateAttributeInfo(byte type, byte realQuality, byte order, bool upgrade = false)
		{
			if (null != attributePanel) {
				attributePanel.UpdateElement (type, realQuality, order, upgrade);
			}
		}

		/// <summary>
		/// The move tween targets the object's own current x, so nothing visibly moves; it only
		/// holds the popup on screen for 2 seconds before OnPopupComplete hides it.
		/// </summary>
		void PopupQualityUpgradeInfo(byte type)
		{
			if (qualityUpgradedObj != null && qualityUpgradedTxt != null) {
				qualityUpgradedTxt.text = string.Format ("{0}天命品質提升！", DestinyCommDef.GetDestinyName (type));
				qualityUpgradedObj.SetActive (true);
				Tweener mover = qualityUpgradedObj.transform.DOLocalMoveX (qualityUpgradedObj.transform.localPosition.x, 2);
				mover.OnComplete (OnPopupComplete);
			}
		}

		void OnPopupComplete()
		{
			if (qualityUpgradedObj != null) {
				qualityUpgradedObj.SetActive (false);
			}
		}

		/// <summary>
		/// Shows the stat gain for the given type, quality and order above the totem hole that
		/// matches the current order. When the move tween ends, the text is hidden and the upgrade
		/// button is re-enabled.
		/// </summary>
		void PlayAttributeAddAnim(byte type, byte realQuality, byte order)
		{
			IDestinySys destinySys = GameKernel.Get<IDestinySys> (EServiceType.DestinySys);
			ITitleManager titleManager = GameKernel.Get <ITitleManager> (EServiceType.TitleManager);
			if (null == destinySys || null == titleManager) {
				return;
			}

			DestinyConf destinyConf = destinySys.GetDestinyConf (type, realQuality, order);
			if (destinyConf == null) {
				return;
			}
			string attributeName = string.Empty;
			string attributeVal = string.Empty;
			StringBuilder sb = new StringBuilder();
			// Only entries with a positive value are appended, with no separator between them. For
			// example, values 5 and 0 produce just "name +5".
			for (int i = 0; i < destinyConf.attrAddList.Length; i++) {
				if (destinyConf.attrAddList [i].AttrValue > 0) {
					attributeName = titleManager.GetPropertyName ((EnmResActorAttrType)destinyConf.attrAddList [i].AttrID);
					attributeVal = destinyConf.attrAddList [i].AttrValue.ToString ();
					sb.Append (attributeName).Append (" +").Append (attributeVal);
				}
			}
			if (attributeAddTxt != null) {
				
				var tempType = GetDestinyType ();

				IDestinySys destinySys2 = GameKernel.Get<IDestinySys> (EServiceType.DestinySys);
				if (null != destinySys2) {
					// If the service is missing, m_dicMonster keeps whatever was loaded before.
					m_dicMonster = destinySys2.GetTianmingOpenInfo ();
				}

				CSOneTianmingMonster cs;
				m_dicMonster.TryGetValue (tempType, out cs);
				// The totem index is type - 1 and the hole index is the current order - 1. For
				// example, type 2 at order 3 uses totemList[1].holeList[2].
				var tempTrans = totemPanel.totemList [type - 1].holeList [cs.bOrder - 1].transform;

				if (attributeAddTxt != null) {
					attributeAddTxt.gameObject.SetActive (true);
					attributeAddTxt.transform.position = new Vector3 (tempTrans.position.x,tempTrans.position.y,tempTrans.position.z);
				}

					attributeAddTxt.text = sb.ToString();
					attributeAddTxt.gameObject.SetActive (true);


					// The text rises 20 local units with easeType while it scales to 1.2, both
					// over 1.2 seconds. OnTweenScaleEnd resets the scale so the next run starts
					// from 1.
					Tweener mover = attributeAddTxt.gameObject.transform.DOLocalMoveY (attributeAddTxt.gameObject.transform.localPosition.y + 20, 1.2f);
					Tweener scaler = attributeAddTxt.gameObject.transform.DOScale (1.2f, 1.2f);
					mover.OnComplete (OnTweenPositionEnd);
                    mover.SetEase(easeType);
					scaler.OnComplete (OnTweenScaleEnd);
					}
		}

		void OnTweenColorEnd()
		{
			attributeAddTxt.color = Color.green;
		}

		void OnTweenScaleEnd()
		{
			attributeAddTxt.gameObject.transform.localScale = Vector3.one;
		}

		/// <summary>
		/// Hides the gain text and re-enables the upgrade button. This happens only when the move
		/// tween completes.
		/// </summary>
		void OnTweenPositionEnd()
		{
			if (attributeAddTxt != null) {
				attributeAddTxt.gameObject.SetActive (false);
			}
			SetDestinyUpgradeBtnStatus(true);
		}

		/// <summary>
		/// Puts the gain text over the hole for the selected type's current order, using the same
		/// index rule as PlayAttributeAddAnim.
		/// </summary>
		void OnTweenPositionPlay()
		{
			var tempType = GetDestinyType ();

			IDestinySys destinySys2 = GameKernel.Get<IDestinySys> (EServiceType.DestinySys);
			if (null != destinySys2) {
				m_dicMonster = destinySys2.GetTianmingOpenInfo ();

			}

			CSOneTianmingMonster cs;
			m_dicMonster.TryGetValue (tempType, out cs);

			var tempTrans = totemPanel.totemList [tempType - 1].holeList [cs.bOrder - 1].transform;

			if (attributeAddTxt != null) {
				attributeAddTxt.gameObject.SetActive (true);
				attributeAddTxt.transform.position = new Vector3 (tempTrans.position.x,tempTrans.position.y,tempTrans.position.z);
			}

		}
	}
}
