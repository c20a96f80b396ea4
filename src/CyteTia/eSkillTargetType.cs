/*
 * Skill targeting modes, each with a Description display label. Values 0 to 5 cover none, no
 * target, a player, a position, a friendly unit and a low-health friendly unit.
 */
namespace CyteTia
{
	public enum eSkillTargetType
	{
        [System.ComponentModel.Description("无")] 
		eNA 					= 0,
        [System.ComponentModel.Description("无目标")] 
		eNoTarget 				= 1,
        [System.ComponentModel.Description("玩家目标")] 
		ePlayerTargeting 		= 2,
        [System.ComponentModel.Description("位置目标")] 
		ePositionTargeting 		= 3,
        [System.ComponentModel.Description("友方目标")] 
		eFriendlyTargeting 		= 4,
        [System.ComponentModel.Description("友方低血目标")] 
		eFriendlyLowBloodTargeting = 5
	};
}
