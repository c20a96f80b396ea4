/*
 * Marks its object to survive scene loads once it awakes.
 */
using UnityEngine;

namespace CyteTia
{
    public class MonsterRoot : MonoBehaviour
    {
        private void Awake()
        {
            DontDestroyOnLoad(this);
        }
    }
}
