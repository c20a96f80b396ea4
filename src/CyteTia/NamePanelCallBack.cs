/*
 * Plain data holder pairing a GameObject with two flags, a name and an id.
 */
using UnityEngine;

namespace CyteTia
{
    public class NamePanelCallBack
    {
        public GameObject Go;
        public bool bSetName;
        public bool bEnable;
        public string name;
        public int id;

    }
}
