/*
 * Handles a click on one entry in a list of map targets: it highlights the entry, turns the
 * entry's data into a server position and sends the hero there. m_eNpcType selects how m_objData
 * is read: as NPC distribution info, big-map monster info or a teleporter point. The target is
 * checked against the scene before the hero moves. If the map UI is open, the click also starts
 * automatic path finding, which for NPCs also opens their dialog, and the map redraws its path
 * points.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using net;
using CyteTia;
using CyteTia.Framework;

public class Map_ItemInfo : MonoBehaviour, IPointerClickHandler
{
    //皇帝NPC
    public static uint EmperorNpcQin = 50211;
    public static uint EmperorNpcYang = 50212;
    public static uint EmperorNpcJin = 50213;
    public static uint EmperorNpcYi = 50214;
    public static uint EmperorNpcYou = 50215;

    /// <summary>
    /// Built once per instance in Start from the five static emperor IDs; values written to those
    /// statics afterwards are not seen by this set. OnPointerClick reads it to decide whether to
    /// stop at talking range.
    /// </summary>
    private HashSet<uint> EmperorNpcsSet;

    public object m_objData;
    public bralevan.EnmBigMapNPCType m_eNpcType;

    void Start()
    {
        if (null == EmperorNpcsSet)
        {
            EmperorNpcsSet = new HashSet<uint>();
            EmperorNpcsSet.Clear();
            EmperorNpcsSet.Add(EmperorNpcQin);
            EmperorNpcsSet.Add(EmperorNpcYang);
            EmperorNpcsSet.Add(EmperorNpcJin);
            EmperorNpcsSet.Add(EmperorNpcYi);
            EmperorNpcsSet.Add(EmperorNpcYou);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        //先将其他的高亮隐藏了
        Transform dreamAreaContent = (Transform)this.gameObject.transform.parent;
        int iChildCount = dreamAreaContent.childCount;

        // Resets each sibling that has an Image_Sel child: its highlight is hidden and its Text
        // goes back to the unselected colour (147, 158, 176 out of 255). Siblings without
        // Image_Sel are left as they are. This entry is reset too and then highlighted again
        // below.
        for (int i = 0;i< iChildCount;i++)
        {
            Transform trans = dreamAreaContent.GetChild(i);
            Transform transSel = trans.Find("Image_Sel");
            if (transSel != null)
            {
                transSel.gameObject.SetActive(false);
                Transform textTrans = trans.Find("Text");
                if(textTrans != null)
                {
                    Text text = textTrans.GetComponent<Text>();
                    text.color = new Color(147.0f/255.0f, 158.0f/255.0f, 176.0f/255.0f);
                }
            }
        }

        Transform self = this.gameObject.transform.Find("Image_Sel");
        if(self != null)
        {
            self.gameObject.SetActive(true);
            Text text = this.transform.Find("Text").GetComponent<Text>();
            text.color = new Color(255.0f/255.0f,255.0f/255.0f,255.0f/255.0f);
        }

        //寻路 找到该NPC
        int posX = 0;
        int posZ = 0;
        uint uiNPCID = 0;

        // Each type expects a different payload in m_objData. For NPCs and monsters a payload of
        // the wrong type makes the as-cast yield null, and the target stays at (0, 0).
        if (bralevan.EnmBigMapNPCType.EBIGMAP_NPC == m_eNpcType)
        {
            bralevan.ClientNpcDistributionInfo TmpNpcInfo = m_objData as bralevan.ClientNpcDistributionInfo;
            if (TmpNpcInfo != null)
            {
                posX = TmpNpcInfo.iBirthPosX;
                posZ = TmpNpcInfo.iBirthPosZ;
                uiNPCID = TmpNpcInfo.uiNpcNumber;
                
                if (EmperorNpcsSet.Contains(uiNPCID))
                {
                    //皇帝NPC寻路到会话范围内
                    INPCManager pNPCMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
                    if (null != pNPCMgr)
                    {
                        bralevan.ClientNpcPropertyInfo npcPropInfo = pNPCMgr.GetNpcPropertyInfo(uiNPCID);

                        if (null != npcPropInfo)
                        {
                            // For an emperor the target is shifted by the conversation radius on
                            // both axes, e.g. birth position (5000, 3000) with radius 200 becomes
                            // (5200, 3200).
                            posX = posX + npcPropInfo.ConversationRadius;
                            posZ = posZ + npcPropInfo.ConversationRadius;
                        }
                    }
                }
            }
        }
        else if (bralevan.EnmBigMapNPCType.EBIGMAP_MONSTER == m_eNpcType)
        {
            bralevan.ClientBigMapInfo TMpMapInfo = m_objData as bralevan.ClientBigMapInfo;
            if (TMpMapInfo != null)
            {
                posX = TMpMapInfo.iPosX;
                posZ = TMpMapInfo.iPosZ;
            }
        }
        else if (bralevan.EnmBigMapNPCType.EBIGMAP_POINT == m_eNpcType)
        {
            CyteTia.SceneTeleporterManager.TeleporterInfo TmpPoint = (CyteTia.SceneTeleporterManager.TeleporterInfo)m_objData;
            {
               // The teleporter's 2D vector holds the server x and z in its x and y, truncated to
               // int.
               posX = (int)TmpPoint.m_vPosition.x;
                posZ = (int)TmpPoint.m_vPosition.y;
            }
        }
        
        SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        
        PlayerController playerController = hero.gameObject.GetComponent<PlayerController>();

        if(playerController != null)
        {
            net.Point2D TmpPos = new net.Point2D();
            TmpPos.x = posX;
            TmpPos.z = posZ;

            Vector3 destVec = Vector3.zero;

            // If the scene cannot give a 3D point for the target, a game text is shown and the
            // hero is not moved.
            if (!CyteTia.Scene.Get3DPosFromServer(TmpPos, ref destVec, 1000.0f))
            {
                CyteTia.Framework.Singleton<CyteTia.GameTextManager>.Instance.ShowGameText(CyteTia.ENMGameTextID.TEXTID_MAP_NO_POS);
                return;
            }

            // The hero is moved first; path finding and path drawing below run only while the map
            // UI exists.
            playerController.MoveToPosition(TmpPos);
            GameObject go = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_MapUI);

            if (go != null)
            {
                GameKernel.Get<InputPort>(EServiceType.InputPort).TriggerInputDetect(eInputSenderType.MapClick);
                IAutoFindPathSys AutoPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                ISceneMgr SceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);

                if (AutoPathSys == null || SceneMgr == null)
                {
                    return;
                }

                int CountryID = SceneMgr.GetSceneCountryID();

                // NPC targets use the path call that also opens the NPC dialog, passing uiNPCID;
                // monster and teleporter targets use plain path finding.
                if (bralevan.EnmBigMapNPCType.EBIGMAP_NPC == m_eNpcType)
                {                    
                    AutoPathSys.AutoFindPathAndOpenNPCDialog(TmpPos.x, TmpPos.z, uiNPCID, SceneMgr.GetCurrentSceneID(), (eCountryType)CountryID);
                }
                else
                {
                    AutoPathSys.AutoFindPath(TmpPos.x, TmpPos.z, SceneMgr.GetCurrentSceneID(), (eCountryType)CountryID, null);
                }

                go.GetComponent<Map>().SetPathPoint();
            }
        }
    }
}
