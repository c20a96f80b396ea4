/*
 * Defines the node classes and the builder for the AutoDungeon tree, which loops endlessly over an
 * IfElse. When HasMoveTarget returns true, the agent moves to the guide position; otherwise a
 * Parallel of three sequences runs. The first sequence uses or buys an HP item after two HP
 * checks. The second revives after death, gated by death-time and revive-count checks against
 * agent variables. The third finds the nearest enemy, approaches it and attacks. Nodes 2 and 62
 * cast the agent to AutoDungeonAgent while every other node casts it to AutoCombatAgent, so the
 * agent running this tree must convert to both types.
 */
namespace behaviac
{
	/// <summary>
	/// GetCount returning -1 makes this loop run its child without end. With
	/// m_bDecorateWhenChildEnds true, the loop acts only when its child finishes.
	/// </summary>
	internal class DecoratorLoop_bt_AutoDungeon_node0 : DecoratorLoop
	{
		public DecoratorLoop_bt_AutoDungeon_node0()
		{
			m_bDecorateWhenChildEnds = true;
		}

		protected override int GetCount(Agent pAgent)
		{
			return -1;
		}
	}

	/// <summary>
	/// Succeeds when HasMoveTarget is true, which makes IfElse 1 run MoveToGuidePos instead of the
	/// combat parallel.
	/// </summary>
	internal class Condition_bt_AutoDungeon_node2 : Condition
	{
		public Condition_bt_AutoDungeon_node2()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// This node casts to AutoDungeonAgent, unlike the AutoCombatAgent casts elsewhere in
			// the tree. An agent of the wrong type throws InvalidCastException here.
			bool a = ((CyteTia.AutoDungeonAgent)(object)pAgent).HasMoveTarget();
			bool b = true;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Action_bt_AutoDungeon_node62 : Action
	{
		public Action_bt_AutoDungeon_node62()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus ret = ((CyteTia.AutoDungeonAgent)(object)pAgent).MoveToGuidePos();

			return ret;
		}
	}

	/// <summary>
	/// The parallel fails only if all children fail, succeeds only if all succeed, aborts
	/// still-running siblings when it exits, and restarts any child that finishes while others run.
	/// For example, if the healing sequence fails but the combat sequence is still running, the
	/// parallel keeps ticking.
	/// </summary>
	internal class Parallel_bt_AutoDungeon_node25 : Parallel
	{
		public Parallel_bt_AutoDungeon_node25()
		{
			m_failPolicy = FAILURE_POLICY.FAIL_ON_ALL;
			m_succeedPolicy = SUCCESS_POLICY.SUCCEED_ON_ALL;
			m_exitPolicy = EXIT_POLICY.EXIT_ABORT_RUNNINGSIBLINGS;
			m_childFinishPolicy = CHILDFINISH_POLICY.CHILDFINISH_LOOP;
		}
	}

	internal class Condition_bt_AutoDungeon_node3 : Condition
	{
		public Condition_bt_AutoDungeon_node3()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Succeeds when HasLowHp returns true. This is the first gate of healing sequence 8.
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).HasLowHp();
			bool b = true;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Condition_bt_AutoDungeon_node13 : Condition
	{
		public Condition_bt_AutoDungeon_node13()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Succeeds when HasHpItemCD returns true, which is the second gate before the item
			// branch.
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).HasHpItemCD();
			bool b = true;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Condition_bt_AutoDungeon_node5 : Condition
	{
		public Condition_bt_AutoDungeon_node5()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// As the condition of IfElse 4, true leads to UseHpItem (node 6) and false to
			// BuyHpItem (node 7).
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).HasEnoughHpItem();
			bool b = true;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Action_bt_AutoDungeon_node6 : Action
	{
		public Action_bt_AutoDungeon_node6()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).UseHpItem();

