/*
 * Stores one test hit-point value, default 10, shown in the Unity Inspector.
 */
using UnityEngine;

namespace CyteTia
{
    public class CharactorDataSample : MonoBehaviour
    {
        [Header("测试生命值")]
        public float hp = 10;
    }
}//CyteTia
