/*
 * Skill repel direction kinds, with Description labels for none, forward and radiating outward.
 */
using UnityEngine;

namespace CyteTia
{ 
	public enum eSkillRepelType
	{
        [System.ComponentModel.Description("无")] 
		eNA 			= 0,
        [System.ComponentModel.Description("前向")] 
		eForward 		= 1,
        [System.ComponentModel.Description("放射")] 
		eRadiate 		= 2
	};
}
