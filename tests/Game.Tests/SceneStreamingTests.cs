using System;
using System.Collections.Generic;
using System.IO;
using CyteTia;
using CyteTia.Framework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The dynamic scene's cells around a position, as SceneDynamicObjectManagerEX asks the native plug-in for
    /// them.
    /// </summary>
    public class SceneStreamingTests : IDisposable
    {
        public void Dispose()
        {
            GameKernel.Shutdown();
        }

        [Fact]
        public void PreloadShowsTheCellsWithinTheRadiiOfThePositionsCell()
        {
            GameKernel.Create(new ServiceTestInstaller()
                .Add(EServiceType.NetworkSys, new NetworkSys())
                .Add(EServiceType.YLDebugInfo, new YLDebugInfo())
                .Add(EServiceType.ActorManager, new ActorManager()));
            SceneDynamicObjectManagerEX scene = new SceneDynamicObjectManagerEX();
            // A dynamicEx file of a 10 x 10 grid of 10-unit cells from (0, 0) with no objects: version, start x
            // and z, unit x and z, cell counts x and z, object count.
            MemoryStream data = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(data);
            foreach (int value in new int[] { 0, 0, 0, 10, 10, 10, 10, 0 })
            {
                writer.Write(value);
            }
            data.Position = 0;
            Assert.True(scene.LoadStreamData(data));
            scene.m_dataLoaded = true;

            // Cell (0, 1); the default radii: 2 in view, LOD2 within 1.
            scene.PreLoadScene(new Vector3(5f, 0f, 15f), false, false);

            List<int> inView = new List<int>();
            List<int> lod2 = new List<int>();
            foreach (SubScenePart part in scene.m_DynamicSceneData)
            {
                if (part.m_InView)
                {
                    inView.Add(part.m_partIndex);
                }
                if (part.m_lstSubRoot[(int)eDynamicSceneLayerDef.LOD2].m_Enable)
                {
                    lod2.Add(part.m_partIndex);
                }
            }
            Assert.Equal(new int[] { 0, 1, 2, 10, 11, 12, 20, 21, 22, 30, 31, 32 }, inView);
            Assert.Equal(new int[] { 0, 1, 10, 11, 20, 21 }, lod2);
        }
    }
}
