/*
 * Loads two binary config tables into lookup dictionaries and answers currency queries from them:
 * currency award lists keyed by award ID and level, and per-currency display definitions keyed by
 * currency ID. Initialize starts both loads and registers a handler for the game server's
 * money-not-enough notification. Each load callback clears and rebuilds only its own dictionary,
 * so award and icon lookups find nothing until the matching callback has run without error. Icon
 * lookups turn a money-type enum into the byte that keys the definitions. For the family-fund
 * notification, a confirm box passes the money type back to a callback that opens the fund
 * purchase screen.
 */
using UnityEngine;
using System.Collections.Generic;
using net;

namespace CyteTia
{
	using tsf4g_tdr_csharp = net;
	public class AwardCurrencyPair
	{
		public enmClientMoneyType eType;
		public int iNum;
	}

	public class CurrencyDefine
	{
		public byte bCurrencyID;
		public string szCurrencyName;
		public string szItemIcon;
		public byte bItemColor;
		public string szUIIcon;
		
		//unit:1
		public int iStoreUpperLimit;
		
		//0:硬编码 1:显示 2:强制不显示
		public int iShowIcon;
		
		//0:硬编码 1缩放 2:强制维持
		public int iScaleIcon;
		
		//0:硬编码一直显示 1:满足条件后显示 2:强制不显示
		public int iShowText;
		
		//number
		public int iReshowCond;
	}

	public class CurrencySys:
		Framework.Singleton<CurrencySys>,
		Framework.IInitializeable,
		ICurrencySys
	{
		/// <summary>
		/// Caps the award slots read from each config row; the fill loops also stop at the first
		/// slot whose type is 0, so slot types [2, 0, 5] give a list with one pair.
		/// </summary>
		private const short MAX_AWARD_NUM = 3;

		private Framework.eServiceState m_eServiceState = Framework.eServiceState.Shutdown;

		public uint uiServiceLevel
		{
			get;
			set;
		}

		//[行为活动ID ： [PerServiceLevel ： [ TArray : enmClientMoneyType]]]
		private Dictionary<int, Dictionary<int, List<AwardCurrencyPair>>> m_dicActCurrency = new Dictionary<int, Dictionary<int, List<AwardCurrencyPair>>>();
		
		/// <summary>
		/// Keyed by bCurrencyID; the icon methods cast enmClientMoneyType to byte to look up here,
		/// so an enum value must equal the currency ID it stands for.
		/// </summary>
		private Dictionary<byte, CurrencyDefine> m_dicCurrencyDefine = new Dictionary<byte, CurrencyDefine>();
		public Dictionary<byte, CurrencyDefine> currencyDefineDic
		{
			get
			{
				return m_dicCurrencyDefine;
			}
		}

		/// <summary>
		/// Sets the state to Initialized right after starting the loads; the load callbacks set it
		/// again when they finish without error.
		/// </summary>
		public void Initialize()
		{
			_LoadBin();
			NetworkSys networkSys = Framework.Singleton<NetworkSys>.Instance;
			networkSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_MONEY_NOT_ENOUGH, _OnNotifyMoneyNotEnough, eYlmConnectorType.GameSvr);

			m_eServiceState = Framework.eServiceState.Initialized;
		}

		public void UnInitialize()
		{
			
		}


		public Framework.eServiceState GetServiceState()
		{
			return m_eServiceState;
		}

		private void _LoadBin()
		{
            BinFileLoader.LoadBinFileData<bralevan.AwardCurrencyConf>("BinFile/currency/c_award_currency.bytes", _OnAwardCurrencyBinFileLoaded);
            BinFileLoader.LoadBinFileData<bralevan.C_CurrencyDefineConf>("BinFile/currency/c_currency_define.bytes", _OnCurrencyDefineBinFileLoaded);
		}
		
