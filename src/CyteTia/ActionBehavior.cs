/*
 * Defines action events whose ExecuteCmd and ExecuteCmdFaild hooks do nothing by default. The
 * weapon-change event overrides both: it requests an item move when executed and shows a message
 * when it fails.
 */
using CyteTia.LuaInterface;
using net;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
	public class ActionBehaviorEvent : BaseActionEvent
	{
		public ActionBehaviorEvent()
		{
		}

		virtual public void ExecuteCmd()
		{
		}

		virtual public void ExecuteCmdFaild()
		{

		}
	};

	public class MountEvent : ActionBehaviorEvent
	{
		public MountEvent()
		{
		}
	};

	public class ChangeWeaponEvent : ActionBehaviorEvent
	{
		public short m_siBagSlot;
		public short m_iServerSlot;

		public ChangeWeaponEvent()
		{
		}

		/// <summary>
		/// Asks the props service to move the item from prop-bag slot m_siBagSlot to equip-bag slot
		/// m_iServerSlot. It does nothing when the service lookup returns null.
		/// </summary>
		public override void ExecuteCmd()
		{
			IGamePropsSys propsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
			if (propsSys != null)
				propsSys.OnReqMoveItem(EnmBagType.BAG_TYPE_PROP, this.m_siBagSlot, EnmBagType.BAG_TYPE_EQUIP, this.m_iServerSlot);
		}

		public override void ExecuteCmdFaild()
		{
			 IUISys pUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
             pUISys.NotifyMessage(ENMMessageBoxType.OK, "當前狀態不可更換武器", true, null, null, null, null, false, true, 30, null, null, false, null, true, 0);
		}
	};
}
