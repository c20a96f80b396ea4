/*
 * Pairs an animation object with its effect object for one QTE.
 */
using UnityEngine;

namespace CyteTia
{
    public class QTEData
    {
        public GameObject  aniObject;
        public GameObject  effectObject;
    }
}
