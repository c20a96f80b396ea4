using DG.Tweening;
using UnityEngine;
using CyteTia.Framework;

/// <summary>
/// Game root based on C# singleton which should be attached to singleton game object in other word there's life duty
/// to care about!
/// </summary>

public class SingletonRoot : MonoSingleton<SingletonRoot>
{

	/// <summary>
	/// The instance is still registered and initialised only in the base Awake.
	/// </summary>
	public SingletonRoot()
	{
	}
}
