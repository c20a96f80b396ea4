/*
 * Each node class here casts the running agent to AutoCombatAgent and turns one of its queries or
 * actions into a tree status; bt_AutoCombat.build_behavior_tree wires such nodes into the
 * AutoCombat tree. The tree loops over a Parallel of three Sequences. The first is led by
 * conditions 3 and 13 and lets condition 5 choose between actions 6 and 7. The second gates Revive
 * behind conditions 10, 9 and the revive-count check. The third, while the actor is alive, finds
 * the nearest enemy and then either moves toward it or attacks.
 */
namespace behaviac
{
	/// <summary>
	/// Succeeds while the agent's revive count is at most the int variable stored under this
	/// numeric key. For example, a count of 0 against 0 succeeds, and a count of 1 against 0 fails.
	/// </summary>
	internal class Condition_bt_AutoCombat_node11 : Condition
	{
		public Condition_bt_AutoCombat_node11()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// The cast goes through object, so it compiles for any agent but throws
			// InvalidCastException at run time unless the agent is an AutoCombatAgent.
			int a = ((CyteTia.AutoCombatAgent)(object)pAgent).GetReviveCnt();
			int b = pAgent.GetVariable<int>(3461015703u);
			bool c = a <= b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Action_bt_AutoCombat_node12 : Action
	{
		public Action_bt_AutoCombat_node12()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Passes the agent's status straight through, so a Running result keeps this node
			// active on later ticks.
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).Revive();

