/*
 * Declares the dungeon manager contract. It covers config access for dungeon info, dialogs and
 * awards, and requests to enter, sweep and leave dungeons. It also provides tower-climb progress
 * lookups and typed access to dungeon objects through GetDungeon. Award lookups come as overloads
 * that take either a preloaded PWorldAwardConfData or only a dungeon ID, optionally with a level.
 * Entering and leaving have their own parameterless events.
 */
using System;
using CyteTia;
using pelnelix;
using UnityEngine;
using System.Collections.Generic;
using net;
using System.Security.Policy;

namespace CyteTia
{
	public interface IDungeonManager
	{
		// 进入副本事件回调
		event NoParaDelegate OnDungeonEnterCallBack;
		// 离开副本事件回调
		event NoParaDelegate OnDungeonLeaveCallBack;
		//英雄护国数据改变事件回调
		event Action<int, int> OnPowerDataChangeEvent;
		//英雄护国数据改变事件回调
		event Action OnDungeonCntChangeEvent;


		#region 配置表加载完成通知
		//获取主线副本最新进度
		uint GetStoryPWorldID();
		//获取主线副本章节
		byte GetStoryPWorldProgress();
		#endregion

		#region 副本信息存取
		//读配置表Manager数据中加载
		void OnPworldConfDataLoaded();

		/// <summary>
		/// Takes an int string ID, like GetPWorldDialogStringByID, while dungeon IDs elsewhere here
		/// are uint.
		/// </summary>
		string GetPWorldInfoStringByID(int iStringID);

		//获取下一个副本ID
		uint GetNextPWorldID(int iPWorldType, uint uiPWorldID);

		//根据副本种类获取该种类所有副本信息
		void GetAllWorldInfo(int worldType, out List<PWorldInfo> outList);

		//根据副本种类获取该种类下一个可挑战的副本ID须挑战过下一个副本所有前置副本
		string GetNextCanChanllengePWorldID(int iPWorldType, uint uiPWorldID, out uint uiCanChanllengePWorldID);

		//获取某个副本的挑战次数数据
		bool GetPWorldCntInfo(int iPWorldType, uint uiPWorldID, out int iCnt, out int iMaxCnt);

		//获取副本结算数据
		PWorldAwardConfData GetPWorldAwardConf(uint uiPWorldID);

		// 获取多人组队副本结算数据
		PWorldAwardConfData GetPWorldTeamAwardConf(uint uiPWorldID);

		//获取副本结算货币数据
		List<AwardCurrencyPair> GetPWorldAwardMoneyData(PWorldAwardConfData stPWorldAwardConfData, int iLevel);

		//获取副本结算货币数据
		List<AwardCurrencyPair> GetPWorldAwardMoneyData(uint uiPWorldID, int iLevel);

		//获取副本结算货币数据
		List<AwardCurrencyPair> GetPWorldAwardMoneyData(uint uiPWorldID);

		//获取副本结算经验数据
		long GetPWorldAwardExpData(PWorldAwardConfData stPWorldAwardConfData, uint uiPWorldID, int iLevel);

		//获取副本结算经验数据
		long GetPWorldAwardExpData(uint uiPWorldID, int iLevel);

		//获取副本结算经验数据
		long GetPWorldAwardExpData(uint uiPWorldID);
		#endregion

		#region 副本对话存取
		void LoadPworldDialogTableData();

		string GetPWorldDialogStringByID(int iStringID);

		//	获取剧本对应的对话
		List<PWorldDialog> GetStoryDialog(uint dialogID);
		#endregion

		#region 发起副本信息功能
		//请求已经完成过的主线关卡副本
		void ReqStoryPWorldInfo();

		//请求获取某个种类副本次数
		void ReqPWorldCntInfo(uint uiPWorldID = 0);

		//发起请求进入副本, dungeonID的意义为占据装备而准备
		void EnterDungeon(uint dungeonID, bool bForceEnter = false);

		//发起请求扫荡副本
		void SweepDungeon(uint dungeonID);

		//发起离开副本
		void LeaveDungeon();

		// 重置爬塔副本进度
		void ReqResetClimbTowerPWorldProgress();

		// 请求爬塔副本进度数据
		void ReqClimbTowerPWorldInfo();

		/// <summary>
		/// A plain get and set pair for one dungeon ID. SetDungeonID returns nothing, so it gives
		/// no signal of success.
		/// </summary>
		uint GetDungeonID();

		void SetDungeonID(uint id);

		string GetDungeonName(uint uiDungeonID);

		/// <summary>
		/// Takes no ID, unlike GetDungeonName, so the dungeon it describes is chosen by state
		/// inside the manager.
		/// </summary>
		PWorldInfo GetDungeonData();
		#endregion

		#region 护国副本
		void OnDungeonExpLoaded();

		/// <summary>
		/// Four getters cover the attack and defence by red and green combinations, one Sprite
		/// each.
		/// </summary>
		Sprite GetAttackRedSprit();
		Sprite GetAttackGreenSprit();
		Sprite GetDefenceRedSprit();
		Sprite GetDefenceGreenSprit();

		/// <summary>
		/// IsGuiding and GetGuidePos form a pair. Vector3 is a value type, so GetGuidePos always
		/// returns some position even when IsGuiding is false.
		/// </summary>
		bool IsGuiding();
		Vector3 GetGuidePos();

		CSNotifyPWorldPowerInfo GetPWorldPowerInfo();

		/// <summary>
		/// Looks up a dungeon by enmDungeonType. T must be a class implementing IDungeonBase, so
		/// the caller names the concrete type and gets back a reference that can be null.
		/// </summary>
		T GetDungeon<T>(enmDungeonType eType) where T : class, IDungeonBase;

		#endregion

		#region 爬塔副本
		// 获取爬塔副本最大层数
		int GetClimbTowerMaxLevel();

		// 获取爬塔副本当前层数
		int GetClimbTowerLevel(uint uiCurPWorldID);

		// 根据爬塔副本当前可参与层数, 返回下一层所要挑战副本ID
		uint GetNextClimbTowerLevel(uint uiCurFinshedPWorldID, uint uiLimitPWorldID);


		#endregion
	}
}
