// Stand-in for the Unity image effects' FastBloom: the bloom on the scene camera (the stand-in engine draws no post effects).
using UnityEngine;

/// <summary>
/// Bloom post effect of the scene camera; PerformanceDetector enables it by the quality settings.
/// </summary>
public class FastBloom : MonoBehaviour
{
}
