using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public enum enmUIScreenEffectType
    {
        /// <summary> 空 </summary>
        None = 0,

        /// <summary> 增加体力 </summary>
        FlowerEffect = 1
    }
}
