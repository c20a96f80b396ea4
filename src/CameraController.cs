using System.Collections.Generic;
using UnityEngine;
using CyteTia;

/// <summary>
/// Converts touch input into camera rotation (one tracked finger) or pinch zoom (two or more),
/// never tracking the finger held on the GamePaddle.
/// </summary>
public class CameraController
{
    ISceneCamera m_Camera;
    Vector2 m_OldMousePosition;
    readonly Vector2[] oldPos = new Vector2[2];
    readonly Vector2[] newPos = new Vector2[2];

    // first key store fingerId, store position to calculate move magnitude
    Dictionary<int, Vector2> m_CameraFingers = new Dictionary<int, Vector2>();

    public CameraController()
    {
    }

	/// <summary>
	/// Rebuilds the tracked finger set from the touches present now; m_Camera must be set first, as
	/// it is used here without a null check.
	/// </summary>
	public void StartChangeCamera()
    {
        m_CameraFingers.Clear();
        // With a single touch it is tracked even if it is the paddle finger; the paddle is only
        // filtered when two or more touches exist.
        if (Input.touchCount == 1)
        {
            m_CameraFingers.Add(Input.GetTouch(0).fingerId,Input.GetTouch(0).position);
        }  
        else if (Input.touchCount >= 2)
        {
            // -1 never matches a real fingerId, so nothing is skipped when the paddle is absent or
            // not pressed.
            int nPadFingerID = -1;
            if (GamePaddle.Instance() != null&&GamePaddle.Instance().IsPressing())
            {
                nPadFingerID = GamePaddle.Instance().PressFingerID;
            }
            for (int i = 0; i < Input.touchCount; ++i)
            {
                Touch nTouch = Input.GetTouch(i);
                int nTouchID = nTouch.fingerId;
                if (nTouchID != nPadFingerID)
                {
                    m_CameraFingers.Add(nTouchID, Input.GetTouch(i).position);
                }
            }
        }
        m_Camera.StartChangeCamera();
	}

    /// <summary>
    /// Call once per frame after StartChangeCamera; rotation and zoom are fed with deltas between
    /// consecutive frames.
    /// </summary>
    public void ProcessChangeCamera()
    {
        if (m_Camera == null)
        {
            return;
        }
        if (m_CameraFingers.Count == 1)
        {
            foreach (Touch eachTouch in Input.touches)
            {
                if (m_CameraFingers.ContainsKey(eachTouch.fingerId))
                {
                    m_Camera.ChangeCamera(m_CameraFingers[eachTouch.fingerId], eachTouch.position);
                    // Storing the new position makes the next ChangeCamera call receive only this
                    // frame's movement.
                    m_CameraFingers[eachTouch.fingerId] = eachTouch.position;
                    break;
                }
            }
        }
        else if (m_CameraFingers.Count >= 2)
        {
            // Reset so the distances below read zeros, not last frame's pair, when fewer than two
            // tracked fingers are found.
            oldPos[0].Set(0.0f, 0.0f);
            oldPos[1].Set(0.0f, 0.0f);
            newPos[0].Set(0.0f, 0.0f);
            newPos[1].Set(0.0f, 0.0f);
            int n = 0;
            for (int i = 0; i < Input.touchCount; ++i)
            {
                Touch eachTouch = Input.touches[i];
                if (m_CameraFingers.ContainsKey(eachTouch.fingerId))
                {
                    oldPos[n] = m_CameraFingers[eachTouch.fingerId];
                    newPos[n] = eachTouch.position;
                    m_CameraFingers[eachTouch.fingerId] = eachTouch.position;
                    ++n;
                    // Only the first two tracked fingers form the pinch; any more are updated on
                    // later frames only as they move into the first two.
                    if (n >= 2)
                    {
                        break;
                    }
                }
            }
            float oldDistance = Vector2.Distance(oldPos[0], oldPos[1]);
            float newDistance = Vector2.Distance(newPos[0], newPos[1]);
            // Positive when fingers spread apart, negative when they pinch; e.g. a gap growing
            // from 100 to 130 pixels gives Zoom(30).
            m_Camera.Zoom(newDistance -oldDistance);
        }
        // Runs after rotation or zoom so a finger lifting this frame still contributes its last
        // movement before it is dropped.
        for (int i = 0; i < Input.touchCount; ++i)
        {
            Touch eachTouch = Input.touches[i];
            if (m_CameraFingers.ContainsKey(eachTouch.fingerId))
            {
                if (eachTouch.phase == TouchPhase.Ended || eachTouch.phase == TouchPhase.Canceled)
                {
                    if (m_CameraFingers.ContainsKey(eachTouch.fingerId))
                    {
                        m_CameraFingers.Remove(eachTouch.fingerId);
                    }
                }
            }
            else
            {
                // New fingers join tracking mid-gesture, so lifting one of two fingers drops to
                // rotation and touching again resumes zoom.
                if(eachTouch.phase != TouchPhase.Ended &&eachTouch.phase != TouchPhase.Canceled&&eachTouch.fingerId !=GamePaddle.Instance().PressFingerID)
                {
                    m_CameraFingers.Add(eachTouch.fingerId, eachTouch.position);
                }

            }
        }
    }
    public ISceneCamera Camera
    {
        get
        {
            return m_Camera;
        }
        set
        {
            m_Camera = value;
        }
    }
}
