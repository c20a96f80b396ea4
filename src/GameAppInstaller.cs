/*
 * Concrete installer that binds each game service to the service locator and records which
 * lifecycle interfaces each one implements. _AddService binds a service, stamps a level on
 * IInitializeable services, and appends the service's runtime type to every matching order list;
 * _RemoveService undoes this for one key. The overridden order properties expose those lists, so
 * the sequence of _AddService calls in DoInstall is the sequence each phase list holds. DoAwake
 * runs the base kernel creation and then asks the Android activity to enable touch.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using System;

public class GameAppInstaller : UnityGameInstaller
{
    /// <summary>
    /// These lists hold types, not instances, and are filled in call order by _AddService; List.Add
    /// keeps duplicates, so two services of the same class put the same type in twice.
    /// </summary>
    private List<Type> _inializeablesOrder = new List<Type>();
    private List<Type> _updateablesOrder = new List<Type>();
    private List<Type> _fixedupdateablesOrder = new List<Type>();
    private List<Type> _lateupdateablesOrder = new List<Type>();
    private IList<Type> _serverEventHandlerOrder = new List<Type>(); 

    public GameAppInstaller()
    {        
    }

    /// <summary>
    /// The base PreInstall is empty, so the only work here is the InitializeMSDK call on
    /// ApolloManager.Instance.
    /// </summary>
    public override void PreInstall()
    {
        base.PreInstall();
        ApolloManager.Instance.InitializeMSDK();
    }

    /// <summary>
    /// Call order matters: each service's type lands in the phase lists in the order of these
    /// calls, so moving a line moves that service within every phase it takes part in.
    /// </summary>
    public override void DoInstall(IServiceLocator binder)
    {
        // AudioManager is the only service registered with eUpdate, and it comes first in every
        // list it joins.
        _AddService(binder, EServiceType.AudioManager, new AudioManager(), eServiceLevel.eUpdate);

        #region  init in pre login service

        // Each call from here through VoiceSystem passes eLogin; an IInitializeable service stores
        // that level as a uint.
        _AddService(binder, EServiceType.PerformanceDetector, new PerformanceDetector(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.NativeLib, new NativeLib(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.NetworkSys, new NetworkSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.BaseProtocalSys, new BaseProtocalSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.GrayCtrlSys, new GrayCtrlSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.InputPort, new InputPort(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.ResourceManager, new ResourceManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.DataConfSys, new DataConfSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.GameObjectPool, new GameObjectPool(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.SpriteManager, new SpriteManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.DataCenter, new GameDataCentre(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.GameState, new GameState(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.CameraManager, new CameraManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.UISys, new UISys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.SceneMgr, new SceneMgr(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.EffectManager, new EffectManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.SkillSys, new SkillSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.ActorManager, new ActorManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.GameTextManager, new GameTextManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.HeroLogicSys, new HeroLogicSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.LootManager, new LootManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.GamePropsSys, new GamePropsSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.CharacterTypeData, new CharacterTypeData(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.CarterManager, new CarterManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.CountrySys, new CountrySys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.NPCManager, new NPCManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.DungeonManager, new DungeonManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.TaskSystem, new TaskSystem(), eServiceLevel.eLogin);

		_AddService(binder, EServiceType.YLDebugInfo, new YLDebugInfo(), eServiceLevel.eLogin);
		
		_AddService(binder, EServiceType.BigMapSys, new BigMapSys(), eServiceLevel.eLogin);
						
		_AddService(binder, EServiceType.WorldMapSys, new WorldMapSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.EquipmentSys, new EquipmentSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.AssistantSys, new AssistantSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.QunyingSys, new QunyingSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.StorySys, new StorySys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.ChatSys, new ChatSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.ShopSystem, new ShopSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.RideSystem, new RideSystem(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.ShopCenterSys, new ShopCenterSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.ExchangeSys, new ExChangeSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.TimerManager, new TimerManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.TitleManager, new TitleManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.TeamSys, new TeamSys(), eServiceLevel.eLogin);

		_AddService(binder, EServiceType.BuffSys, new BuffSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.StateManager, new StateManager(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.EquipSuiteSys, new EquipSuiteSys(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.RankingSystem, new RankingSystem(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.ActivitySystem, new ActivitySystem(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.GuideSystem, new GuideSystem(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.EscortAgencySystem, new EscortAgencySystem(), eServiceLevel.eLogin);

        _AddService(binder, EServiceType.VoiceSystem, new VoiceSystem(), eServiceLevel.eLogin);

        // From here on the level argument is left out, so any IInitializeable service gets the
        // default eMax.
        _AddService(binder, EServiceType.EquipJobDisplaySystem, new EquipJobDisplaySystem());

        _AddService(binder, EServiceType.PKRelationMgr, new PKRelationMgr());

        _AddService(binder, EServiceType.SGZSys, new SGZSys());

        _AddService(binder, EServiceType.CityWarMgr, new CityWarMgr());

        _AddService(binder, EServiceType.GatherSys, new GatherSys());

        _AddService(binder, EServiceType.MailSys, new MailSys());
        
        _AddService(binder, EServiceType.AISys, new AISys());

        _AddService(binder, EServiceType.MiscSettingSys, new MiscSettingSys());

        _AddService(binder, EServiceType.EpicBossSys, new EpicBossSys());

        _AddService(binder, EServiceType.AutoFindPathSys, new AutoFindPathSys());

        _AddService(binder, EServiceType.BookSys, new BookSys());

		_AddService(binder, EServiceType.ConsignmentSys, new ConsignmentSys());

        _AddService(binder, EServiceType.FollowArmySys, new FollowArmySys());

        _AddService(binder, EServiceType.CurrencySys, new CurrencySys());
		
        _AddService(binder, EServiceType.FamilySys, new FamilySys());

        _AddService(binder, EServiceType.PaySys, new PaySys());

        _AddService(binder, EServiceType.MilitaryManager, new MilitaryManager());

        _AddService(binder, EServiceType.AddBloodSys, new AddBloodSys());

        _AddService(binder, EServiceType.AnswerQuestionsSys, new AnswerQuestionsSys());

		_AddService(binder, EServiceType.SnsSys, new SnsSys());

        _AddService(binder, EServiceType.StatuarySys, new StatuarySys());

		_AddService(binder, EServiceType.DestinySys, new DestinySys());

        _AddService(binder, EServiceType.ChangePrizeSys, new ChangePrizeSys());

        _AddService(binder, EServiceType.EmperorSys, new EmperorSys());

        _AddService(binder, EServiceType.WarBtnSys, new WarBtnSys());
		
        _AddService(binder, EServiceType.FamilySkillSys, new FamilySkillSys());

        _AddService(binder, EServiceType.CmdSys, new CmdSys());

        _AddService(binder, EServiceType.WarBookSys, new WarBookSys());

        _AddService(binder, EServiceType.AchieveChannelSys, new AchieveChannelSys());

        _AddService(binder, EServiceType.FriendSys, new FriendSys());

        _AddService(binder, EServiceType.HelpSys, new HelpSys());

        _AddService(binder, EServiceType.FuliSys, new FuliSys());

        // The key and the class differ here: lookups by TelvoVexManager return an IconBoxManager,
        // and the order lists record IconBoxManager's type. The same holds for Strong with
        // StrongLogicManger and for ReportSys with ReportSystem.
        _AddService(binder, EServiceType.TelvoVexManager, new IconBoxManager());

		_AddService(binder, EServiceType.MoneyManager, new MoneyManager());

        _AddService(binder, EServiceType.BeautySys, new BeautySys());

        _AddService(binder, EServiceType.ClientConsole, new ClientConsole());

        _AddService(binder, EServiceType.BubbleTipsSys, new BubbleTipsSys());

        _AddService(binder, EServiceType.Strong, new StrongLogicManger());

        _AddService(binder, EServiceType.LoginRewardSys, new LoginRewardSys());

        _AddService(binder, EServiceType.RestModSys, new RestModSys());

        _AddService(binder, EServiceType.ReportSys, new ReportSystem());

        _AddService(binder, EServiceType.FollowSys, new FollowSys());

        _AddService(binder, EServiceType.ULuaMgr, new ULuaMgr());

        //管理UI层级，防止UI乱序
        _AddService(binder, EServiceType.UICanvasOrder, new UICanvasOrder());

        _AddService(binder, EServiceType.PandoraSys, new PandoraSys());

        _AddService(binder, EServiceType.BackFlowSys, new BackFlowSys());

        _AddService(binder, EServiceType.PCUserFuliSys, new PCUserFuliSystem());

        _AddService(binder, EServiceType.LuckyMoneySys, new LuckyMoneySys());
        
		//分享系统
        _AddService(binder, EServiceType.ShareSys, new ShareSystem());
		_AddService(binder, EServiceType.PageCtrlSys, new PageCtrlSys());
        _AddService(binder, EServiceType.OperationSys, new OperationActivitySys());

        _AddService(binder, EServiceType.ImoprtantPopSys, new ImportantPopSystem());

        _AddService(binder, EServiceType.FamilyPKSys, new FamilyPKSys());

        _AddService(binder, EServiceType.ZhuBoGiftSys, new ZBGiftManager());

        _AddService(binder, EServiceType.EngageSys, new EngageSys());

        _AddService(binder, EServiceType.JieYiSys, new JieYiSystem());

        _AddService(binder, EServiceType.SavageAssault, new SavageAssaultSys());

        _AddService(binder, EServiceType.QGameKitSys, new QGameKitSys());
        #endregion
    }

    /// <summary>
    /// The base call runs first, so GameKernel.Create has already been given this installer before
    /// the Android call below.
    /// </summary>
    protected override void DoAwake()
    {
        base.DoAwake();

        // Reads UnityPlayer's static currentActivity and calls SetEnableTouch(true) on it; a null
        // activity is logged instead of called. Both Java handles are disposed when their using
        // blocks exit.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                if (jo != null)
                {
                    jo.Call("SetEnableTouch", true);
                }
                else
                {
                    UnityEngine.Debug.LogError("SetEnableTouch. Get null!!");
                }
            }
        }
    }

    #region GameUtility

    /// <summary>
    /// Binds first, then sorts by the service's runtime type, so one service can join several
    /// lists, one for each lifecycle interface it implements. For example, a service implementing
    /// IInitializeable and IUpdateable, added with no level, gets uiServiceLevel set to the uint of
    /// eMax and its type appended to both the initialize and update lists.
    /// </summary>
    protected void _AddService(IServiceLocator binder
        , EServiceType serviceType
        , object service,
        eServiceLevel eLevel = eServiceLevel.eMax)
    {
        binder.BindService(serviceType, service);
        // The lists record the concrete class, not the EServiceType key used for binding.
        Type tp = service.GetType();
        IInitializeable init = service as IInitializeable;
        if (init != null)
        {
            // The level is kept on the service object itself; the list keeps only its position.
            init.uiServiceLevel = (uint)eLevel;
            _inializeablesOrder.Add(tp);
        }



        if (service is IUpdateable)
        {
            _updateablesOrder.Add(tp);
        }

        if (service is IFixedUpdateable)
        {
            _fixedupdateablesOrder.Add(tp);
        }

        if (service is ILateUpdateable)
        {
            _lateupdateablesOrder.Add(tp);
        }

        if (service is IServerEventHandler)
        {
            _serverEventHandlerOrder.Add(tp);
        }
    }

    /// <summary>
    /// Looks the service up by key and returns at once if nothing is bound. Otherwise it removes
    /// the service's type from each list whose interface it implements, then unbinds it.
    /// List.Remove drops only the first match, so a type added twice keeps one entry.
    /// uiServiceLevel on the removed object is left unchanged.
    /// </summary>
    protected void _RemoveService(IServiceLocator binder, EServiceType serviceType)
    {
        object service = binder.GetService(serviceType);
        if (service == null)
            return;
        Type tp = service.GetType();
        if (service is IInitializeable)
        {
            _inializeablesOrder.Remove(tp);
        }

        if (service is IUpdateable)
        {
            _updateablesOrder.Remove(tp);
        }

        if (service is IFixedUpdateable)
        {
            _fixedupdateablesOrder.Remove(tp);
        }

        if (service is ILateUpdateable)
        {
            _lateupdateablesOrder.Remove(tp);
        }

        if (service is IServerEventHandler)
        {
            _serverEventHandlerOrder.Remove(tp);
        }

        // Unbinding comes last because the type checks above need the bound object, and GetService
        // must run before the key is cleared.
        binder.UnBindService(serviceType);
    }

    #endregion //GameUtility

    #region Properties
    /// <summary>
    /// Each order property returns its backing list itself, not a copy, so later _AddService or
    /// _RemoveService calls, or changes made by a caller, show up in what was returned.
    /// </summary>
    public override IList<Type> InitializeablesOrder
    {
        get { return _inializeablesOrder; }
    }

    public override IList<Type> UpdateablesOrder
    {
        get { return _updateablesOrder; }
    }

    public override IList<Type> FixedUpdateablesOrder
    {
        get { return _fixedupdateablesOrder; }
    }

    public override IList<Type> LateUpdateablesOrder
    {
        get { return _lateupdateablesOrder; }
    }

    public override IList<Type> ServerEventHandlerOrder
    {
        get { return _serverEventHandlerOrder; }
    }

    #endregion //Properties
}
