/*
 * Holds a transform together with a total time and a remaining time.
 */
using UnityEngine;

public class ClockStruct {
    public Transform transform;
    public uint totalTime;
    public uint leftTime;
}
