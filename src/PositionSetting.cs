using UnityEngine;

/// <summary>
/// Moves its transform to stored preset local positions. Set() remembers the current position
/// before jumping to the first preset, and Restore returns to that position; before any Set() call
/// it gives Vector3.zero.
/// </summary>
public class PositionSetting : MonoBehaviour
{
    public Vector3[] _position;
    private Vector3 _old;

    public void Set(int index)
    {
        if (_position == null || index < 0 || index >= _position.GetLength(0))
            return;
        transform.localPosition = _position[index];
    }

    public void Set()
    {
        if (_position == null)
            return;

        _old = transform.localPosition;
        transform.localPosition = _position[0];
    }

    public void Restore()
    {
        transform.localPosition = _old;
    }
}
