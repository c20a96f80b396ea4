/*
 * Static helpers that connect world positions with the ground, with server coordinates and with
 * tagged scene objects. Server positions arrive as integer hundredths on the x/z plane and are
 * divided by 100. They are then snapped onto the ground by a downward ray against layer 9 or a
 * given layer, and the reverse conversion multiplies by 100 and truncates. Other helpers find
 * active tagged objects that carry a PlayerPort, measure horizontal distances (partly through a
 * native squared-distance function), move objects with their NavMeshAgent paused, test layer bits
 * and relabel a hierarchy's layers. No state is kept between calls, and each result comes from the
 * scene at call time.
 */
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class Scene
    {
        /// <summary>
        /// Resolved from the native CyteTia library when first called, so a missing library shows
        /// up only when one of the CalculateSquaredDist2D overloads runs.
        /// </summary>
        [System.Runtime.InteropServices.DllImport ("CyteTia")]
        public static extern float CalculateSquared(float diffX, float DiffZ);

        /// <summary>
        /// Takes the four corners of the bounds' horizontal cross-section at the center's height.
        /// It returns true if any corner lies strictly in front of the plane through pos
        /// perpendicular to dir; dir need not be normalized, since only the sign of each dot
        /// product matters. Example: pos at the origin, dir +z and a box of size 4 centered at
        /// (0,0,-1) give corners at z=1 and z=-3, so the z=1 corners make it true.
        /// </summary>
        public static bool TestPlanesAABB(Vector3 pos, Vector3 dir, Bounds bounds)
        {
            bool bRet = false;
            Vector3 _p1 = bounds.center + new Vector3(bounds.size.x, 0, bounds.size.z) * 0.5f;
            Vector3 _p2 = bounds.center + new Vector3(bounds.size.x, 0, -bounds.size.z) * 0.5f;
            Vector3 _p3 = bounds.center + new Vector3(-bounds.size.x, 0, bounds.size.z) * 0.5f;
            Vector3 _p4 = bounds.center + new Vector3(-bounds.size.x, 0, -bounds.size.z) * 0.5f;

            Vector3 _camToP1 = _p1 - pos;
            Vector3 _camToP2 = _p2 - pos;
            Vector3 _camToP3 = _p3 - pos;
            Vector3 _camToP4 = _p4 - pos;

            if (Vector3.Dot(dir, _camToP1) > 0.0f || Vector3.Dot(dir, _camToP2) > 0.0f
                || Vector3.Dot(dir, _camToP3) > 0.0f || Vector3.Dot(dir, _camToP4) > 0.0f)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Returns the first active HeroPlayer-tagged object that has a PlayerPort, or null when
        /// none qualifies; among several, the winner depends on the order FindGameObjectsWithTag
        /// returns.
        /// </summary>
        public static GameObject GetHeroByTag()
        {
            //有可能 PlayerPort 不存在
            GameObject[] objs = GameObject.FindGameObjectsWithTag("HeroPlayer");
            for(int i=0; i<objs.Length; i++)
            {
                if (objs[i].activeSelf)
                {
                    PlayerPort p = objs[i].GetComponent<PlayerPort>();
                    if (p != null)
                    {
                        return objs[i];
                    }
                }
            }
            return null;           
        }


        /// <summary>
        /// Appends to the caller's list without clearing it, so repeated calls accumulate. Objects
        /// must be active and carry a PlayerPort, and the radius test uses full 3D distance
        /// including height, inclusive at the boundary.
        /// </summary>
        public static void GetUnitsByRadius(List<GameObject> selecteds, Vector3 hostPos, float radius, bool includePlayer)
        {
            foreach (GameObject obj in GameObject.FindGameObjectsWithTag("AIPlayer"))           
            {
                if (!obj.activeSelf)
                    continue;
                PlayerPort p = obj.GetComponent<PlayerPort>();
                if (p != null)
                {
                    Vector3 diff = obj.transform.position - hostPos;
                    if (diff.magnitude <= radius)
                        selecteds.Add(obj);

                }
            }

            // Player-tagged objects are scanned only on request, with the same active, PlayerPort
            // and radius checks.
            if (includePlayer)
            {
                foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Player"))                
                {
                    if (!obj.activeSelf)
                        continue;
                    PlayerPort p = obj.GetComponent<PlayerPort>();
                    if (p != null)
                    {
                        Vector3 diff = obj.transform.position - hostPos;
                        if (diff.magnitude <= radius)
                            selecteds.Add(obj);
                    }
                }
            }
        }

        /// <summary>
        /// The ray starts rayLength/2 above the point and runs down rayLength, so the default 1000
        /// covers heights from y+500 to y-500 against layer 9. On a miss the input comes back
        /// unchanged, which the caller cannot tell apart from a hit at that spot; the ref overload
        /// below reports whether it hit.
        /// </summary>
        public static Vector3 Get3DPos(Vector3 postion, float rayLength = 1000f)
        {
            Vector3 returnPos = postion;

            RaycastHit hit;
            //*************************************************  
            //调用射线所需的参数需要注意，射线起点是最重要的，可以选择把怪物向上偏移一定量来带入  
            //*************************************************  
            if (Physics.Raycast(new Vector3(returnPos.x, returnPos.y + (rayLength / 2), returnPos.z), Vector3.down, out hit, rayLength, 1 << 9))
            {
                returnPos = hit.point;
            }
            return returnPos;
        }

        /// <summary>
        /// Same ray as the overload above, but outPosition is set to the input first, so it holds a
        /// usable value even when the return is false.
        /// </summary>
        public static bool Get3DPos(Vector3 postion, ref Vector3 outPosition,  float rayLength = 1000f)
        {
            bool bRet = false;
            outPosition = postion;

            RaycastHit hit = new RaycastHit();
            //*************************************************  
            //调用射线所需的参数需要注意，射线起点是最重要的，可以选择把怪物向上偏移一定量来带入  
            //*************************************************   
            if (Physics.Raycast(new Vector3(postion.x, postion.y + (rayLength / 2), postion.z), Vector3.down, out hit, rayLength, 1 << 9))
            {
                outPosition = hit.point;
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Same as Get3DPos, but the given layer index is turned into a one-bit mask instead of
        /// layer 9.
        /// </summary>
        public static Vector3 Get3DPosOnLayer(Vector3 position, int layer, float rayLength = 1000f)
        {
            Vector3 returnPos = position;
            RaycastHit hit = new RaycastHit();
            //*************************************************  
            //调用射线所需的参数需要注意，射线起点是最重要的，可以选择把怪物向上偏移一定量来带入  
            //*************************************************  
            if (Physics.Raycast(new Vector3(returnPos.x, returnPos.y + (rayLength / 2), returnPos.z), Vector3.down, out hit, rayLength, 1 << layer))
            {
                returnPos = hit.point;
            }
            return returnPos;
        }

        /// <summary>
        /// Example: (1250, -300) becomes (12.5, 0, -3) before snapping; y starts at 0, so the
        /// default ray covers heights -500 to 500.
        /// </summary>
        public static Vector3 Get3DPosFromServer(Point2D pos, float rayLength = 1000f)
        {
            Vector3 serverPos = Vector3.zero;
            serverPos.x = pos.x / 100.0f;
            serverPos.z = pos.z / 100.0f;
            return Get3DPos(serverPos, rayLength);
        }

        public static Vector3 Get3DPosFromServer(int x, int z, float rayLength = 1000f)
        {
            Vector3 serverPos = Vector3.zero;
            serverPos.x = x / 100.0f;
            serverPos.z = z / 100.0f;
            return Get3DPos(serverPos, rayLength);
        }

        /// <summary>
        /// Only x and z of outPos are overwritten, so the caller's existing y decides where the ray
        /// is centered. The vector is also passed by value as the first argument, so reading and
        /// writing the same variable does not interfere.
        /// </summary>
        public static bool Get3DPosFromServer(int x, int z, ref Vector3 outPos, float rayLength = 1000f)
        {
            outPos.x = x / 100.0f;
            outPos.z = z / 100.0f;
            return Get3DPos(outPos, ref outPos, rayLength);
        }

        /// <summary>
        /// Point2D variant of the overload above, with the same dependence on the y already held in
        /// outPos.
        /// </summary>
        public static bool Get3DPosFromServer(Point2D pos, ref Vector3 outPos, float rayLength = 1000f)
        {
            outPos.x = pos.x / 100.0f;
            outPos.z = pos.z / 100.0f;
            return Get3DPos(outPos, ref outPos, rayLength);
        }

        /// <summary>
        /// Scales by 100 and truncates toward zero, so 12.345 gives 1234 and -0.019 gives -1; y is
        /// dropped.
        /// </summary>
        public static Point2D Get2DPosForServer(Vector3 pos3D)
        {
            Point2D pos2d = new Point2D();
            float x = pos3D.x * 100;
            float z = pos3D.z * 100;
            pos2d.x = (int) x;
            pos2d.z = (int)z;
            
            return pos2d;
        }

        /// <summary>
        /// Converts without any raycast, leaving y at 0.
        /// </summary>
        public static Vector3 Transfer2DPosToVecter3(Point2D pos2D)
        {
            Vector3 serverPos = Vector3.zero;
            serverPos.x = pos2D.x / 100.0f;
            serverPos.z = pos2D.z / 100.0f;
            return serverPos;
        }

        /// <summary>
        /// Squared horizontal distance, computed by the native CyteTia library; y is ignored.
        /// </summary>
        public static float CalculateSquaredDist2D(Vector3 a, Vector3 b)
        {
            float DiffX = a.x - b.x;
            float DiffZ = a.z - b.z ;
            float fSqrDist = Scene.CalculateSquared(DiffX, DiffZ);                       
            return fSqrDist;
        }

        /// <summary>
        /// a and b are copies, so zeroing y here leaves the caller's vectors untouched.
        /// </summary>
        public static float CalculateDist2D(Vector3 a, Vector3 b)
        {
            a.y = 0;
            b.y = 0;
            return Vector3.Distance(a, b);
        }

        /// <summary>
        /// Differences here are in server units (hundredths of a world unit), so the result is on a
        /// different scale from the Vector3 overload, and any threshold compared with it must use
        /// the same units.
        /// </summary>
        public static float CalculateSquaredDist2D(Point2D a, Point2D b)
        {
            float DiffX = a.x - b.x;
            float DiffZ = a.z - b.z;
            float fSqrDist = Scene.CalculateSquared(DiffX, DiffZ);
            return fSqrDist;
        }


        /// <summary>
        /// Advances along the normalized direction by speed*delTime, then snaps to layer-9 ground;
        /// a zero direction normalizes to zero, so the start position is simply snapped. Example:
        /// start (0,0,0), direction (3,0,4), speed 2 and delTime 0.5 move 1 unit to (0.6,0,0.8).
        /// </summary>
        public static Vector3 CalculatePosition(Vector3 startPos, Vector3 direction, float speed, float delTime)
        {
            Vector3 pos = Vector3.zero;
            pos = startPos + direction.normalized * speed * delTime;
            pos = Scene.Get3DPos(pos);
            return pos;
        }

        /// <summary>
        /// Tries the target and then points 0.5 units left, right, forward and back, in that order,
        /// and keeps the first one that finds ground on layer 9.
        /// </summary>
        public static void ResetGameObjectPostion(GameObject go, Vector3 pos)
        {
            bool bRet = false;

            Vector3 offsetPos = pos;

            Vector3[] poss = new Vector3[5];
            poss[0] = pos;
            poss[1] = pos + Vector3.left * 0.5f;
            poss[2] = pos + Vector3.right * 0.5f;
            poss[3] = pos + Vector3.forward * 0.5f;
            poss[4] = pos + Vector3.back * 0.5f;

            for (int i = 0; i < poss.Length; i++)
            {
                bRet = Get3DPos(poss[i], ref offsetPos);
                if (bRet)
                    break;
            }

            if (go == null)
                return;

            // The agent is disabled while the transform is set, so it does not hold the object at
            // its old spot on the NavMesh; enabling it again lets it carry on from the new
            // position.
            NavMeshAgent agent = go.GetComponent<NavMeshAgent>();
            if (agent != null)
                agent.enabled = false;
            go.transform.position = offsetPos;
            if (agent != null)
                agent.enabled = true;

        }

        public static bool CheckClose2D(Vector3 origin, Vector3 tarPos, float limitation)
        {
            bool bCan = false;

            // origin is a copy, and giving it the target's height makes the test horizontal only.
            // The comparison is strict, so origin (0,5,0) and target (3,0,4) with limitation 5
            // return false.
            origin.y = tarPos.y;

            float distance = Vector3.Distance(origin, tarPos);

            if (distance < limitation)
            {
                bCan = true;
            }


            return bCan;

        }
        public static bool CheckClose2D(Vector2 origin, Vector2 tarPos, float limitation) 
        {
            bool bCan = false;

            // Compares the two given components directly, with the same strict limit.
            float distance = Vector2.Distance(origin, tarPos);

            if (distance < limitation)
            {
                bCan = true;
            }

            return bCan;

        }

        public static string GetSceneNameByID(int iSceneID)
        {
            // Looks up the map's config row by scene ID through the DataCenter service, then
            // resolves that row's name ID through the table's binary string table.
            var mapInfo = (pelnelix.MapConf)((IDataCenter)GameKernel.Get(EServiceType.DataCenter)).GetTableData<pelnelix.MapConf>((uint)iSceneID, 0u);
            BinStringTable stringTable = ((IDataCenter)GameKernel.Get(EServiceType.DataCenter)).GetBinStringTable<pelnelix.MapConf>();
            return stringTable.GetStringByID(mapInfo.szMapName);
        }

        /// <summary>
        /// Converts a NavMeshLayerDef value to a bit index before testing the mask. Value 0 is
        /// never included, 1 to 3 map to bits 0 to 2, 4 maps to bit 31, and values above 4 drop by
        /// two, so 5 maps to bit 3. A mask of -1 returns false before any bit is tested.
        /// </summary>
        public static bool IsIncludeLayer(int mask, NavMeshLayerDef layerDef)
        {
            bool bRet = false;
            if (mask == -1) return bRet;
            int layer = (int)layerDef;
            if (layer == 0) return bRet;
            else if (layer == 4) layer = 31;
            else if (layer > 3) layer -= 2;
            else layer -= 1;
            if ((mask & (1 << layer)) != 0) bRet = true;
            return bRet;
        }

        public static void SetGameObjectLayer(GameObject go, LayerDef layer)
        {
            if (go == null)
                return;

            // Without the includeInactive flag, GetComponentsInChildren returns the root and only
            // its active children, so inactive children keep their old layer.
            Transform[] trans = go.GetComponentsInChildren<Transform>();

            if(trans != null)
            {
                int count = trans.Length;
                for(int i = 0; i < count; i++)
                {
                    trans[i].gameObject.layer = (int)layer;
                }
            }
        }
    }
}