			return ret;
		}
	}

	internal class Action_bt_AutoDungeon_node7 : Action
	{
		public Action_bt_AutoDungeon_node7()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).BuyHpItem();

			return ret;
		}
	}

	internal class Condition_bt_AutoDungeon_node10 : Condition
	{
		public Condition_bt_AutoDungeon_node10()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Inverted liveness test: it succeeds only when the actor is dead, which opens the
			// revive sequence.
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).IsActorAlive();
			bool b = false;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Condition_bt_AutoDungeon_node9 : Condition
	{
		public Condition_bt_AutoDungeon_node9()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// GetDeathTime is cast to float and must reach the float variable under this key. For
			// example, a death time of 6 against a stored 5 succeeds, while 4 against 5 fails and
			// Revive waits.
			float a = (float)((CyteTia.AutoCombatAgent)(object)pAgent).GetDeathTime();
			float b = pAgent.GetVariable<float>(4251256671u);
			bool c = a >= b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Condition_bt_AutoDungeon_node11 : Condition
	{
		public Condition_bt_AutoDungeon_node11()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// The bound is inclusive. A revive count of 2 against a stored 2 still succeeds, while
			// 3 fails and Revive is not reached.
			int a = ((CyteTia.AutoCombatAgent)(object)pAgent).GetReviveCnt();
			int b = pAgent.GetVariable<int>(3461015703u);
			bool c = a <= b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Action_bt_AutoDungeon_node12 : Action
	{
		public Action_bt_AutoDungeon_node12()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Runs only after conditions 10, 9 and 11 have all succeeded within sequence 14.
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).Revive();

			return ret;
		}
	}

	internal class Condition_bt_AutoDungeon_node15 : Condition
	{
		public Condition_bt_AutoDungeon_node15()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Succeeds only while the actor is alive, so combat sequence 26 stops at this step
			// once it dies.
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).IsActorAlive();
			bool b = true;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Action_bt_AutoDungeon_node16 : Action
	{
		public Action_bt_AutoDungeon_node16()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// If FindNearestEnemy fails, sequence 26 ends before the range check.
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).FindNearestEnemy();

			return ret;
		}
	}

	internal class Condition_bt_AutoDungeon_node18 : Condition
	{
		public Condition_bt_AutoDungeon_node18()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Succeeds when the enemy is not in attack range, so IfElse 17 moves toward it;
			// otherwise the agent attacks.
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).IsEnemyInAtkRange();
			bool b = false;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	internal class Action_bt_AutoDungeon_node19 : Action
	{
		public Action_bt_AutoDungeon_node19()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).MoveToTargetEnemy();

			return ret;
		}
	}

	internal class Condition_bt_AutoDungeon_node21 : Condition
	{
		public Condition_bt_AutoDungeon_node21()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Succeeds only when IsActorInSkilling is false, which blocks sequence 20 while a
			// skill is in progress.
			bool a = ((CyteTia.AutoCombatAgent)(object)pAgent).IsActorInSkilling();
			bool b = false;
			bool c = a == b;

			return (EBTStatus)(c ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE);
		}
	}

	/// <summary>
	/// Inverts the success or failure of CastRandomSkill. With m_bDecorateWhenChildEnds false, it
	/// applies that inversion on every tick.
	/// </summary>
	internal class DecoratorNot_bt_AutoDungeon_node23 : DecoratorNot
	{
		public DecoratorNot_bt_AutoDungeon_node23()
		{
			m_bDecorateWhenChildEnds = false;
		}
	}

	internal class Action_bt_AutoDungeon_node22 : Action
	{
		public Action_bt_AutoDungeon_node22()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// A successful cast turns into failure under node 23 and stops sequence 20.
			// NormalAttack therefore runs only after a failed cast.
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).CastRandomSkill();

			return ret;
		}
	}

	internal class Action_bt_AutoDungeon_node24 : Action
	{
		public Action_bt_AutoDungeon_node24()
		{
		}

		protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
		{
			// Reached only when no skill is in progress and CastRandomSkill failed on this pass.
			EBTStatus ret = ((CyteTia.AutoCombatAgent)(object)pAgent).NormalAttack();

			return ret;
		}
	}

	public static class bt_AutoDungeon
	{
		/// <summary>
		/// Assembles the AutoDungeon tree into bt and always returns true. Each child is added
		/// before its parent folds in the child's HasEvents, so event flags bubble up to bt.
		/// </summary>
		public static bool build_behavior_tree(BehaviorTree bt)
		{
			bt.SetClassNameString("BehaviorTree");
			bt.SetId(-1);
			bt.SetName("AutoDungeon");
			// Tree parameters are declared by type, name and default text: the int defaults to 0
			// and the float to 5.
			bt.AddPar("int", "par_revive_max_cnt", "0", string.Empty);
			bt.AddPar("float", "par_revive_time_gap", "5", string.Empty);

			DecoratorLoop_bt_AutoDungeon_node0 node0 = new DecoratorLoop_bt_AutoDungeon_node0();
			node0.SetClassNameString("DecoratorLoop");
			node0.SetId(0);
			bt.AddChild(node0);

			// The children of IfElse 1, in order, are condition 2, then-branch 62 and else-branch
			// 25.
			IfElse node1 = new IfElse();
			node1.SetClassNameString("IfElse");
			node1.SetId(1);
			node0.AddChild(node1);

			Condition_bt_AutoDungeon_node2 node2 = new Condition_bt_AutoDungeon_node2();
			node2.SetClassNameString("Condition");
			node2.SetId(2);
			node1.AddChild(node2);
			node1.SetHasEvents(node1.HasEvents() | node2.HasEvents());

			Action_bt_AutoDungeon_node62 node62 = new Action_bt_AutoDungeon_node62();
			node62.SetClassNameString("Action");
			node62.SetId(62);
			node1.AddChild(node62);
			node1.SetHasEvents(node1.HasEvents() | node62.HasEvents());

			// Parallel 25 holds sequences 8, 14 and 26 in that order and runs only while
			// HasMoveTarget is false.
			Parallel_bt_AutoDungeon_node25 node25 = new Parallel_bt_AutoDungeon_node25();
			node25.SetClassNameString("Parallel");
			node25.SetId(25);
			node1.AddChild(node25);

			Sequence node8 = new Sequence();
			node8.SetClassNameString("Sequence");
			node8.SetId(8);
			node25.AddChild(node8);

			Condition_bt_AutoDungeon_node3 node3 = new Condition_bt_AutoDungeon_node3();
			node3.SetClassNameString("Condition");
			node3.SetId(3);
			node8.AddChild(node3);
			node8.SetHasEvents(node8.HasEvents() | node3.HasEvents());

			Condition_bt_AutoDungeon_node13 node13 = new Condition_bt_AutoDungeon_node13();
			node13.SetClassNameString("Condition");
			node13.SetId(13);
			node8.AddChild(node13);
			node8.SetHasEvents(node8.HasEvents() | node13.HasEvents());

			// In IfElse 4, condition 5 chooses UseHpItem (node 6) or BuyHpItem (node 7).
			IfElse node4 = new IfElse();
			node4.SetClassNameString("IfElse");
			node4.SetId(4);
			node8.AddChild(node4);

			Condition_bt_AutoDungeon_node5 node5 = new Condition_bt_AutoDungeon_node5();
			node5.SetClassNameString("Condition");
			node5.SetId(5);
			node4.AddChild(node5);
			node4.SetHasEvents(node4.HasEvents() | node5.HasEvents());

			Action_bt_AutoDungeon_node6 node6 = new Action_bt_AutoDungeon_node6();
			node6.SetClassNameString("Action");
			node6.SetId(6);
			node4.AddChild(node6);
			node4.SetHasEvents(node4.HasEvents() | node6.HasEvents());

			Action_bt_AutoDungeon_node7 node7 = new Action_bt_AutoDungeon_node7();
			node7.SetClassNameString("Action");
			node7.SetId(7);
			node4.AddChild(node7);
			node4.SetHasEvents(node4.HasEvents() | node7.HasEvents());

			// Folded in only after node 4's children are added, so their event flags count; moving
			// this line earlier would lose them.
			node8.SetHasEvents(node8.HasEvents() | node4.HasEvents());

			node25.SetHasEvents(node25.HasEvents() | node8.HasEvents());

			// Sequence 14 requires the actor to be dead, the death-time check and the revive-count
			// check to pass, and then calls Revive.
			Sequence node14 = new Sequence();
			node14.SetClassNameString("Sequence");
			node14.SetId(14);
			node25.AddChild(node14);

			Condition_bt_AutoDungeon_node10 node10 = new Condition_bt_AutoDungeon_node10();
			node10.SetClassNameString("Condition");
			node10.SetId(10);
			node14.AddChild(node10);
			node14.SetHasEvents(node14.HasEvents() | node10.HasEvents());

			Condition_bt_AutoDungeon_node9 node9 = new Condition_bt_AutoDungeon_node9();
			node9.SetClassNameString("Condition");
			node9.SetId(9);
			node14.AddChild(node9);
			node14.SetHasEvents(node14.HasEvents() | node9.HasEvents());

			Condition_bt_AutoDungeon_node11 node11 = new Condition_bt_AutoDungeon_node11();
			node11.SetClassNameString("Condition");
			node11.SetId(11);
			node14.AddChild(node11);
			node14.SetHasEvents(node14.HasEvents() | node11.HasEvents());

			Action_bt_AutoDungeon_node12 node12 = new Action_bt_AutoDungeon_node12();
			node12.SetClassNameString("Action");
			node12.SetId(12);
			node14.AddChild(node12);
			node14.SetHasEvents(node14.HasEvents() | node12.HasEvents());

			node25.SetHasEvents(node25.HasEvents() | node14.HasEvents());

			// Sequence 26 runs the alive check, then FindNearestEnemy, then the move-or-fight
			// choice through IfElse 17.
			Sequence node26 = new Sequence();
			node26.SetClassNameString("Sequence");
			node26.SetId(26);
			node25.AddChild(node26);

			Condition_bt_AutoDungeon_node15 node15 = new Condition_bt_AutoDungeon_node15();
			node15.SetClassNameString("Condition");
			node15.SetId(15);
			node26.AddChild(node15);
			node26.SetHasEvents(node26.HasEvents() | node15.HasEvents());

			Action_bt_AutoDungeon_node16 node16 = new Action_bt_AutoDungeon_node16();
			node16.SetClassNameString("Action");
			node16.SetId(16);
			node26.AddChild(node16);
			node26.SetHasEvents(node26.HasEvents() | node16.HasEvents());

			IfElse node17 = new IfElse();
			node17.SetClassNameString("IfElse");
			node17.SetId(17);
			node26.AddChild(node17);

			Condition_bt_AutoDungeon_node18 node18 = new Condition_bt_AutoDungeon_node18();
			node18.SetClassNameString("Condition");
			node18.SetId(18);
			node17.AddChild(node18);
			node17.SetHasEvents(node17.HasEvents() | node18.HasEvents());

			Action_bt_AutoDungeon_node19 node19 = new Action_bt_AutoDungeon_node19();
			node19.SetClassNameString("Action");
			node19.SetId(19);
			node17.AddChild(node19);
			node17.SetHasEvents(node17.HasEvents() | node19.HasEvents());

			// Sequence 20 checks that no skill is in progress, tries a skill under an inverter,
			// then makes a normal attack.
			Sequence node20 = new Sequence();
			node20.SetClassNameString("Sequence");
			node20.SetId(20);
			node17.AddChild(node20);

			Condition_bt_AutoDungeon_node21 node21 = new Condition_bt_AutoDungeon_node21();
			node21.SetClassNameString("Condition");
			node21.SetId(21);
			node20.AddChild(node21);
			node20.SetHasEvents(node20.HasEvents() | node21.HasEvents());

			DecoratorNot_bt_AutoDungeon_node23 node23 = new DecoratorNot_bt_AutoDungeon_node23();
			node23.SetClassNameString("DecoratorNot");
			node23.SetId(23);
			node20.AddChild(node23);

			Action_bt_AutoDungeon_node22 node22 = new Action_bt_AutoDungeon_node22();
			node22.SetClassNameString("Action");
			node22.SetId(22);
			node23.AddChild(node22);
			node23.SetHasEvents(node23.HasEvents() | node22.HasEvents());

			node20.SetHasEvents(node20.HasEvents() | node23.HasEvents());

			Action_bt_AutoDungeon_node24 node24 = new Action_bt_AutoDungeon_node24();
			node24.SetClassNameString("Action");
			node24.SetId(24);
			node20.AddChild(node24);
			node20.SetHasEvents(node20.HasEvents() | node24.HasEvents());

			node17.SetHasEvents(node17.HasEvents() | node20.HasEvents());

			node26.SetHasEvents(node26.HasEvents() | node17.HasEvents());

			node25.SetHasEvents(node25.HasEvents() | node26.HasEvents());

			// Node 25's flag is folded into node 1 only after all three sequences have been
			// attached.
			node1.SetHasEvents(node1.HasEvents() | node25.HasEvents());

			node0.SetHasEvents(node0.HasEvents() | node1.HasEvents());

			bt.SetHasEvents(bt.HasEvents() | node0.HasEvents());

			return true;
		}
	}
}
