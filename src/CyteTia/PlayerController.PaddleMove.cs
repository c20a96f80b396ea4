using UnityEngine;

namespace CyteTia
{
    public partial class PlayerController : MonoBehaviour
    {
        /// <summary>
        /// Turns the screen-plane stick direction (x, y) into the ground direction (x, 0, y), then
        /// tries the point speed * interval ahead of start, dropped onto the ground, and up to
        /// tryCount - 1 shorter ones, each one tryCount-th of the first interval shorter. Returns the
        /// first point a path reaches, with interval cut to match; Vector3.zero when none does.
        /// </summary>
        private Vector3 getPaddleMovePosition(Vector3 start, float speed, ref Vector3 direction, ref float interval, ref NavMeshPath path, uint tryCount)
        {
            direction = new Vector3(direction.x, 0.0f, direction.y);
            direction.Normalize();
            float step = interval / tryCount;
            for (uint i = 0; i < tryCount; i++)
            {
                Vector3 destination = Scene.Get3DPos(start + direction * (speed * interval));
                if (NavMesh.CalculatePath(transform.position, destination, NavMesh.AllAreas, path) && path.corners.Length >= 2)
                {
                    CalculateNavmeshPath(ref destination, ref path);
                    return destination;
                }
                interval -= step;
            }
            return Vector3.zero;
        }
    }
}
