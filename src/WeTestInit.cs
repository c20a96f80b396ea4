/*
 * Unity component whose Start method is empty, so attaching it has no effect.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class WeTestInit : MonoBehaviour
{
    void Start()
    {

    }
}
