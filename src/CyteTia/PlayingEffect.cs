/*
 * Groups the effect objects, effect type, skill ID and effect ID of one playing effect.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CyteTia
{
	public class PlayingEffect
	{
		public List<EffectObject> m_EffectObjs;
		public EffectType m_EffectType;
		public int m_nSkillID = -1;
		public int m_EffectID = -1;
	}
}
