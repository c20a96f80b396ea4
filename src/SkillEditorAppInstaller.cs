/*
 * Configures services for the skill-editor game mode. DoInstall binds each service to the locator
 * through _AddService, which also appends the service's type to an order list for each lifecycle
 * interface it implements. The base installer reads these lists through the overridden properties.
 * DoAwake sets the mode, listens for the all-systems-initialized event and starts at the
 * asset-manager service level. OnAllSystemInitialized then raises the level to the game-object
 * level and finally sets mbIsReadyToStart.
 */
using System;
using System.Collections.Generic;

using CyteTia;
using CyteTia.Framework;

public class SkillEditorAppInstaller : UnityGameInstaller
{
	private List<Type> _inializeablesOrder = new List<Type>();
	private List<Type> _updateablesOrder = new List<Type>();
	private List<Type> _fixedupdateablesOrder = new List<Type>();
	private List<Type> _lateupdateablesOrder = new List<Type>();
	private List<Type> _serverEventHandlerOrder = new List<Type>();

    public bool mTestSceneModel = false;
    /// <summary>
    /// Static and set only by OnAllSystemInitialized. Nothing here clears it.
    /// </summary>
    public static bool mbIsReadyToStart = false;

	public override IList<Type> InitializeablesOrder   { get { return _inializeablesOrder; } }
    public override IList<Type> UpdateablesOrder       { get { return _updateablesOrder; }}
    public override IList<Type> FixedUpdateablesOrder  { get { return _fixedupdateablesOrder; }}
    public override IList<Type> LateUpdateablesOrder   { get { return _lateupdateablesOrder; }}
    public override IList<Type> ServerEventHandlerOrder{ get { return _serverEventHandlerOrder; }}

    public override void PreInstall()
	{
        ApolloManager.Instance.InitializeMSDK();
	}

	public override void DoInstall(IServiceLocator binder)
	{
        // Call order fixes each service's position in every order list it joins.
        _AddService(binder, EServiceType.ResourceManager, new CyteTia.ResourceManager());
        _AddService(binder, EServiceType.GameObjectPool, new CyteTia.GameObjectPool());
        _AddService(binder, EServiceType.SkillSys, new CyteTia.SkillSys());
        _AddService(binder, EServiceType.AudioManager, new CyteTia.AudioManager());
        _AddService(binder, EServiceType.EffectManager, new CyteTia.EffectManager());
        _AddService(binder, EServiceType.ActorManager, new CyteTia.SkillEditorActorManager());

        _AddService(binder, EServiceType.YLDebugInfo, new CyteTia.YLDebugInfo());
        _AddService(binder, EServiceType.StateManager, new CyteTia.StateManager());
        _AddService(binder, EServiceType.PKRelationMgr, new CyteTia.PKRelationMgr());

        _AddService(binder, EServiceType.NetworkSys, new CyteTia.NetworkSys());

        _AddService(binder, EServiceType.MiscSettingSys, new CyteTia.MiscSettingSys());
    }

    public static void OnAllSystemInitialized(uint nServiceLevel)
    {
        // First pass: after the asset-manager level finishes, the kernel moves to the game-object
        // level. A later call at that level or above marks the editor ready. Lower levels other
        // than eAssetManager are ignored.
        if (nServiceLevel == (uint)eServiceLevel.eAssetManager)
        {
            GameKernel.ServiceLevel = (uint)eServiceLevel.eGameObject;
        }
        else if (nServiceLevel >= (uint)eServiceLevel.eGameObject)
        {
            mbIsReadyToStart = true;
        }
    }

    protected override void DoAwake()
    {
        GameKernel.m_GameMode = EGameMode.SkillEditor;
        // Registered before base.DoAwake, and before this method changes the service level at its
        // end.
        GameKernel.AllSystemInitializedEvent.RegisterHandler(OnAllSystemInitialized);

        base.DoAwake();

        GameKernel.ServiceLevel = (uint)eServiceLevel.eAssetManager;
    }

	protected void _AddService(IServiceLocator binder, EServiceType serviceType, object service, eServiceLevel eLevel =  eServiceLevel.eMax)
    {
        // Bind to module
        binder.BindService(serviceType, service);

        // Keep load order
        Type type = service.GetType();

        IInitializeable inializeableService = service as IInitializeable;
        if (inializeableService != null)
		{
            // DoInstall always uses the default, so every initializeable service shown gets eMax
            // as its level.
            inializeableService.uiServiceLevel = (uint)eLevel;
			_inializeablesOrder.Add(type);
		}

		// These checks are independent, so one service can be listed in several order lists.
		// GameObjectPool, for example, goes into both the initializeable and late-update lists.
		if (service is IUpdateable)
		{
			_updateablesOrder.Add(type);
		}

		if (service is IFixedUpdateable)
		{
			_fixedupdateablesOrder.Add(type);
		}

		if (service is ILateUpdateable)
		{
			_lateupdateablesOrder.Add(type);
		}

		if (service is IServerEventHandler)
		{
			_serverEventHandlerOrder.Add(type);
		}
	}
}
