/*
 * Builds the AutoGather tree: an endless loop over a sequence that proceeds only when IsGathering
 * returns false and then branches on IsGatherInteracting. When that returns true, the tree waits a
 * fixed 300 and then calls Gather; otherwise it calls MoveToGatherNpc. Every node that queries the
 * agent casts it to AutoGatherAgent, so any other agent type throws InvalidCastException.
 */
namespace behaviac
{
	/// <summary>
	/// GetCount returning -1 makes the loop endless, so the gather sequence restarts each time it
	/// finishes.
	/// </summary>
	internal class DecoratorLoop_bt_AutoGather_node0 : DecoratorLoop
	{
		public DecoratorLoop_bt_AutoGather_node0()
		{
			m_bDecorateWhenChildEnds = true;
		}

		protected override int GetCount(Agent pAgent)
		{
			return -1;
		}
	}

	internal class Condition_bt_AutoGather_node2 : Condition
	{
		public Condition_bt_AutoGather_node2()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Succeeds only when IsGathering returns false, so the sequence does nothing while a
			// gather is in progress.
			bool a = ((CyteTia.AutoGatherAgent)(object)pAgent).IsGathering();
			bool b = false;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Condition_bt_AutoGather_node4 : Condition
	{
		public Condition_bt_AutoGather_node4()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			bool a = ((CyteTia.AutoGatherAgent)(object)pAgent).IsGatherInteracting();
			bool b = true;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// GetTime returns a fixed 300 for every agent. With m_ignoreTimeScale false, the wait follows
	/// the time scale.
	/// </summary>
	internal class Wait_bt_AutoGather_node8 : Wait
	{
		public Wait_bt_AutoGather_node8()
		{
			m_ignoreTimeScale = false;
		}

		protected override float GetTime(Agent pAgent)
		{
			return 300f;
		}
	}

	internal class Action_bt_AutoGather_node5 : Action
	{
		public Action_bt_AutoGather_node5()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Reached only after Wait 8 has finished inside sequence 7.
			EBTStatus ret = ((CyteTia.AutoGatherAgent)(object)pAgent).Gather();

			return ret;
		}
	}

	internal class Action_bt_AutoGather_node6 : Action
	{
		public Action_bt_AutoGather_node6()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus ret = ((CyteTia.AutoGatherAgent)(object)pAgent).MoveToGatherNpc();

			return ret;
		}
	}

	public static class bt_AutoGather
	{
		/// <summary>
		/// Wires the AutoGather nodes into bt, adding each child before folding its HasEvents into
		/// the parent, and always returns true.
		/// </summary>
		public static bool build_behavior_tree(BehaviorTree bt)
		{
			bt.SetClassNameString("BehaviorTree");
			bt.SetId(-1);
			bt.SetName("AutoGather");

			DecoratorLoop_bt_AutoGather_node0 node0 = new DecoratorLoop_bt_AutoGather_node0();
			node0.SetClassNameString("DecoratorLoop");
			node0.SetId(0);
			bt.AddChild(node0);

			Sequence node3 = new Sequence();
			node3.SetClassNameString("Sequence");
			node3.SetId(3);
			node0.AddChild(node3);

			Condition_bt_AutoGather_node2 node2 = new Condition_bt_AutoGather_node2();
			node2.SetClassNameString("Condition");
			node2.SetId(2);
			node3.AddChild(node2);
			node3.SetHasEvents(node3.HasEvents() | node2.HasEvents());

			// The children of IfElse 1, in order, are condition 4, then-branch sequence 7 (wait,
			// then Gather) and else-branch MoveToGatherNpc.
			IfElse node1 = new IfElse();
			node1.SetClassNameString("IfElse");
			node1.SetId(1);
			node3.AddChild(node1);

			Condition_bt_AutoGather_node4 node4 = new Condition_bt_AutoGather_node4();
			node4.SetClassNameString("Condition");
			node4.SetId(4);
			node1.AddChild(node4);
			node1.SetHasEvents(node1.HasEvents() | node4.HasEvents());

			Sequence node7 = new Sequence();
			node7.SetClassNameString("Sequence");
			node7.SetId(7);
			node1.AddChild(node7);

			Wait_bt_AutoGather_node8 node8 = new Wait_bt_AutoGather_node8();
			node8.SetClassNameString("Wait");
			node8.SetId(8);
			node7.AddChild(node8);
			node7.SetHasEvents(node7.HasEvents() | node8.HasEvents());

			Action_bt_AutoGather_node5 node5 = new Action_bt_AutoGather_node5();
			node5.SetClassNameString("Action");
			node5.SetId(5);
			node7.AddChild(node5);
			node7.SetHasEvents(node7.HasEvents() | node5.HasEvents());

			node1.SetHasEvents(node1.HasEvents() | node7.HasEvents());

			Action_bt_AutoGather_node6 node6 = new Action_bt_AutoGather_node6();
			node6.SetClassNameString("Action");
			node6.SetId(6);
			node1.AddChild(node6);
			node1.SetHasEvents(node1.HasEvents() | node6.HasEvents());

			// Node 1's flag is folded into node 3 only after all three of node 1's children are
			// added, so their event flags are included.
			node3.SetHasEvents(node3.HasEvents() | node1.HasEvents());

			node0.SetHasEvents(node0.HasEvents() | node3.HasEvents());

			bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());

			return true;
		}
	}
}
