/*
 * A BaseState subclass with an empty constructor and no overrides.
 */
using UnityEngine;

using CyteTia.Framework;

namespace CyteTia
{
    public class GatherState : BaseState
    {
        public GatherState()
        {

        }
    }
}
