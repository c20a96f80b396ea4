/*
 * Shows a short popup for each rise in one of the hero's long attributes, mapped to a money type:
 * the panel fades in, the icon may pulse, and after a stay the panel fades out while the icon
 * shrinks, fades and flies toward the bag button. m_isShowing marks a popup in progress; gains
 * that arrive meanwhile wait in m_QueCurrency, and FixedUpdate starts the next one only after
 * OnAminComplete has reset the icon and cleared the flag. Each stage of the DOTween chain starts
 * the next from a completion or appended callback, and flags in the currency definitions choose
 * which stages run.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using CyteTia.Framework;
using UnityEngine.UI;
using net;
using System;
using System.Collections.Generic;

namespace CyteTia
{
	public class CurrencyTipsUI : MonoBehaviour
	{
		#region fields
        public Image m_CurrencyIcon;
		public Text m_MoneyText;
		public GameObject m_TipsPanel;
		public RectTransform m_RecTransform;

		/// <summary>
		/// Scale the icon first grows to in DoScaleEff, over m_IconScaleTime seconds.
		/// </summary>
		public float m_IconScaleRation = 2f;
		public float m_IconScaleTime = 0.3f;
		public float m_FadeInTime = 0.3f;
		public float m_StayTime = 1f;
        public float m_FadeOutTime = 0.6f;
        //icon飞行之前等待时间
        public float m_FlyWaitTime = 0.3f;
        //飞行之前 icon变大倍数
        public float m_FlyBeforScale = 1f;
        //icon飞行时间
        public float m_IconFlyTime = 2f;
        //icon飞行缩放
        public float m_IconFlyScale = 0.5f;
        //icon飞行过程中最终透明度
        public float m_IconFlyAlpha = 0f;
        /// <summary>
        /// Icon's local position before a flight, restored by OnAminComplete; captured in Start and
        /// again in every AddCurrentTipsInfo.
        /// </summary>
        private Vector3 m_IconOriPos;
		#endregion

		#region class fuction
        /// <summary>
        /// True from AddCurrentTipsInfo until OnAminComplete; while set, new gains are queued
        /// instead of shown.
        /// </summary>
        private bool m_isShowing = false;
        /// <summary>
        /// Bag button found in Start; its world position is the target of the icon's flight.
        /// </summary>
        private GameObject m_ObjBag;

       
        struct CurrencyInfo
        {
            public net.EnmMoneyType moneyType;
            public long num;
        }
        Queue<CurrencyInfo> m_QueCurrency = new Queue<CurrencyInfo>();

		/// <summary>
		/// GameObject.Find only returns active objects, so when the bag button is absent or
		/// inactive this UI asks the UI system to destroy it and skips registration.
		/// </summary>
		void Start()
		{
			
            //禁用 BaoGuoUI 时销毁 自己
            m_ObjBag = GameObject.Find("Button_BaoGuo");
            if (m_ObjBag == null)
            {
                IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (uisys != null)
                {
                    uisys.DestroyUI(UIID.UIID_CurrencyTipsUI);
                }
                return;
            }

            if (m_TipsPanel != null)
            {
                m_TipsPanel.SetActive(false);
                
            }
			
			OnRegEvent();
            m_IconOriPos = m_CurrencyIcon.transform.localPosition;
           
		}

        /// <summary>
        /// Removes the attribute handler and drops the references and any queued gains.
        /// </summary>
        void OnDestroy()
        {
            OnUnRegEvent();
            m_CurrencyIcon = null;
            m_MoneyText = null;
            m_TipsPanel = null;
            m_RecTransform = null;
            if (m_QueCurrency != null)
            {
                m_QueCurrency.Clear();
                m_QueCurrency = null;
            }

            if (m_ObjBag != null)
            {
                m_ObjBag = null;
            }
            
        }

        /// <summary>
        /// Listens for changes to the hero's long attributes; OnUnRegEvent removes the same
        /// handler.
        /// </summary>
        void OnRegEvent()
        {
            
            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorManager != null)
            {
                var actor = actorManager.GetHero();
                actor.Attribute.OnModifyLongAttributeEvent.RegisterHandler(OnCurrentChange);
               
            }
        }
        /// <summary>
        /// Starts at most one queued popup per fixed step, and only when none is showing.
        /// </summary>
        void FixedUpdate()
        {
            if (m_isShowing)
            {
                return;
            }

            if (m_QueCurrency.Count > 0)
            {
                CurrencyInfo info = m_QueCurrency.Dequeue();
                AddCurrentTipsInfo(info.moneyType, info.num);
            }
        }
        void OnUnRegEvent()
        {
            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorManager != null)
            {
                var actor = actorManager.GetHero();
                if (actor != null)
                    actor.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnCurrentChange);
               

            }

        }


		/// <summary>
		/// Looks up the registered UI object and returns its component, or null when that UI is not
		/// open.
		/// </summary>
		public static CurrencyTipsUI GetCurrencyTipsUI()
		{
			var gameObject = (GameKernel.Get(EServiceType.UISys) as IUISys).GetUI(UIID.UIID_CurrencyTipsUI);
			if (gameObject != null)
			{
				return gameObject.GetComponent<CurrencyTipsUI>();
			}
			return null;
		}

		/// <summary>
		/// Returns null when the currency service, its definition dictionary or an entry for
		/// currencyId is missing.
		/// </summary>
		private CurrencyDefine GetCurrency(byte currencyId)
		{
			var currencySys = CyteTia.Framework.GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
            if (currencySys == null)
            {
                return null;
            }

			CurrencyDefine item = null;
			if (currencySys.currencyDefineDic != null)
			{
				currencySys.currencyDefineDic.TryGetValue(currencyId, out item);
			}
			return item;
		}


        /// <summary>
        /// Only gains count: newValue 150 after oldValue 100 shows or queues 50, while a drop or no
        /// change is ignored. The handler does nothing when the UI system has no CurrencyTipsUI
        /// open.
        /// </summary>
        void OnCurrentChange(int iType, long oldValue, long newValue)
        {
            EnmMoneyType moneyType = MoneyManager.Instance.ChangeMoneyType(iType);


            CurrencyTipsUI currencyUI = CurrencyTipsUI.GetCurrencyTipsUI();
            if (currencyUI != null)
            {
                long gain = newValue - oldValue;
                if (gain > 0)
                {

                    if (m_isShowing)
                    {
                        CurrencyInfo info;
                        info.moneyType = moneyType;
                        info.num = gain;
                        m_QueCurrency.Enqueue(info);
                    }
                    else
                    {
                        currencyUI.AddCurrentTipsInfo(moneyType, gain);
                    }
                }
            }
        }

        /// <summary>
        /// Ignores calls without an icon or with EnmMoneyType_NONE; otherwise shows the panel, sets
        /// the icon and amount text, marks a popup in progress and starts the effect chain. The
        /// amount is cast to int for formatting.
        /// </summary>
        public void AddCurrentTipsInfo(net.EnmMoneyType moneyType, long number)
        {
            if (m_CurrencyIcon == null)
            {
                return;
            }
            if (moneyType == EnmMoneyType.EnmMoneyType_NONE)
                return;
            if (m_TipsPanel != null)
            {
                m_TipsPanel.SetActive(true);
                
            }
            SetCurrencyIcon(m_CurrencyIcon, moneyType);

            m_MoneyText.text = string.Format("{0}", TextUtility.GetPriceStr(moneyType, (int)number, true));

            m_isShowing = true;
            m_IconOriPos = m_CurrencyIcon.transform.localPosition;

            ShowEff(moneyType);

        }


        /// <summary>
        /// Fades the panel in, then follows the currency definition: with no definition, or with
        /// neither iScaleIcon nor iShowText equal to 1, the popup ends at once; with iShowIcon not
        /// 1 the icon is hidden and the panel stays m_StayTime; otherwise the icon is shown and
        /// either pulses first (iScaleIcon 1) or the panel just stays.
        /// </summary>
        void ShowEff(net.EnmMoneyType moneyType)
        {

            FadeOutPanel(1f, m_FadeInTime);
            CurrencyDefine item = GetCurrency((byte)moneyType);
            if (item != null)
            {
                if (item.iScaleIcon != 1 && item.iShowText != 1)
                {
                    OnAminComplete();
                    return;
                }

                if (item.iShowIcon != 1)//不显示icon
                {
                    m_CurrencyIcon.gameObject.SetActive(false);
                    PanelOutEff(m_StayTime);
                    
                }
                else
                {
                    m_CurrencyIcon.gameObject.SetActive(true);
                    if (item.iScaleIcon == 1)
                    {
                        DoScaleEff(m_CurrencyIcon.transform);
                        
                    }
                    else
                    {
                        PanelOutEff(m_StayTime);
                    }
                   
                }
               
            }
            else
            {
                OnAminComplete();
            }
           
        }

        /// <summary>
        /// Builds a sequence that grows the icon to m_IconScaleRation and then takes it toward
        /// scale 1.2; completion of that second tween moves on to PanelOutEff.
        /// </summary>
        void DoScaleEff(Transform trIcon)
		{
			if (trIcon == null)
			{
				return;
			}

            Sequence sequenceIcon = DOTween.Sequence();
            var newScaleBegin = trIcon.DOScale(m_IconScaleRation, m_IconScaleTime);
            var newScaleEnd = trIcon.DOScale(1.2f, m_IconScaleTime);
            newScaleEnd.OnComplete(OnScaleComplet);

            sequenceIcon.Append(newScaleBegin);
            sequenceIcon.AppendInterval(0.1f);
            sequenceIcon.Join(newScaleEnd);

            sequenceIcon.AppendInterval(0.2f);
		}
       


        void OnScaleComplet()
        {
            PanelOutEff(m_StayTime);
            //飞往背包

        }

        /// <summary>
        /// Waits stopTime seconds before StayFishied, and runs it at once for values below 0.001;
        /// nothing runs when m_RecTransform is unset.
        /// </summary>
        void PanelOutEff(float stopTime = 0)
        {
            if (m_RecTransform == null)
            {
                return;
            }

            Sequence sequencePanel = DOTween.Sequence();
            //停留时间
            if (stopTime >= 0.001f)
            {

                sequencePanel.AppendInterval(stopTime);
                sequencePanel.AppendCallback(StayFishied);
            }
            else
            {
                StayFishied();
            }
        }


        /// <summary>
        /// Fades the panel to transparent over m_FadeOutTime and scales the icon to m_FlyBeforScale
        /// over 0.3 s; after m_FlyWaitTime the icon flies to the bag if it was active when this
        /// ran, otherwise the popup ends.
        /// </summary>
        void StayFishied()
        {
            Sequence sequenceFlyBag = DOTween.Sequence();

            FadeOutPanel(0f, m_FadeOutTime);
			
			
	        m_CurrencyIcon.transform.DOScale(m_FlyBeforScale, 0.3f);
            //飞往背包
            sequenceFlyBag.AppendInterval(m_FlyWaitTime);

            if (m_CurrencyIcon.gameObject.activeInHierarchy)
            {
                sequenceFlyBag.AppendCallback(IconFlyToBag);
            }

            else
            {
                sequenceFlyBag.AppendCallback(OnAminComplete);
            }
			
        }


		
        /// <summary>
        /// Over m_IconFlyTime the icon scales to m_IconFlyScale, fades to alpha m_IconFlyAlpha and
        /// moves linearly to the bag's world position; completion of the move ends the popup.
        /// </summary>
        public void IconFlyToBag()
        {
            
             //缩放
             m_CurrencyIcon.transform.DOScale(m_IconFlyScale, m_IconFlyTime);

             //透明度
             m_CurrencyIcon.DOColor(new Color(m_CurrencyIcon.color.r, m_CurrencyIcon.color.g, m_CurrencyIcon.color.b, m_IconFlyAlpha), m_IconFlyTime);

             //位置
             Tweener tweenerMove = m_CurrencyIcon.transform.DOMove(m_ObjBag.transform.position, m_IconFlyTime);
             tweenerMove.SetEase(Ease.Linear);
             tweenerMove.OnComplete(OnAminComplete);
        }

		
		/// <summary>
		/// Fades every Graphic under m_RecTransform to endValue together, the first appended and
		/// the rest joined to it; ShowEff passes 1 to fade in and StayFishied passes 0 to fade out.
		/// </summary>
		void FadeOutPanel(float endValue, float amiTime)
		{
            
			Sequence sequencePanel = DOTween.Sequence();
			Component[] components = m_RecTransform.gameObject.GetComponentsInChildren<Component>();
			bool isFirst = true;
			for (int i = 0; i < components.Length; ++i)
			{
				Component com = components[i];
				if (com is Graphic)
				{
					if (isFirst)
					{
						sequencePanel.Append((com as Graphic).DOFade(endValue, amiTime));
						isFirst = false;
					}
					else
					{
						sequencePanel.Join((com as Graphic).DOFade(endValue, amiTime));
					}
				}
			}
		}

		/// <summary>
		/// Hides the panel and restores the icon's position, unit scale and full alpha so the next
		/// popup starts from the same state, then clears m_isShowing so FixedUpdate can dequeue the
		/// next gain.
		/// </summary>
		private void OnAminComplete()
		{
            if (m_TipsPanel != null)
            {
                m_TipsPanel.SetActive(false);
            }
			m_CurrencyIcon.rectTransform.localPosition = m_IconOriPos;
			m_CurrencyIcon.rectTransform.localScale = Vector3.one;
			var iconColor = m_CurrencyIcon.color;
			iconColor.a = 1;
			m_CurrencyIcon.color = iconColor;
			
			m_isShowing = false;
		}
		/// <summary>
		/// Takes the icon sprite for the money type from the currency service.
		/// </summary>
		private void SetCurrencyIcon(Image iconImage, net.EnmMoneyType moenyType)
		{
			if (iconImage == null)
			{
				return;
			}

			Sprite sp = null;
			var currencySys = CyteTia.Framework.GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;
			sp = currencySys.GetCurrencyIcon(moenyType);
			iconImage.sprite = sp;
		}

        #endregion
    }

}