		/// <summary>
		/// Builds award ID → (level → money pairs); on a non-null error it logs and returns,
		/// leaving the previous table in place.
		/// </summary>
		private void _OnAwardCurrencyBinFileLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null) {
				Debug.Error(error);
				return;
			}
			
			//AwardId ： [ level : moneytypelist]
			m_dicActCurrency.Clear();

			for (int i = 0, iCount = listLoadedBinData.Count; i < iCount; i++) {
                bralevan.AwardCurrencyConf bin = listLoadedBinData[i] as bralevan.AwardCurrencyConf;
				if (bin == null)
					continue;

				Dictionary<int, List<AwardCurrencyPair>> tmpDicAT = null;
				// Both branches build the pair list the same way; they differ only in whether the
				// per-award level dictionary already exists or must be created and added.
				if (m_dicActCurrency.TryGetValue(bin.iAwardID, out tmpDicAT)) {
					List<AwardCurrencyPair> lstACP = new List<AwardCurrencyPair>(MAX_AWARD_NUM);
					for (int kk = 0; kk < MAX_AWARD_NUM; kk++) {
						if (bin.astAwardMoneyInfo[kk].bType == 0)
							break;

						AwardCurrencyPair tmpACP = new AwardCurrencyPair();
						tmpACP.eType = (enmClientMoneyType)bin.astAwardMoneyInfo[kk].bType;
						tmpACP.iNum = bin.astAwardMoneyInfo[kk].iCount;
						lstACP.Add(tmpACP);
					}

					// Dictionary.Add throws on a repeated key, so each (award ID, level) pair may
					// appear in only one row.
					tmpDicAT.Add(bin.iLevel, lstACP);
				}
				else {
					tmpDicAT = new Dictionary<int, List<AwardCurrencyPair>>();
					
					List<AwardCurrencyPair> lstACP = new List<AwardCurrencyPair>(MAX_AWARD_NUM);
					for (int kk = 0; kk < MAX_AWARD_NUM; kk++) {
						if (bin.astAwardMoneyInfo[kk].bType == 0)
							break;
						
						AwardCurrencyPair tmpACP = new AwardCurrencyPair();
						tmpACP.eType = (enmClientMoneyType)bin.astAwardMoneyInfo[kk].bType;
						tmpACP.iNum = bin.astAwardMoneyInfo[kk].iCount;
						lstACP.Add(tmpACP);
					}

					tmpDicAT.Add(bin.iLevel, lstACP);
					
					m_dicActCurrency.Add(bin.iAwardID, tmpDicAT);
				}
			}
			
			m_eServiceState = Framework.eServiceState.Initialized;
		}
		
		/// <summary>
		/// Copies each row into a CurrencyDefine and resolves its name and icon string IDs through
		/// the table passed in with the rows.
		/// </summary>
		private void _OnCurrencyDefineBinFileLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null) {
				Debug.Error(error);
				return;
			}

			int iCount = listLoadedBinData.Count;

			m_dicCurrencyDefine.Clear();

			for (int i = 0; i < iCount; i++) {
                bralevan.C_CurrencyDefineConf bin = listLoadedBinData[i] as bralevan.C_CurrencyDefineConf;
				if (bin == null)
					continue;

				CurrencyDefine tmpCD = new CurrencyDefine();
				tmpCD.bCurrencyID = bin.bCurrencyID;
				tmpCD.szCurrencyName = binStringTable.GetStringByID(bin.szCurrencyName);
				tmpCD.bItemColor = bin.bItemColor;
				tmpCD.szItemIcon = binStringTable.GetStringByID(bin.szItemIcon);
				tmpCD.szUIIcon = binStringTable.GetStringByID(bin.szUIIcon);
				tmpCD.iStoreUpperLimit = bin.iStoreUpperLimit;
				tmpCD.iShowIcon = bin.iShowIcon;
				tmpCD.iScaleIcon = bin.iScaleIcon;
				tmpCD.iShowText = bin.iShowText;
				tmpCD.iReshowCond = bin.iReshowCond;

				// Add throws on a repeated key, so currency IDs must be unique across rows.
				m_dicCurrencyDefine.Add(bin.bCurrencyID, tmpCD);
			}

			m_eServiceState = Framework.eServiceState.Initialized;
		}
		
		/// <summary>
		/// Reacts only to the family-fund money type; any other type, a failed result or a missing
		/// UI service leaves the message unanswered.
		/// </summary>
		private void _OnNotifyMoneyNotEnough(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;

			IUISys uiSystem = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
			if (uiSystem == null)
				return;

			net.CSNotifyMoneyNotEnough info = msg.stBody.stCSNotifyMoneyNotEnough;

			net.EnmNotifyMoneyType eMoneyType = (net.EnmNotifyMoneyType)info.bMoneyType;

			switch (eMoneyType)
			{
			case net.EnmNotifyMoneyType.ENM_NOTIFY_MONEY_TYPE_FAMILY_FUND:
			{
				// The money type is handed to the box as its parameter so _MoneyNotEnoughCallback
				// can pick its action from it.
				uiSystem.NotifyMessage(
                    ENMMessageBoxType.OK_CANCEL,
                    ENMGameTextID.Gtid_FamilyFundNotEnough_AskForBuy,
                    true,
					_MoneyNotEnoughCallback,
					info.bMoneyType);
			}
				break;
				
			default:
				break;
			}
		}

		/// <summary>
		/// Invoked by the UI system with the parameter given in _OnNotifyMoneyNotEnough.
		/// </summary>
		private void _MoneyNotEnoughCallback(object para)
		{
			IUISys uiSystem = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
			if (uiSystem == null)
				return;

			// (byte)para is an unboxing cast, so it only succeeds when the boxed value is exactly
			// a byte.
			net.EnmNotifyMoneyType eMoneyType = (net.EnmNotifyMoneyType)(byte)para;

			switch(eMoneyType)
			{
			case net.EnmNotifyMoneyType.ENM_NOTIFY_MONEY_TYPE_FAMILY_FUND:
			{
				//打开家族资金充值界面
				uiSystem.ReqLoadUI(UIID.UIID_FamilyManageFundUI, delegate(object uiPara, GameObject go){
					FamilyManageFundUI.OpenUI(EnumFamilyManageFundUITab.eBuyFund);
				});
			}
				break;
				
			default :
				break;
			}
		}
		
		/// <summary>
		/// Returns the stored list itself, not a copy, so changes made by the caller alter the
		/// cached table; gives null when either the award ID or the level is absent.
		/// </summary>
		public List<AwardCurrencyPair> GetActAward(int iAwardID, int iLevel)
		{
			Dictionary<int, List<AwardCurrencyPair>> tmpDicLevel;
			List<AwardCurrencyPair> tmpLstACP;
			if (m_dicActCurrency.TryGetValue(iAwardID, out tmpDicLevel))
				if(tmpDicLevel.TryGetValue(iLevel, out tmpLstACP))
					return tmpLstACP;
			return null;
		}
		
		/// <summary>
		/// Turns the definition's UI icon path into an atlas sprite name: for "ui/icons/silver.png"
		/// the text after the last slash is "silver.png", cutting at the last dot gives "silver",
		/// and the lookup uses "silver_RGB"; returns null without a definition or a resource
		/// manager service.
		/// </summary>
		public Sprite GetCurrencyIcon(enmClientMoneyType moneyType)
		{
			CurrencyDefine tmpCD;
			if (m_dicCurrencyDefine.TryGetValue((byte)moneyType, out tmpCD)) {
				IResourceManager resourceManager = Framework.GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
				if (resourceManager != null)
				{
					string uiIcon = tmpCD.szUIIcon;
					int index = tmpCD.szUIIcon.LastIndexOf ("/");
					if (index != -1) {
						uiIcon = tmpCD.szUIIcon.Substring (index + 1, tmpCD.szUIIcon.Length - index - 1);
					}
					index = uiIcon.LastIndexOf ("."); 
					if (index != -1) {
						uiIcon = uiIcon.Substring (0, index);
					}
                    return PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, uiIcon + "_RGB");
				}
			}
			return null;
		}
		
		/// <summary>
		/// Casts by numeric value, so the two money enums must share values for the lookup to hit
		/// the right currency.
		/// </summary>
		public Sprite GetCurrencyIcon(net.EnmMoneyType moneyType)
		{
			return GetCurrencyIcon((enmClientMoneyType)moneyType);
		}
		
		/// <summary>
		/// Uses a fixed sprite name and, like GetCurrencyIcon, returns null when no resource
		/// manager service is registered.
		/// </summary>
		public Sprite GetExpIcon()
		{
			IResourceManager resourceManager = Framework.GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
			if (resourceManager != null)
			{
                return PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "ui_exp_RGB");
			}
			return null;
		}

		/// <summary>
		/// Silver-family types go through TextUtility.GetSilverStr; every other type, listed or
		/// not, is shown as the plain number.
		/// </summary>
		public string GetCurrencyShowedString(int iNum, enmClientMoneyType type)
		{
			switch (type) {
			case enmClientMoneyType.Silver:
			case enmClientMoneyType.BindSilver:
			case enmClientMoneyType.FamilyFundAndTreasury:
			case enmClientMoneyType.CountrySilver:
			case enmClientMoneyType.FamilyTreasury:
				return TextUtility.GetSilverStr(iNum);
				
			case enmClientMoneyType.Gold:
			case enmClientMoneyType.BindGold:
			case enmClientMoneyType.Exploit:
			case enmClientMoneyType.Salary:
				return iNum.ToString();
				
			default:
				return iNum.ToString();
			}
		}
		
		/// <summary>
		/// Passes the caller's callback as the load's custom parameter so _OnItemIconLoaded can
		/// forward to it; with no definition or no sprite manager nothing is loaded and the
		/// callback is never called.
		/// </summary>
		public void LoadCurrencyItemIcon(enmClientMoneyType moneyType, OnSpriteLoadedCallback callback)
		{
			CurrencyDefine tmpCD;
			if (m_dicCurrencyDefine.TryGetValue((byte)moneyType, out tmpCD)) {
				ISpriteManager spriteManager = Framework.GameKernel.Get(EServiceType.SpriteManager) as ISpriteManager;
				if (spriteManager != null) {
					spriteManager.LoadSpriteAsync(tmpCD.szItemIcon, _OnItemIconLoaded, callback);
				}
			}
		}
		
		public void LoadCurrencyItemIcon(net.EnmMoneyType moneyType, OnSpriteLoadedCallback callback)
		{
			LoadCurrencyItemIcon((enmClientMoneyType)moneyType, callback);
		}
		
		private void _OnItemIconLoaded(Sprite sprite, string error, string resourcePath, object customParam)
		{
			// The customParam handed on to the caller's callback is that same callback object, not
			// a parameter of the caller's own.
			OnSpriteLoadedCallback callback = customParam as OnSpriteLoadedCallback;
			if (callback != null)
			{
				callback(sprite, error, resourcePath, customParam);
			}
		}
	}
}
