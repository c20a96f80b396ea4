/*
 * Turns a click on the map image into a target in server units and acts on it according to the
 * map's current state. The click is converted to a point local to this rect, mapped to world
 * coordinates by the Map component and scaled by 100 into server units. In Normal state a point
 * the scene can resolve to 3D is searched for near the target, and the hero path-finds there
 * through CancelCallBack. In the three war-command states the point goes to the command UI, unless
 * the no-member toggle is on or no point is found. FlyOKCallBack and BuyAndFlyOKCallBack take a
 * Point2D and request a transfer within the current scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using net;
using CyteTia;
using CyteTia.Framework;

public class Map_MiniMap : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Holds the enum's default value until SetState is called; states not listed in the switch in
    /// OnPointerClick ignore clicks.
    /// </summary>
    private ENMMapStat m_eState;
    public MapCmd m_ScriptMapCmd;

    void OnDestroy()
    {
        m_ScriptMapCmd = null;
    }

    public void SetState(ENMMapStat stat)
    {
        m_eState = stat;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        //需注意，EventSystem.current.currentSelectedGameObject ，在自动状态下，如果此时点地图会取到当前移动时点击的UI，主要是避免出现这类情况
        Vector2 localPos;

        // Returns early only when the screen point cannot be projected onto the rect's plane. A
        // click on the plane but outside the rect still yields a local point.
        if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(this.GetComponent<RectTransform>(),
                                                                    eventData.position,
                                                                    eventData.pressEventCamera,
                                                                    out localPos))
        {
            return;
        }

        // 服务器单位：厘米
        GameObject go = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_MapUI);

        if (go != null)
        {
            float worldposX = 0;
            float worldposY = 0;
            Map mapScript = go.GetComponent<Map>();

            // Without a Map component, worldposX and worldposY stay 0 and the target becomes the
            // origin.
            if (mapScript != null)
            {
                mapScript.ConvertPos(localPos.x, localPos.y,out worldposX,out worldposY);
            }

            Point2D Pos = new Point2D();
            // World units are scaled by 100 and truncated, e.g. world (12.345, 6.7) becomes (1234,
            // 670); the world y becomes the server z.
            Pos.x = (int)(worldposX * 100f);
            Pos.z = (int)(worldposY * 100f);

            Vector3 vPos = new Vector3();
            
            switch (m_eState)
            {
                case ENMMapStat.Normal:
                    {
                        // Searches up to 20 rings around the point before giving up with a
                        // no-position text.
                        if (TryGet3DPos(Pos, ref vPos, 20))
                        {
                            CancelCallBack(Pos);                                                        
                        }
                        else
                        {
                            CyteTia.Framework.Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_MAP_NO_POS);
                        }
                    }
                    break;
                case ENMMapStat.CityWarCommand:
                case ENMMapStat.CountryWarCommand:
                case ENMMapStat.EmperorWarCommand:
                    {
                        // With the no-member toggle on, no command is issued and a no-target text
                        // is shown instead.
                        if(m_ScriptMapCmd != null && m_ScriptMapCmd.IsNoMemeberToggleStateOn())
                        {
                            IGameTextManager iManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

                            if (iManager != null)
                            {
                                iManager.ShowGameText(ENMGameTextID.TEXTID_WARCMD_NOTARGETSELECT);
                            }
                        }
                        else if (TryGet3DPos(Pos, ref vPos, 20))
                        {
                            if (go != null)
                            {
                                Map cmdMapScript = go.GetComponent<Map>();
                                if (cmdMapScript != null && cmdMapScript.CmdPanelGo != null)
                                {
                                    MapCmd mapCmd = MapCmd.GetCmdUI();
                                    if (mapCmd != null)
                                    {
                                        // The command receives the unscaled world coordinates, not
                                        // the server-unit Pos.
                                        mapCmd.ReleaseCountryWarCommand(worldposX, worldposY);
                                    }
                                }
                            }
                        }
                        else
                        {
                            IGameTextManager iManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

                            if (iManager != null)
                            {
                                iManager.ShowGameText(ENMGameTextID.TEXTID_WARCMD_OUTOFRANGE);
                            }
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Clears the map's drawn path points, cancels automatic path finding and asks the world map
    /// system for a transfer to the given point in the current scene.
    /// </summary>
    private void FlyOKCallBack(object para)
    {
        GameObject go = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_MapUI);
        if(go != null)
        {
            Map mapScript = go.GetComponent<Map>();
            if (null != mapScript)
            {
                mapScript.ClearAllPathPoint();
            }
        }

        Point2D Pos = (Point2D)para;

        IAutoFindPathSys AutoPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
        ISceneMgr SceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);

        if (AutoPathSys == null || SceneMgr == null)
        {
            return;
        }
        IWorldMapSys worldMapSys = GameKernel.Get<IWorldMapSys>(EServiceType.WorldMapSys);
        if(null != worldMapSys)
        {
            AutoPathSys.Cancel();
            worldMapSys.ReqTransTo(SceneMgr.GetCurrentSceneID(), Pos.x, Pos.z, 0);
        }
       
    }

    private void BuyAndFlyOKCallBack(object para)
    {
        Point2D TmpDestPoint = (Point2D)para;

        SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();

        IAutoFindPathSys AutoPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
        ISceneMgr SceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);

        if (AutoPathSys == null || SceneMgr == null)
        {
            return;
        }

        int CountryID = SceneMgr.GetSceneCountryID();
        int HeroCountryID = hero.Attribute.GetByteAttribute((int)fogs.proto.msg.AttributeType.ATTR_BELONG_COUNTRY_ID);

        // A transfer is requested only when the scene's country equals the hero's own country
        // attribute; in another country's scene the hero path-finds to the point instead.
        if (CountryID == HeroCountryID)
        {
            IWorldMapSys iMapSys = GameKernel.Get<IWorldMapSys>(EServiceType.WorldMapSys);

            if (iMapSys != null)
            {
                iMapSys.ReqTransTo(SceneMgr.GetCurrentSceneID(), TmpDestPoint.x, TmpDestPoint.z, 0);
            }
        }
        else
        {
            AutoPathSys.AutoFindPath(TmpDestPoint.x, TmpDestPoint.z, SceneMgr.GetCurrentSceneID(), (eCountryType)CountryID, null);
        }
    }

    private void CancelCallBack(object para)
    {
        // While the command UI is setting a command, map clicks are refused with a game text.
        if (MapCmd.GetCmdUI() && MapCmd.GetCmdUI().IsSettingCmd())//命令设置中
        {
            GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).ShowGameText(ENMGameTextID.TEXTID_CMD_DONOTSELECTCMD);
            return;
        }

        GameObject go = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_MapUI);

        if (go != null)
        {
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            PlayerController playerController = hero.gameObject.GetComponent<PlayerController>();

            if (playerController != null)
            {
                Point2D TmpPos = (Point2D)para;

                GameKernel.Get<InputPort>(EServiceType.InputPort).TriggerInputDetect(eInputSenderType.MapClick);

                IAutoFindPathSys AutoPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                ISceneMgr SceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);

                if (AutoPathSys == null || SceneMgr == null)
                {
                    return;
                }
                // In the QunYing battle the path is requested with scene ID -1 and the hero's own
                // country type, instead of the current scene and its country.
                if (WarBattleSystem.IsInQunYingBattle())
                {
                    AutoPathSys.AutoFindPath(TmpPos.x, TmpPos.z, -1, eCountryType.SelfCountry, null);
                }
                else
                {
                    int CountryID = SceneMgr.GetSceneCountryID();
                    AutoPathSys.AutoFindPath(TmpPos.x, TmpPos.z, SceneMgr.GetCurrentSceneID(), (eCountryType)CountryID, null);
                }
            }
        }
    }

    /// <summary>
    /// Probes the scene for a 3D point at pos, then in rings of growing distance around it. For
    /// ring i, from 1 to iRange, the offset d is i * 100. The probes run in the order (x, z+d), (x,
    /// z-d), (x-d, z), (x+d, z), (x+d, z+d), (x-d, z-d), (x-d, z+d), (x+d, z-d), returning true at
    /// the first hit with outPos filled. With iRange 20 this is at most 161 probes, reaching 2000
    /// server units out.
    /// </summary>
    private bool TryGet3DPos(Point2D pos,ref Vector3 outPos,int iRange)
    {
        if (CyteTia.Scene.Get3DPosFromServer(pos, ref outPos, 1000.0f))
        {
            return true;
        }

        for (int i = 1; i <= iRange; i++)
        {
            pos.z = pos.z + i * 100;
            if (CyteTia.Scene.Get3DPosFromServer(pos, ref outPos, 1000.0f))
            {
                return true;
            }
            // Undo the +d step, then step -d to reach (x, z-d).
            pos.z = pos.z - i * 100;
            pos.z = pos.z - i * 100;
            if (CyteTia.Scene.Get3DPosFromServer(pos, ref outPos, 1000.0f))
            {
                return true;
            }
            pos.z = pos.z + i * 100;

            pos.x = pos.x - i * 100;
            if (CyteTia.Scene.Get3DPosFromServer(pos, ref outPos, 1000.0f))
            {
                return true;
            }
            pos.x = pos.x + i * 100;
            pos.x = pos.x + i * 100;
            if (CyteTia.Scene.Get3DPosFromServer(pos, ref outPos, 1000.0f))
            {
                return true;
            }
            pos.x = pos.x - i * 100;

            // From the centre to the first diagonal corner; each later diagonal first steps back
            // to the centre, then on to the next corner.
            pos.x = pos.x + i * 100;
            pos.z = pos.z + i * 100;
            if (CyteTia.Scene.Get3DPosFromServer(pos, ref outPos, 1000.0f))
            {
                return true;
            }

            pos.x = pos.x - i * 100;
            pos.z = pos.z - i * 100;
            pos.x = pos.x - i * 100;
            pos.z = pos.z - i * 100;
            if (CyteTia.Scene.Get3DPosFromServer(pos, ref outPos, 1000.0f))
            {
                return true;
            }

            pos.x = pos.x + i * 100;
            pos.z = pos.z + i * 100;
            pos.x = pos.x - i * 100;
            pos.z = pos.z + i * 100;
            if (CyteTia.Scene.Get3DPosFromServer(pos, ref outPos, 1000.0f))
            {
                return true;
            }

            pos.x = pos.x + i * 100;
            pos.z = pos.z - i * 100;
            pos.x = pos.x + i * 100;
            pos.z = pos.z - i * 100;
            if (CyteTia.Scene.Get3DPosFromServer(pos, ref outPos, 1000.0f))
            {
                return true;
            }

            // Return to the centre so the next ring is measured from the original point.
            pos.x = pos.x - i * 100;
            pos.z = pos.z + i * 100;
        }
        return false;
    }
}
