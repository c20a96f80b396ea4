/*
 * Declares a single hook that drops a loot box for an actor when it dies.
 */
using CyteTia.Framework;
using CyteTia.Framework;
using pelnelix;
using DataCenter;
using bralevan;
using net;

namespace CyteTia
{
    public interface ILootManager
    {
        void DropBoxOnActorDie(SceneActor actor);
    }
}
