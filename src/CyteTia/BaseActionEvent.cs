/*
 * Base event holding a state and a caching flag. It counts as finished only in eDone, and ToString
 * prints its type name and state.
 */
using CyteTia.LuaInterface;
using net;
using UnityEngine;

namespace CyteTia
{
	public class BaseActionEvent
	{
		public eActionEventState m_eState;

		//是否缓存下当次响应操作
		public bool bSaveCommond;

		public BaseActionEvent()
		{
		}

		public bool IsFinished()
		{
			return m_eState == eActionEventState.eDone;
		}

		public override string ToString()
		{
			return string.Format("[{0}], state: {1}", this.GetType().Name, this.m_eState);
		}
	}
}
