/*
 * Fills the level-seal tips window in one of two layouts, picked by the destiny service's seal
 * status: sealed (current sealed level, time to break, who sealed it, experience effect) or broken
 * (old and next level, limits, bonuses). Every string comes from the game text manager: each
 * placeholder slot is set with SetCustomStringData just before the matching GetGameText call. The
 * bottom button opens the skill UI on its destiny tab, but only when the hero's
 * ACTOR_ATTR_VIP_LEVEL attribute reaches the configured opening value. If the skill UI is not
 * loaded, it is loaded first and then switched to that tab in a callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

using net;



namespace CyteTia
{
	public class DestinyTips : MonoBehaviour
	{
		public GameObject sealedInfoRoot;
		public Text sealedLevelTxt;
		public Text breakTimeTxt;
		public Text m_SealRoleName;

		public GameObject brokenInfoRoot;
		public Text nextSealLevelTxt;
		public Text m_FirstWarriorHero;
		public Text limitWarriorCountTxt;
		public Text destinyValueAddTxt;
		public Text expAddTxt;

		/// <summary>
		/// Any other status logs an error and leaves both roots as they were.
		/// </summary>
		public void UpdateDestinyTipsInfo(CSNotifyCurrentLevelSealInfo info)
		{
			if (info == null) {
				return;
			}

			if (sealedInfoRoot == null || brokenInfoRoot == null) {
				return;
			}

			IDestinySys destinySys = GameKernel.Get <IDestinySys> (EServiceType.DestinySys);
			if (destinySys == null) {
				return;
			}

			if (destinySys.levelSealStatus == EnmLevelSealStatus.SEALED) {
				sealedInfoRoot.SetActive (true);
				brokenInfoRoot.SetActive (false);
				UpdateSealedInfo(info.iLevel, info.iTianMingZheTotalNum, info.iBreakTime, 
					info.aiSealExpDeduceFactor, info.szActivateSealRoleName, info.bFullLevelSeal);
			} else if (destinySys.levelSealStatus == EnmLevelSealStatus.BROKEN){
				sealedInfoRoot.SetActive (false);
				brokenInfoRoot.SetActive (true);
				UpdateBrokenInfo (info.iOldLevel, info.iLevel, info.iTianMingZheLimitNum, info.iTianmingExpAddPercent, destinySys.CanGetDestinyValueAdd());
			} else {
				Debug.Error ("LevelSeal not open, should not execute here...");
			}
		}

		void OnDestroy(){
			this.sealedInfoRoot = null;
			this.sealedLevelTxt = null;
			this.breakTimeTxt = null;
			this.m_SealRoleName = null;
			this.brokenInfoRoot = null;
			this.nextSealLevelTxt = null;
			this.m_FirstWarriorHero = null;
			this.limitWarriorCountTxt = null;
			this.destinyValueAddTxt = null;
			this.expAddTxt = null;
		}

		/// <summary>
		/// Returns null when the tips UI is not currently open.
		/// </summary>
		public static DestinyTips GetDestinyTipsUI()
		{
			GameObject obj = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI (UIID.UIID_DestinyTipsUI);
			if (obj != null) {
				return obj.GetComponent<DestinyTips> ();
			} else {
				return null;
			}
		}

		public void CloseDestinyTips()
		{
			IUISys uiSys = GameKernel.Get<IUISys> (EServiceType.UISys);
			if (null != uiSys) {
				uiSys.DestroyUI (UIID.UIID_DestinyTipsUI,false);
			}
		}

		/// <summary>
		/// If the skill UI is already open, the tips close and the tab switches immediately.
		/// Otherwise the skill UI is loaded with the destiny tab as its parameter, and
		/// OnHeroUILoaded finishes the work.
		/// </summary>
		public void OnClickBottomBtn()
		{
			var hero = GetHero ();
			if (hero == null) {
				return;
			}
			var level = hero.Attribute.GetIntAttribute (ActorAttribute.ACTOR_ATTR_VIP_LEVEL);
			var openedLevel = DataConfCenter.Instance.GetIntValue (EServiceType.DestinySys, 0);
			if (level < openedLevel) {
				var gameTextMgr = (IGameTextManager)GameKernel.Get (EServiceType.GameTextManager);
				if (gameTextMgr != null) {
					gameTextMgr.ShowGameText (ENMGameTextID.TEXTID_DESTINY_NOT_OPEN);
				}
				return;
			}
			var ui = SkillUI.GetSkillUI ();
			if (ui == null) {
				var uiSys = (IUISys)GameKernel.Get (EServiceType.UISys);
				if (uiSys != null) {
					uiSys.ReqLoadUI (UIID.UIID_SkillUI, OnHeroUILoaded, EnmSkillTabType.Destiny);
				}
			} else {
				CloseDestinyTips ();
				ui.ToggleBagType (EnmSkillTabType.Destiny);
			}
		}

		/// <summary>
		/// The tips close whatever the load result is. The tab is switched only when para reports a
		/// successful load.
		/// </summary>
		void OnHeroUILoaded(object para, GameObject go)
		{
			CloseDestinyTips ();
			if ((int)para == (int)UILoadOkResult.UILoadResult_UILoaded) {
				var ui = SkillUI.GetSkillUI ();
				if (ui != null) {
					ui.ToggleBagType (EnmSkillTabType.Destiny);
				}
			}
		}

		/// <summary>
		/// The sealed level fills slot 1 of the current-sealed text. When isFullLevel is nonzero,
		/// the full-level text replaces the break-time text, and the player count text stays empty.
		/// </summary>
		void UpdateSealedInfo(int level, int count, int time, int[] sealExpReduce, byte[] sealRoleName, byte isFullLevel)
		{
			if (sealedLevelTxt == null || breakTimeTxt == null || expAddTxt == null) {
				return;
			}

			IGameTextManager gameTextMgr = GameKernel.Get <IGameTextManager> (EServiceType.GameTextManager);
			if (gameTextMgr == null) {
				return;
			}

			string levelStr = string.Format ("{0}", level);
			string levelTxt = string.Empty;
			gameTextMgr.SetCustomStringData (1, levelStr);
			gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTINY_CURRENT_SEALED, out levelTxt);
			sealedLevelTxt.text = levelTxt;


			string breakTimeStr = string.Format ("{0}", DestinyCommDef.GetLevelSealLeftTime (time));
			string breakTimeInfo = string.Empty;
			if (isFullLevel == (byte)0) {
				gameTextMgr.SetCustomStringData (1, breakTimeStr);
				gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTINY_BREAK_TIME, out breakTimeInfo);
			} else {
				gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTIN_FULL_LEVEL, out breakTimeInfo);
			}
			breakTimeTxt.text = breakTimeInfo;

			string roleName = StringUtility.UTF8BytesToString (ref sealRoleName);
			gameTextMgr.SetCustomStringData (1, roleName);
			gameTextMgr.SetCustomStringData (2, levelStr);
			string getSealRoleName = string.Empty;

			gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTINY_GET_SEAL_ROLE_NAME, out getSealRoleName);

			string countStr = string.Format ("{0}", count);
			string sealPlayerCountText = string.Empty;
			if (isFullLevel == (byte)0) {
				gameTextMgr.SetCustomStringData (1, countStr);
				gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTINY_CURRENT_SEAL_PLAYER, out sealPlayerCountText);
			}
			// The seal-role text and the player-count text are joined directly into one label.
			m_SealRoleName.text = getSealRoleName + sealPlayerCountText;




			// If the hero is missing, heroLevel stays 0, so the exp-add text is shown unless level
			// is 0 or below.
			int heroLevel = 0;
			SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
			if (null != hero) {
				heroLevel = hero.Attribute.GetIntAttribute (ActorAttribute.ACTOR_ATTR_VIP_LEVEL);
			}
			if (heroLevel >= level) {
				string expPercent = string.Format ("{0}", GetExpPercent ());
				string reduceValue = string.Format ("{0}", GetReduceValue (sealExpReduce));
				string expReduce = string.Empty;
				gameTextMgr.SetCustomStringData (1, expPercent);
				gameTextMgr.SetCustomStringData (2, reduceValue);
				gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTINY_GET_EXP_REDUCE, out expReduce);
				expAddTxt.text = expReduce;
			} else {
				expAddTxt.text = GetExpAddInfo ();
			}
		}

		/// <summary>
		/// For example, 150 of 600 exp gives 0.25 * 100 and returns "25.00%". A maxExp of 0 or
		/// below returns "0.00%".
		/// </summary>
		string GetExpPercent()
		{
			SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
			long currentExp = hero.Attribute.GetLongAttribute (ActorAttribute.ACTOR_ATTR_CUR_EXP);
			long maxExp = hero.Attribute.GetLongAttribute (ActorAttribute.ACTOR_ATTR_MAX_EXP);
			float currPercent = 0;
			if (maxExp > 0) {
				currPercent = ((float)(currentExp)) / ((float)(maxExp));
				currPercent = currPercent * 100;
			}

			return string.Format ("{0}%", currPercent.ToString("f2"));
		}

		/// <summary>
		/// The index is whole multiples of maxExp held in currentExp. For example, 250 / 100 gives
		/// index 2, so sealExpReduce[2] is returned. An empty array or an out-of-range index gives
		/// "0".
		/// </summary>
		string GetReduceValue(int[] sealExpReduce)
		{
			if (sealExpReduce.Length <= 0) {
				return "0";
			}

			SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
			long currentExp = hero.Attribute.GetLongAttribute (ActorAttribute.ACTOR_ATTR_CUR_EXP);
			long maxExp = hero.Attribute.GetLongAttribute (ActorAttribute.ACTOR_ATTR_MAX_EXP);
			if (maxExp <= 0) {
				return "0";
			}

			int currIdx = ((int)(currentExp/maxExp));
			if (currIdx >= 0 && currIdx < sealExpReduce.Length) {
				int leftVal = sealExpReduce [currIdx];
				return leftVal.ToString ();
			} else {
				return "0";
			}
		}

		/// <summary>
		/// expAddTxt is outside the required-field check, so it is written only when present.
		/// </summary>
		void UpdateBrokenInfo(int lastLevel, int nextLevel, int count, int destinyValueAdd, bool canGetDestinyValueAdd)
		{
			if (nextSealLevelTxt == null
				|| limitWarriorCountTxt == null
				|| destinyValueAddTxt == null
				|| m_FirstWarriorHero == null) {
				return;
			}

			IGameTextManager gameTextMgr = GameKernel.Get <IGameTextManager> (EServiceType.GameTextManager);
			if (gameTextMgr == null) {
				return;
			}

			string lastLvStr = lastLevel.ToString ();
			string nextLvStr = nextLevel.ToString ();
			string currLevelBroken = string.Empty;
			gameTextMgr.SetCustomStringData (1, lastLvStr);
			gameTextMgr.SetCustomStringData (2, nextLvStr);
			gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTINY_CURRENT_BROKEN, out currLevelBroken);
			nextSealLevelTxt.text = currLevelBroken;

			gameTextMgr.SetCustomStringData (1, nextLvStr);
			string getFirstWarriorHero = string.Empty;
			gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTINY_FIRST_ENTERED_HERO, out getFirstWarriorHero);
			m_FirstWarriorHero.text = getFirstWarriorHero;

			string destinyZheCount = string.Format ("{0}", count);
			string obtainWarriorDesc = string.Empty;
			gameTextMgr.SetCustomStringData (1, nextLvStr);
			gameTextMgr.SetCustomStringData (2, destinyZheCount);
			gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTINY_TIANMINGZHE_DESC, out obtainWarriorDesc);
			limitWarriorCountTxt.text = obtainWarriorDesc;

			// The flag from the service picks between the bonus text that shows destinyValueAdd
			// and a second text that takes no value.
			if (canGetDestinyValueAdd) {
				string destinyValueAddStr = destinyValueAdd.ToString ();
				string destinyValueAddDesc = string.Empty;
				gameTextMgr.SetCustomStringData (1, destinyValueAddStr);
				gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTINY_GET_EXP_BROKEN_DESC_1, out destinyValueAddDesc);
				destinyValueAddTxt.text = destinyValueAddDesc;
			} else {
				string destinyValueAddDesc = string.Empty;
				gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTINY_GET_EXP_BROKEN_DESC_2, out destinyValueAddDesc);
				destinyValueAddTxt.text = destinyValueAddDesc;
			}

			if (expAddTxt != null) {
				expAddTxt.text = GetExpAddInfo ();
			}
		}

		/// <summary>
		/// Puts the hero's ACTOR_ATTR_VIP_LEVEL and ACTOR_ATTR_EXP_RATE_UP values into slots 1 and
		/// 2. It returns an empty string if the text manager or the hero is missing.
		/// </summary>
		string GetExpAddInfo()
		{
			IGameTextManager gameTextMgr = GameKernel.Get <IGameTextManager> (EServiceType.GameTextManager);
			if (gameTextMgr == null) {
				return  string.Empty;
			}

			var hero = GetHero ();
			if (hero == null) {
				return  string.Empty;
			}

			byte val = hero.Attribute.GetByteAttribute (ActorAttribute.ACTOR_ATTR_EXP_RATE_UP);
			int level = hero.Attribute.GetIntAttribute (ActorAttribute.ACTOR_ATTR_VIP_LEVEL);
			var levelStr = level.ToString ();
			var valueStr = val.ToString ();
			string expAddInfo = string.Empty;
			gameTextMgr.SetCustomStringData (1, levelStr);
			gameTextMgr.SetCustomStringData (2, valueStr);
			gameTextMgr.GetGameText (ENMGameTextID.TEXTID_DESTIN_EXP_ADD, out expAddInfo);

			return expAddInfo;
		}

		SceneActor GetHero()
		{
			var mgr = (IActorManager)GameKernel.Get (EServiceType.ActorManager);
			if (mgr == null) {
				return null;
			}
			return mgr.GetHero ();
		}
	}
}