			return ret;
		}
	}

	internal class Condition_bt_AutoCombat_node15 : Condition
	{
		public Condition_bt_AutoCombat_node15()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Succeeds only while the actor is alive, so the rest of sequence 14 is skipped once
			// it dies.
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).IsActorAlive();
			bool b = true;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Action_bt_AutoCombat_node16 : Action
	{
		public Action_bt_AutoCombat_node16()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).FindNearestEnemy();

			return ret;
		}
	}

	internal class Condition_bt_AutoCombat_node18 : Condition
	{
		public Condition_bt_AutoCombat_node18()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Inverted test: it succeeds when the enemy is out of attack range, which makes IfElse
			// 17 pick the move action.
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).IsEnemyInAtkRange();
			bool b = false;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Action_bt_AutoCombat_node19 : Action
	{
		public Action_bt_AutoCombat_node19()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).MoveToTargetEnemy();

			return ret;
		}
	}

	internal class Condition_bt_AutoCombat_node21 : Condition
	{
		public Condition_bt_AutoCombat_node21()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Succeeds only while no skill is in progress, so sequence 20 neither casts nor
			// attacks in the middle of a skill.
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).IsActorInSkilling();
			bool b = false;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Inverts the success or failure of its child, the skill cast. With m_bDecorateWhenChildEnds
	/// false, it applies that inversion on every tick rather than only when the child ends.
	/// </summary>
	internal class DecoratorNot_bt_AutoCombat_node23 : DecoratorNot
	{
		public DecoratorNot_bt_AutoCombat_node23()
		{
			m_bDecorateWhenChildEnds = false;
		}
	}

	internal class Action_bt_AutoCombat_node22 : Action
	{
		public Action_bt_AutoCombat_node22()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Under DecoratorNot 23, a successful cast becomes failure and ends sequence 20 before
			// NormalAttack. Only a failed cast lets node 24 run.
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).CastRandomSkill();

			return ret;
		}
	}

	internal class Action_bt_AutoCombat_node24 : Action
	{
		public Action_bt_AutoCombat_node24()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).NormalAttack();

			return ret;
		}
	}

	public static class bt_AutoCombat
	{
		/// <summary>
		/// Fills bt with the AutoCombat hierarchy. Each node is built, attached to its parent, and
		/// then its event flag is folded upward.
		/// </summary>
		public static bool build_behavior_tree(BehaviorTree bt)
		{
			bt.SetClassNameString("BehaviorTree");
			bt.SetId(-1);
			bt.SetName("AutoCombat");
			// Declares tree parameters by type, name and default text: a float defaulting to 5 and
			// an int defaulting to 0.
			bt.AddPar("float", "par_revive_time_gap", "5", string.Empty);
			bt.AddPar("int", "par_revive_max_cnt", "0", string.Empty);

			DecoratorLoop_bt_AutoCombat_node0 node0 = new DecoratorLoop_bt_AutoCombat_node0();
			node0.SetClassNameString("DecoratorLoop");
			node0.SetId(0);
			bt.AddChild(node0);

			// Parallel node 1 is the loop's only child and ticks all three sequences side by side.
			Parallel_bt_AutoCombat_node1 node1 = new Parallel_bt_AutoCombat_node1();
			node1.SetClassNameString("Parallel");
			node1.SetId(1);
			node0.AddChild(node1);

			Sequence node2 = new Sequence();
			node2.SetClassNameString("Sequence");
			node2.SetId(2);
			node1.AddChild(node2);

			Condition_bt_AutoCombat_node3 node3 = new Condition_bt_AutoCombat_node3();
			node3.SetClassNameString("Condition");
			node3.SetId(3);
			node2.AddChild(node3);
			// Each parent ORs in a child's HasEvents right after adding it. If any node in the
			// tree has events, the flag therefore reaches bt.
			node2.SetHasEvents(node2.HasEvents() | node3.HasEvents());

			Condition_bt_AutoCombat_node13 node13 = new Condition_bt_AutoCombat_node13();
			node13.SetClassNameString("Condition");
			node13.SetId(13);
			node2.AddChild(node13);
			node2.SetHasEvents(node2.HasEvents() | node13.HasEvents());

			// IfElse takes three children in order: the condition, the branch run when it
			// succeeds, and the branch run when it fails. Here node 5 picks action 6 or action 7.
			IfElse node4 = new IfElse();
			node4.SetClassNameString("IfElse");
			node4.SetId(4);
			node2.AddChild(node4);

			Condition_bt_AutoCombat_node5 node5 = new Condition_bt_AutoCombat_node5();
			node5.SetClassNameString("Condition");
			node5.SetId(5);
			node4.AddChild(node5);
			node4.SetHasEvents(node4.HasEvents() | node5.HasEvents());

			Action_bt_AutoCombat_node6 node6 = new Action_bt_AutoCombat_node6();
			node6.SetClassNameString("Action");
			node6.SetId(6);
			node4.AddChild(node6);
			node4.SetHasEvents(node4.HasEvents() | node6.HasEvents());

			Action_bt_AutoCombat_node7 node7 = new Action_bt_AutoCombat_node7();
			node7.SetClassNameString("Action");
			node7.SetId(7);
			node4.AddChild(node7);
			node4.SetHasEvents(node4.HasEvents() | node7.HasEvents());

			// Node 4's flag is folded into node 2 only after node 4's own children were added, so
			// their flags are included. Moving this line earlier would drop them.
			node2.SetHasEvents(node2.HasEvents() | node4.HasEvents());

			node1.SetHasEvents(node1.HasEvents() | node2.HasEvents());

			// Sequence 8 runs conditions 10, 9 and 11 in order and reaches Revive only if all
			// three succeed.
			Sequence node8 = new Sequence();
			node8.SetClassNameString("Sequence");
			node8.SetId(8);
			node1.AddChild(node8);

			Condition_bt_AutoCombat_node10 node10 = new Condition_bt_AutoCombat_node10();
			node10.SetClassNameString("Condition");
			node10.SetId(10);
			node8.AddChild(node10);
			node8.SetHasEvents(node8.HasEvents() | node10.HasEvents());

			Condition_bt_AutoCombat_node9 node9 = new Condition_bt_AutoCombat_node9();
			node9.SetClassNameString("Condition");
			node9.SetId(9);
			node8.AddChild(node9);
			node8.SetHasEvents(node8.HasEvents() | node9.HasEvents());

			Condition_bt_AutoCombat_node11 node11 = new Condition_bt_AutoCombat_node11();
			node11.SetClassNameString("Condition");
			node11.SetId(11);
			node8.AddChild(node11);
			node8.SetHasEvents(node8.HasEvents() | node11.HasEvents());

			Action_bt_AutoCombat_node12 node12 = new Action_bt_AutoCombat_node12();
			node12.SetClassNameString("Action");
			node12.SetId(12);
			node8.AddChild(node12);
			node8.SetHasEvents(node8.HasEvents() | node12.HasEvents());

			node1.SetHasEvents(node1.HasEvents() | node8.HasEvents());

			// Sequence 14 runs the alive check, then FindNearestEnemy, then the move-or-fight
			// choice. A failure at any step skips the rest for that pass.
			Sequence node14 = new Sequence();
			node14.SetClassNameString("Sequence");
			node14.SetId(14);
			node1.AddChild(node14);

			Condition_bt_AutoCombat_node15 node15 = new Condition_bt_AutoCombat_node15();
			node15.SetClassNameString("Condition");
			node15.SetId(15);
			node14.AddChild(node15);
			node14.SetHasEvents(node14.HasEvents() | node15.HasEvents());

			Action_bt_AutoCombat_node16 node16 = new Action_bt_AutoCombat_node16();
			node16.SetClassNameString("Action");
			node16.SetId(16);
			node14.AddChild(node16);
			node14.SetHasEvents(node14.HasEvents() | node16.HasEvents());

			// If node 18 (enemy out of range) succeeds, node 19 moves toward the enemy; otherwise
			// sequence 20 attacks.
			IfElse node17 = new IfElse();
			node17.SetClassNameString("IfElse");
			node17.SetId(17);
			node14.AddChild(node17);

			Condition_bt_AutoCombat_node18 node18 = new Condition_bt_AutoCombat_node18();
			node18.SetClassNameString("Condition");
			node18.SetId(18);
			node17.AddChild(node18);
			node17.SetHasEvents(node17.HasEvents() | node18.HasEvents());

			Action_bt_AutoCombat_node19 node19 = new Action_bt_AutoCombat_node19();
			node19.SetClassNameString("Action");
			node19.SetId(19);
			node17.AddChild(node19);
			node17.SetHasEvents(node17.HasEvents() | node19.HasEvents());

			Sequence node20 = new Sequence();
			node20.SetClassNameString("Sequence");
			node20.SetId(20);
			node17.AddChild(node20);

			Condition_bt_AutoCombat_node21 node21 = new Condition_bt_AutoCombat_node21();
			node21.SetClassNameString("Condition");
			node21.SetId(21);
			node20.AddChild(node21);
			node20.SetHasEvents(node20.HasEvents() | node21.HasEvents());

			// DecoratorNot 23 wraps the skill cast so that NormalAttack 24 runs only when
			// CastRandomSkill fails.
			DecoratorNot_bt_AutoCombat_node23 node23 = new DecoratorNot_bt_AutoCombat_node23();
			node23.SetClassNameString("DecoratorNot");
			node23.SetId(23);
			node20.AddChild(node23);

			Action_bt_AutoCombat_node22 node22 = new Action_bt_AutoCombat_node22();
			node22.SetClassNameString("Action");
			node22.SetId(22);
			node23.AddChild(node22);
			node23.SetHasEvents(node23.HasEvents() | node22.HasEvents());

			node20.SetHasEvents(node20.HasEvents() | node23.HasEvents());

			Action_bt_AutoCombat_node24 node24 = new Action_bt_AutoCombat_node24();
			node24.SetClassNameString("Action");
			node24.SetId(24);
			node20.AddChild(node24);
			node20.SetHasEvents(node20.HasEvents() | node24.HasEvents());

			node17.SetHasEvents(node17.HasEvents() | node20.HasEvents());

			node14.SetHasEvents(node14.HasEvents() | node17.HasEvents());

			node1.SetHasEvents(node1.HasEvents() | node14.HasEvents());

			node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());

			bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());

			// No step here reports failure; the method returns true once the tree is assembled.
			return true;
		}
	}
}
