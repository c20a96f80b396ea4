/*
 * Drives the role creation screen: Start loads one login model per selectable character into
 * parallel slots, hides them and shows the first, while the country and character pickers keep one
 * entry selected at a time and write the chosen country into the shared hero creation data.
 * Picking a character also sets the gender that decides which server-sent random name list
 * supplies the next name. Names reach the input field only through Update, which copies a pending
 * string once and clears it, and typed input is capped at a weighted width of 16. OnEnable and
 * OnDisable add and remove the network, input and picker handlers and raise and lower the quality
 * level as a pair.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia.Framework;
using net;
using DG.Tweening;

namespace CyteTia
{
	public class CreateRoleUI : MonoBehaviour
	{
		public LoginAvatarDrag m_AvatarDrag;
		public SelectCountry[] countries;
		/// <summary>
		/// sexsuals, sexsualsHint and m_Role are read by the same index, so their entries must line
		/// up; Start reads the first four entries of sexsuals.
		/// </summary>
		public SelectSexsual[] sexsuals;

        public GameObject[] sexsualsHint;
        
        /// <summary>
        /// Number of role models loaded in Start and released in OnDestroy; it bounds every loop
        /// over m_Role, which holds 4 entries.
        /// </summary>
        private static readonly int maxPlayerTypeNum = 4;

		public Text serverName;

		/// <summary>
		/// One loaded model per character slot; an entry stays null until Start fills it, which
		/// OnEnable and OnDisable check for.
		/// </summary>
		private UnloadableGameObject[] m_Role = new UnloadableGameObject[4];

		/// <summary>
		/// Next position to read in the matching random name list; reset to 0 when a new list
		/// arrives or the list is used up.
		/// </summary>
		private int maleRandomNameIndex;
		private int femaleRandomNameIndex;
		public InputField nameInputField;

		/// <summary>
		/// -1 means nothing is selected; the Select methods compare against these indices to skip
		/// reselecting and to deselect the previous entry, and OnDisable resets the character index
		/// to -1 so the next enable selects index 0 again.
		/// </summary>
		private int currentCountryIndex = -1;
		private int currentSexsualIndex = -1;
		/// <summary>
		/// Decides which random name list GetNextRandomName reads; changed by
		/// OnSelectSexsualChanged.
		/// </summary>
		private net.ENMGender currentGender = net.ENMGender.ENM_GENDER_MALE;

		public SelectSexsual currentSexsual
		{
			get
			{
				// Returns null while no character is selected, for example after OnDisable has
				// reset the index to -1.
				if (!IsValidSexsualIndex(currentSexsualIndex))
				{
					Debug.Error("SelectSexsual index Out of rang,index value =" + currentCountryIndex.ToString());
					return null;
				}
				return sexsuals[currentSexsualIndex];
			}

		}

        /// <summary>
        /// Splits the input into text elements, so surrogate pairs and combining sequences stay
        /// whole, and keeps every element except those equal to the string decoded from a fixed
        /// three-byte UTF-8 sequence; null or empty input gives an empty string.
        /// </summary>
        private string FilterEmoji(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            System.Text.StringBuilder Builder = new System.Text.StringBuilder();
            System.Globalization.TextElementEnumerator Enumerator = System.Globalization.StringInfo.GetTextElementEnumerator(input);
            while (Enumerator.MoveNext())
            {
                string element = Enumerator.GetTextElement();

                byte[] replacementBytes = new byte[3];
                replacementBytes[0] = 239;
                replacementBytes[1] = 191;
                replacementBytes[2] = 189;
                
                string replacementChar = StringUtility.UTF8BytesToString(ref replacementBytes);                
                if (replacementChar != element)
                {
                    Builder.Append(element);
                }
            }
            return Builder.ToString();

        }

        /// <summary>
        /// Unity calls Start after the first OnEnable, so the models created here are still missing
        /// on that first enable and the first selection happens here instead. Start stops early,
        /// leaving the screen unfilled, when the resource or actor manager service is missing.
        /// </summary>
        void Start()
		{

			IResourceManager resManager = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
			if (resManager == null)
			{
				return;
			}

			IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
			if (actorMgr == null)
			{
				return;
			}

			resManager.ClearUnusedResources(false);
			
			IDataCenter dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;			
			// Role data slot 0 holds the creation data that GetIndexByID, OnClickSelectCountry,
			// IsValidCountryIndex and SelectCountry also read, and SelectCountry writes the chosen
			// country into it.
			HeroCreateData createPlayerData = dataCenter.GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
			serverName.text = EnterGameData.m_LoginServerName;

            ICharacterTypeData characterAddData = GameKernel.Get<ICharacterTypeData>(EServiceType.CharacterTypeData);
			for (int i = 0; i < maxPlayerTypeNum; i++)
            {                
                // Each slot's model is loaded synchronously from the login model path of that
                // slot's characterId, parked at x = -50, parented to this object keeping its world
                // position, and hidden until selected.
                string model_path = characterAddData.GetLoginModel(sexsuals[i].characterId);
                m_Role[i] = UnloadableGameObject.CreateSync(model_path);
				m_Role[i].gameObject.transform.position = new Vector3(-50f, 0f, 0f);
               
                m_Role[i].gameObject.transform.SetParent(this.gameObject.transform, true);
                m_Role[i].gameObject.SetActive(false);
            }
			
			
			SelectSexsual(0, true);

			// Only the first min(countryCount, countries.Length) entries are usable; for example
			// countryCount 5 with 3 country widgets gives 3.
			int MaxCount = Mathf.Min(createPlayerData.countryCount, countries.Length);
			for (int i = 0; i < MaxCount; i++)
			{
				countries[i].deactiveImage.gameObject.SetActive(true);
			}

			// With isFirstGetName set, the reply to the request made here fills the lists without
			// replacing the name, so the SNS name set in OnEnable stays in the field; the returned
			// name is discarded and is empty because the lists start empty.
			isFirstGetName = true;
			GetNextRandomName();

		}



		/// <summary>
		/// Destroys the loaded role models, but only while the actor manager service is still
		/// available.
		/// </summary>
		void OnDestroy()
		{
			IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
			if (actorMgr != null)
			{
				for (int i = 0; i < maxPlayerTypeNum; i++)
				{
					if (m_Role[i] != null)
					{
						UnloadableGameObject.Destroy(m_Role[i]);
					}
				}
			}
		}

        /// <summary>
        /// On the first enable the models are not yet loaded, so no selection is made; on later
        /// enables OnDisable has reset the selection to -1, so index 0 is selected again.
        /// </summary>
        void OnEnable()
        {
			bool loaded = true;
			for (int i = 0; i < maxPlayerTypeNum; i++)
			{
				if (m_Role[i] == null || m_Role[i].gameObject == null)
				{
					loaded = false;
				}
			}

			if (loaded)
			{
				SelectSexsual(0, true);
			}

			nameInputField.onValidateInput += ValidateInput;
			// The SNS name, with the filtered elements removed and cut to width 16, becomes the
			// pending name that Update writes into the field.
			string tmpSnsNameStr = FilterEmoji(EnterGameData.m_SnsName);
			playerNameStr = GetFixCharlengthString(tmpSnsNameStr, 16);
            	
			if(Singleton<NetworkSys>.Instance != null)
                Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_RANDOM_NAME, OnGetRandomName);

            for (int i = 0; i < sexsuals.Length; i++)
            {
                // Each picker reports selection changes here, so the current gender follows the
                // chosen character.
                sexsuals[i].OnSelectSexsualChangedAction += OnSelectSexsualChanged;
            }

            // Raises the quality level one step when shadows are supported; OnDisable lowers it
            // under the same check, so the two must stay paired.
            if (Framework.Singleton<PerformanceDetector>.Instance.IsSupportShadow())
                QualitySettings.IncreaseLevel();

        }


		/// <summary>
		/// Places a loaded role instance the same way Start does; param must be the Transform to
		/// parent under, otherwise only an error is logged.
		/// </summary>
		private void _OnRoleCreatedCallback(InstanceObject instanceObject, string error, string resourcePath, object param)
		{
			Transform root = param as Transform;
			if(root != null){
				GameObject go = instanceObject.m_GameObject;
				go.transform.position = new Vector3(-50f,0f,0f);
				go.transform.SetParent(root, true);
				go.SetActive(false);
			}
			else
			{
				Debug.Error("Invalid param as root.");
			}
		}

        //截取16个字符
        string GetFixCharlengthString(string strSource,int fixLen=16)
        {
            // Width counts the first count from CalculateUTF8ChineseCharNum twice and the second
            // once; while the width exceeds fixLen, half the excess (at least one) is cut from the
            // end and the width is measured again. Example: 10 double-width characters give 20 -
            // 16 = 4 excess, so 2 are cut, leaving width 16; 17 single-width characters give
            // excess 1, so 1 is cut.
            string targetStr = strSource;
			while (true)
			{
				int chineseChar = 0;
				int englishChar = 0;
				StringUtility.CalculateUTF8ChineseCharNum(targetStr, out chineseChar, out englishChar);
				int excess = chineseChar * 2 + englishChar - fixLen;
				if (excess <= 0)
				{
					return targetStr;
				}
				int delNum = excess / 2;
				if (delNum < 1)
				{
					delNum = 1;
				}
				targetStr = targetStr.Substring(0, targetStr.Length - delNum);
			}
        }
        /// <summary>
        /// Handler for the input field's onValidateInput, where returning '\0' rejects the typed
        /// character. Spaces are always rejected, and so is any character that would push the
        /// weighted width of text plus that character above 16; with 8 double-width characters
        /// already typed, adding 'a' gives 17 and is refused.
        /// </summary>
        public char ValidateInput(string text, int charIndex, char addedChar)
        {
            if (addedChar == ' ')
 	        {
                return '\0';
 	        }
            int chineseChar = 0, englishChar=0;
            string findText = text + addedChar.ToString();
            StringUtility.CalculateUTF8ChineseCharNum(findText, out chineseChar, out englishChar);
            if (chineseChar *2 + englishChar > 16)
            {
                addedChar = '\0';
            }            
            return addedChar;

        }
        /// <summary>
        /// Hides all loaded models and resets the character selection, then removes each handler
        /// added in OnEnable and lowers the quality level that OnEnable raised.
        /// </summary>
        void OnDisable()
        {
			for (int i = 0; i < maxPlayerTypeNum; i++)
			{
				if (m_Role[i] != null && m_Role[i].gameObject != null)
				{
					m_Role[i].gameObject.SetActive(false);
				}
			}
			currentSexsualIndex = -1;

            nameInputField.onValidateInput -= ValidateInput;
			if(Singleton<NetworkSys>.Instance != null)
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_RANDOM_NAME, OnGetRandomName);


            for (int i = 0; i < sexsuals.Length; i++)
            {
                sexsuals[i].OnSelectSexsualChangedAction -= OnSelectSexsualChanged;
            }
            if (Framework.Singleton<PerformanceDetector>.Instance.IsSupportShadow())
                QualitySettings.DecreaseLevel();

        }

		/// <summary>
		/// Only a selection (val true) changes the gender, taken from the character type data for
		/// charId; deselections are ignored.
		/// </summary>
		private void OnSelectSexsualChanged(bool val, int charId)
		{
			if (val)
			{
				var characterAddData = CyteTia.Framework.GameKernel.Get<ICharacterTypeData>(EServiceType.CharacterTypeData);
				currentGender = characterAddData.GetSexsual(charId);
			}
		}

		/// <summary>
		/// Searches only the usable country entries and returns -1 when id is absent, which
		/// SelectCountry treats as invalid and ignores.
		/// </summary>
		private int GetIndexByID(net.ENMCountryID id)
		{
			var archiveMgr = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
			var createData = archiveMgr.GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
			int MaxCount = Mathf.Min(createData.countryCount, countries.Length);
			for (int i = 0; i < MaxCount; i++ )
			{
				if (countries[i].countryID == id)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// index is a step from the current country, such as -1 or +1, and wraps around. With 3
		/// usable countries, current 2 and step +1 gives 3, which wraps to 0; with nothing selected
		/// (-1) and step -1 the result -2 wraps to 2. With no usable countries the result is -1 and
		/// nothing is selected.
		/// </summary>
		public void OnClickSelectCountry(int index)
		{
			var archiveMgr = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
			var createData = archiveMgr.GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
			int MaxCount = Mathf.Min(createData.countryCount, countries.Length);
			int tempIndex = currentCountryIndex + index;
			if (tempIndex < 0)
			{
				tempIndex = MaxCount - 1;
			}
			if (tempIndex >= MaxCount)
			{
				tempIndex = 0;
			}
			SelectCountry(tempIndex);
		}

		
		private bool IsValidCountryIndex(int index)
		{
			var archiveMgr = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
			var createData = archiveMgr.GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
			int MaxCount = Mathf.Min(createData.countryCount, countries.Length);
			if (index >= 0 && index < MaxCount)
			{
				return true;
			}
			return false;
		}

		private bool IsValidSexsualIndex(int index)
		{
			if (index >= 0 && index < sexsuals.Length)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Ignores invalid and already selected indices; otherwise deselects the previous entry,
		/// stores the chosen country's ID in the creation data and marks the new entry selected.
		/// </summary>
		void SelectCountry(int index)
		{
			if (!IsValidCountryIndex(index))
				return;

			if (index == currentCountryIndex)
				return;

			if (IsValidCountryIndex(currentCountryIndex))
			{
				countries[currentCountryIndex].OnSelectChanged(false);
			}
			var archiveMgr = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
			var createData = archiveMgr.GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
			createData.CountryID = countries[index].countryID;
			countries[index].OnSelectChanged(true);
			currentCountryIndex = index;
		}

		/// <summary>
		/// ENM_COUNTRY_NONE, like an ID with no matching entry, leaves the selection unchanged.
		/// </summary>
		public void SelectCountry(net.ENMCountryID id)
		{
			if (id == net.ENMCountryID.ENM_COUNTRY_NONE)
			{
				return;
			}
			
			var index = GetIndexByID(id);
			SelectCountry(index);


		}
		public void OnClickSelectSexual(int index)
		{
			SelectSexsual(index, true);
		}
		
		/// <summary>
		/// Keeps one character shown at a time: the previous slot's model is hidden, its picker
		/// deselected and its hint shrunk to 0.9, then the new slot's model is shown, its hint set
		/// to full size and its shadows enabled. playingSound is passed only to the newly selected
		/// picker.
		/// </summary>
		void SelectSexsual(int index,bool playingSound = false)
		{
			if (!IsValidSexsualIndex(index))
				return;

			if (index == currentSexsualIndex)
				return;
			
			if (IsValidSexsualIndex(currentSexsualIndex))
			{
				m_Role[currentSexsualIndex].gameObject.SetActive(false);
				sexsuals[currentSexsualIndex].OnSelectChanged(false, true);
                sexsualsHint[currentSexsualIndex].transform.localScale = new Vector3(0.9f, 0.9f, 1);
            }
			if (IsValidSexsualIndex(index))
			{
				m_Role[index].gameObject.SetActive(true);
				sexsuals[index].OnSelectChanged(true, playingSound);
                sexsualsHint[index].transform.localScale = new Vector3(1, 1, 1);
				// The drag control is pointed at the new model, with rotation reset, only when the
				// model carries a GameObjectProxy; otherwise it keeps its previous target.
				GameObjectProxy proxy = m_Role[index].gameObject.GetComponent<GameObjectProxy>();
				if (proxy != null)
				{
					m_AvatarDrag.m_kTarget = proxy.proxy;
					m_AvatarDrag.m_kTarget.transform.rotation = Quaternion.identity;
				}
			}

			OpenCharacterShadow(m_Role[index].gameObject);
			currentSexsualIndex = index;

		}

		/// <summary>
		/// Turns on shadow casting for every skinned mesh under the model, inactive ones included,
		/// but only when shadows are supported.
		/// </summary>
		private void OpenCharacterShadow(GameObject goAvata)
		{
			if (goAvata == null)
			{
				return;
			}

			if (Framework.Singleton<PerformanceDetector>.Instance.IsSupportShadow() && goAvata != null)
			{
				SkinnedMeshRenderer[] renderers = goAvata.GetComponentsInChildren<SkinnedMeshRenderer>(true);
				if (renderers != null)
				{
					for (int i = 0; i < renderers.Length; i++)
					{
						SkinnedMeshRenderer meshRenderer = renderers[i];
						if (meshRenderer != null)
						{
							meshRenderer.castShadows = true;
						}
					}
				}
			}
		}

	
		/// <summary>
		/// Pending name for Update to copy into the input field; an empty string means nothing is
		/// pending.
		/// </summary>
		private string playerNameStr = string.Empty;
		/// <summary>
		/// A gender's list is replaced and its read position reset only when the reply carries at
		/// least one name of that gender, so a reply without such names keeps the old list. Every
		/// successful reply after the first also moves the field to the next name.
		/// </summary>
		void OnGetRandomName(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}

			if (msg.stBody.stCSResGetRandomName.iMaleNameCnt > 0)
			{
				maleRandomNameIndex = 0;
				maleRandomNameList.Clear();
				for (int i = 0; i < msg.stBody.stCSResGetRandomName.iMaleNameCnt; i++)
				{
					string str = StringUtility.UTF8BytesToString(ref msg.stBody.stCSResGetRandomName.aszMaleList[i]);
					maleRandomNameList.Add(str);
				}
			}

			if (msg.stBody.stCSResGetRandomName.iFemaleNameCnt > 0)
			{
				femaleRandomNameIndex = 0;
				femaleRandomNameList.Clear();
				for (int i = 0; i < msg.stBody.stCSResGetRandomName.iFemaleNameCnt; i++)
				{
					string str = StringUtility.UTF8BytesToString(ref msg.stBody.stCSResGetRandomName.aszFemaleList[i]);
					femaleRandomNameList.Add(str);
				}
			}

			if (!isFirstGetName)
			{
				UpdateRandomName();
			}

			isFirstGetName = false;
		}

		 void UpdateRandomName()
		{
			playerNameStr = GetNextRandomName();
		}

		/// <summary>
		/// Writing the pending name here and then clearing it applies each name once; the empty
		/// result GetNextRandomName returns while a new list is requested leaves the field
		/// unchanged.
		/// </summary>
		void Update()
		{
			if (! string.IsNullOrEmpty(playerNameStr) && nameInputField != null)
			{
				nameInputField.text = playerNameStr;
				playerNameStr = string.Empty;
			}
		}
		public void OnRandomName()		
		{
			UpdateRandomName();
		}

		List<string> maleRandomNameList = new List<string>();
		List<string> femaleRandomNameList = new List<string>();
		bool isFirstGetName = true;
		/// <summary>
		/// Reads the next name from the list matching currentGender and advances its position; an
		/// empty or used-up list triggers a new request and returns an empty string. For example,
		/// with 3 male names the calls return names 0, 1 and 2, the fourth resets the position and
		/// requests a list, and the reply then supplies the name.
		/// </summary>
		string GetNextRandomName()
		{
			string nameStr = string.Empty;
			if (currentGender == net.ENMGender.ENM_GENDER_MALE)
			{
				if (maleRandomNameList.Count == 0)
				{
					RequestRandomNameList();
				}
				else
				{
					if (maleRandomNameIndex >= maleRandomNameList.Count)
					{
						maleRandomNameIndex = 0;
						RequestRandomNameList();
					}
					else
					{
						nameStr = maleRandomNameList[maleRandomNameIndex];
						maleRandomNameIndex++;
					}
				}
				
			}
			else
			{
				if (femaleRandomNameList.Count == 0)
				{
					RequestRandomNameList();
				}
				else
				{
					if (femaleRandomNameIndex >= femaleRandomNameList.Count)
					{
						femaleRandomNameIndex = 0;
						RequestRandomNameList();
					}
					else
					{
						nameStr = femaleRandomNameList[femaleRandomNameIndex];
						femaleRandomNameIndex++;
					}
				}
			}
			return nameStr;
		}

		/// <summary>
		/// Sends the random name request with bGender set to 0; the reply reaches OnGetRandomName
		/// through the handler registered in OnEnable.
		/// </summary>
		private void RequestRandomNameList()
		{
			net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_RANDOM_NAME, 0u);
            msg.stBody.stCSReqGetRandomName.bGender = 0;
			
			Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
		}

		/// <summary>
		/// Returns the header icon sprite of the first picker whose characterId matches, or null
		/// when none does.
		/// </summary>
		public Sprite GetPortraitByCharacterType(int characterID)
		{
			if (sexsuals != null)
			{
				for (int i = 0; i < sexsuals.Length; i++)
				{
					var sexsualItem = sexsuals[i];
					if (sexsualItem != null && characterID == sexsualItem.characterId)
					{
						return sexsualItem.m_HeaderIcon.sprite;
					}
				}
			}
			
			return null;
		}

	}
}
