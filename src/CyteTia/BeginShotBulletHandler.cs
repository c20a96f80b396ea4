/*
 * Declares one callback taking the shooting GameObject as sender.
 */
namespace CyteTia
{
	public delegate void BeginShotBulletHandler(UnityEngine.GameObject sender);
}
