/*
 * Holds the name label and icon box for one consignment entry.
 */
using UnityEngine;
using UnityEngine.UI;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    public class ConsignSimpleItem : MonoBehaviour
    {
        public Text Name;
        public IconBox Icon;

        void OnDestroy()
        {
            Icon = null;
            Name = null;
        }
    }
}
