/*
 * Declares a dungeon's lifecycle hooks: setup and teardown, server disconnect and reconnect events
 * per connector type, and game-state transitions.
 */
using CyteTia;
using pelnelix;
using UnityEngine;
using net;
using System.Security.Policy;

namespace CyteTia
{
    public interface IDungeonBase
    {
        void Initialize();
        void UnInitialize();
        void OnSrvDisConnected(eYlmConnectorType type);
        void OnSrvReConnected(eYlmConnectorType type);
        void OnSrvReconnectLogin(eYlmConnectorType type);

        void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId, int param);
    }
}
