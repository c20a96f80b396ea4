// Nodes of the AutoCombat tree that bt_AutoCombat builds and AutoBehaviorTreeLibrary.cs lacks; the same nodes as the dungeon tree's.
namespace behaviac
{
	internal class DecoratorLoop_bt_AutoCombat_node0 : DecoratorLoop
	{
		public DecoratorLoop_bt_AutoCombat_node0()
		{
			// The loop decorates only when its child ends, so a running child keeps the loop
			// running without being counted.
			m_bDecorateWhenChildEnds = true;
		}

		protected override int GetCount(Agent pAgent)
		{
			// A count of -1 loops forever, because DecoratorLoop never counts a negative value
			// down.
			return -1;
		}
	}

	internal class Parallel_bt_AutoCombat_node1 : Parallel
	{
		public Parallel_bt_AutoCombat_node1()
		{
			// With these policies and CHILDFINISH_LOOP, every child runs again each tick. The
			// parallel fails only if all children fail and succeeds only if all succeed; a mix
			// with nothing running also ends as failure.
			m_failPolicy = FAILURE_POLICY.FAIL_ON_ALL;
			m_succeedPolicy = SUCCESS_POLICY.SUCCEED_ON_ALL;
			m_exitPolicy = EXIT_POLICY.EXIT_ABORT_RUNNINGSIBLINGS;
			m_childFinishPolicy = CHILDFINISH_POLICY.CHILDFINISH_LOOP;
		}
	}

	internal class Condition_bt_AutoCombat_node3 : Condition
	{
		public Condition_bt_AutoCombat_node3()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).HasLowHp();
			// Comparing with true succeeds exactly when HasLowHp returns true; the other
			// conditions follow the same pattern.
			bool b = true;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Condition_bt_AutoCombat_node13 : Condition
	{
		public Condition_bt_AutoCombat_node13()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).HasHpItemCD();
			bool b = true;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Condition_bt_AutoCombat_node5 : Condition
	{
		public Condition_bt_AutoCombat_node5()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).HasEnoughHpItem();
			bool b = true;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Action_bt_AutoCombat_node6 : Action
	{
		public Action_bt_AutoCombat_node6()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// The action returns the agent's status as it is, so BT_RUNNING keeps the node active.
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).UseHpItem();

			return ret;
		}
	}

	internal class Action_bt_AutoCombat_node7 : Action
	{
		public Action_bt_AutoCombat_node7()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).BuyHpItem();

			return ret;
		}
	}

	internal class Condition_bt_AutoCombat_node10 : Condition
	{
		public Condition_bt_AutoCombat_node10()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).IsActorAlive();
			// Comparing with false means this condition succeeds while the actor is dead.
			bool b = false;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Condition_bt_AutoCombat_node9 : Condition
	{
		public Condition_bt_AutoCombat_node9()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			float a = (float)((CyteTia.AutoCombatAgent)(object)pAgent).GetDeathTime();
			// The threshold is a tree variable read by its id. When it is unset it reads 0f, so
			// any death time of zero or more passes.
			float b = pAgent.GetVariable<float>(4251256671u);
			bool c = a >= b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}
}
