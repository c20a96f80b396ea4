// Part of the start program (stands for the map scene files): each map of the map table loads as its ground alone.
using System.Collections.Generic;
using UnityEngine;
using CyteTia;
using pelnelix;

namespace GameStart
{
    public static class MapScenes
    {
        /// <summary>
        /// Scene names are the maps' szMapFileName, read as SceneMgr reads them; no table, no maps.
        /// The ground is a flat box at height 0 on layer 9 (LogicStageLayer), the layer the game casts down onto.
        /// </summary>
        public static void Register()
        {
            BinStringTable names;
            List<MapConf> maps = BinFileLoader.SyncLoadBinData<MapConf>("BinFile/map/s_map_conf.bin", out names);
            if (maps == null || names == null)
            {
                return;
            }
            foreach (MapConf map in maps)
            {
                string name = names.GetStringByID(map.szMapFileName);
                if (!string.IsNullOrEmpty(name))
                {
                    Engine.RegisterScene(name, BuildGround);
                }
            }
        }

        static void BuildGround()
        {
            GameObject ground = new GameObject("Ground");
            ground.layer = (int)LayerDef.LogicStageLayer;
            ground.AddComponent<BoxCollider>().size = new Vector3(GroundSize, 0f, GroundSize);
        }

        const float GroundSize = 10000f;
    }
}
