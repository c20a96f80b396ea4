/*
 * Empty MonoBehaviour; adding it to an object adds no behaviour.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;


public class SceneInit : MonoBehaviour {
}
