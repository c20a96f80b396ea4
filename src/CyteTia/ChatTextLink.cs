/*
 * Sits on a clickable link inside a chat line and holds the message plus the link parameters
 * assigned to it. OnClickLink dispatches on the message's LinkType. Marriage invites call a Lua
 * function, and open-UI and bag-item links go to the chat service. Position links start
 * auto-pathfinding but lapse 90 server seconds after being sent. Family refine help goes to the
 * family service, and any other type except eChatNone goes to a generic Lua handler.
 */
using CyteTia.LuaInterface;
using CyteTia.Framework;
using UnityEngine;

namespace CyteTia
{
    public class QuestionAnswerHelpPara
    {
        public string strQuestion;
        public string[] strAnswer;
    }

    /// <summary>
    /// Of these fields, OnClickLink reads only strRoleName.
    /// </summary>
    public class FamilyRefineHelpPara
    {
        public ulong ullRoleID;
        public int iItemID;
        public string strRoleName = string.Empty;
    }
    
    public class ChatTextLink : MonoBehaviour
    {
        public ChatContentInfo text;

        /// <summary>
        /// Bag-item link parameters. A click is ignored when the bag ID or GID is 0 or the slot is
        /// -1.
        /// </summary>
        public int iBagID;
        public int iSlotID;
        public ulong ullItemGID;
        public ulong ullRoleID;

        /// <summary>
        /// Position-link parameters. iPosX and iPosZ are multiplied by 100 before pathfinding, and
        /// iDungeonID above 0 marks a position inside a dungeon.
        /// </summary>
        public int iDungeonID;
        public int iCountryID;
        public int iMapID;
        public int iPosX;
        public int iPosZ;

        public string strQuestion;
        public string[] strAnswer;

        public string strOpenUIUID;

        public FamilyRefineHelpPara kFamilyRefineHelpPara = null;

        /// <summary>
        /// Clears each answer entry and then the array itself.
        /// </summary>
        void OnDestroy()
        {
            if(strAnswer!=null)
            {
                for (int i = 0; i < strAnswer.Length;i++)
                {
                    strAnswer[i] = null;
                }
                strAnswer = null;
            }
        }

        /// <summary>
        /// Does nothing when no message is attached. Exactly one branch runs, chosen by LinkType.
        /// </summary>
        public void OnClickLink()
        {
            if(text==null)
            {
                return;
            }
            if(text.LinkType == EnmChatContentLinkType.eChatMarryInvite)
            {
                LuaScriptMgr.Instance.InvokeFuncEx<LuaTable, string, string, string>("CalrinorMarriageSystem.ReqEnterXiYan", true, null, text.strUllDungeonID, text.strZoneID, text.strWeddingType);
            }
            else if(text.LinkType==EnmChatContentLinkType.eChatOpenOneUI)
            {
                IChatSys pIChatSys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
                if (pIChatSys != null)
                {
                    pIChatSys.OnReqOpenUILink(text.Content);
                }
            }
            else if (text.LinkType == EnmChatContentLinkType.eChatContentLinkType_BagItem)
            {
                IChatSys pIChatSys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
                // The request is sent only when all three item identifiers pass their checks.
                if (pIChatSys != null && iBagID != 0 && iSlotID != -1 && ullItemGID != 0)
                {
                    pIChatSys.OnReqGamePropsLink(text.SpeakerRoleID, iBagID, iSlotID, ullItemGID);
                }
            }
            else if (text.LinkType == EnmChatContentLinkType.eChatContentLinkType_Pos)
            {
                // A position link with TimeStamp 0 does nothing at all.
                if (text != null && text.TimeStamp != 0)
                {
                    // For example, with TimeStamp 1000, server time 1091 gives 91, which is over
                    // 90, so the link-expired text is shown; server time 1090 is still accepted.
                    int nTime = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                    if (nTime - text.TimeStamp > 90)
                    {
                        //提示 此链接已失效
                        IGameTextManager pIGameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                        if (pIGameTextManager != null)
                        {
                            pIGameTextManager.ShowGameText(ENMGameTextID.TEXTID_CHAT_ENEMY_LIANZHAN_INVALID);
                        }
                    }
                    else
                    {
                        // A map ID of 0 means there is no target, so nothing happens.
                        if (iMapID != 0)
                        {
                            IAutoFindPathSys pIAutoFindPath = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
                            IDungeonManager pIDungeonManager = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
                            IGameTextManager pIGameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                            if (pIAutoFindPath != null && pIDungeonManager!=null)
                            {
                                if(iDungeonID>0)//拥有副本id 说明是在副本之内
                                {
                                    // Pathfinding runs only when the player is in the same dungeon
                                    // the link came from; otherwise the dungeon's name is passed
                                    // into a notice instead.
                                    uint uiCurDungeonID = (uint)pIDungeonManager.GetDungeonID();
                                    //当前副本==聊天的副本==此地图
                                    if (uiCurDungeonID == iDungeonID)
                                    {
                                        // Inside the current dungeon the map argument is -1. For
                                        // example, iPosX 12 becomes 1200.
                                        pIAutoFindPath.AutoFindPath(iPosX * 100, iPosZ * 100, -1, (eCountryType)iCountryID);
                                    }
                                    else//当前副本!=聊天副本 副本无法寻路 提示
                                    {
                                        string txt = pIDungeonManager.GetDungeonName((uint)iDungeonID);
                                        pIGameTextManager.SetCustomStringData(1, txt);
                                        pIGameTextManager.ShowGameText(ENMGameTextID.TEXTID_FINDPATH_DUNGEON_NOPATH);
                                    }
                                }
                                else//正常寻路
                                {
                                    // Outside a dungeon the link's own map ID is passed to
                                    // pathfinding.
                                    pIAutoFindPath.AutoFindPath(iPosX * 100, iPosZ * 100, iMapID, (eCountryType)iCountryID);
                                }
                            }
                        }
                    }
                }
            }
            else if(text.LinkType== EnmChatContentLinkType.eChatContentLinkType_FamilyRefineHelp)
            {
                IFamilySys pIFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                if(pIFamilySys!=null && kFamilyRefineHelpPara!=null)
                {
                    pIFamilySys.OpenFamilyStarHelpHyperlink(kFamilyRefineHelpPara.strRoleName);
                }
            }
            else
            {
                // Links of type eChatNone are ignored. Every other remaining type is passed with
                // its content to the generic Lua handler.
                if(text!=null && text.LinkType!=EnmChatContentLinkType.eChatNone)
                {
                    LuaScriptMgr.Instance.InvokeFunc<string, string, string, string>("CalrinorCallSysFunc", false, "ChatSystem", "OnClickTextLink",text.Content);
                }
            }
            
        }
    }
}
