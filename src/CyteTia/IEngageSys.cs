/*
 * Declares engagement requests for proposing, ring operations, ready confirmation, ending,
 * cancelling and dissolving, all returning void. It also exposes two settable ulong role IDs that
 * any caller can read and overwrite.
 */
using pelnelix;
using net;

namespace CyteTia
{
    public interface IEngageSys
    {
        // 求婚(与伴侣对)
        void ReqEngage(ulong roleid);
        // 操作戒指
        void ReqOperateRing(net.EnmEngageRingOpType type, EngageRingOperation Pos, ulong itemGID);
        // 准备确认
        void ReqConfirmReady(net.EnmEngageConfirmReadyOpType type);
        // 结束订婚
        void ReqOverEngage();
        // 取消订婚
        void ReqCancelEngage(ulong roleid);
        // 离婚
        void ReqDissolveEngage(ulong roleid, net.EnmDissolveEngageType type);

        // 记录自己的角色ID
        ulong DstRoleId { get; set; }

        // 记录对端的角色ID
        ulong SrcRoleId { get; set; }
    }
}
