/*
 * Detects a hold-then-tap-left gesture with a small state machine of delegates run once per frame:
 * one finger goes down, then, while it stays unmoved, a second finger lands to its left. Start
 * must build the state table before Update calls the current state, and every transition restarts
 * the state timer.
 */
using UnityEngine;

namespace NDebug
{
	public class ContinuousPressGesture : MonoBehaviour
	{
		private delegate void State();

		public float minHoldTimeInterval = 0.5f;

		public GestureAchievedDelegate onGestureAchieved;

		private Finger _keyFinger;

		private State []_states;
		private State _currentState;
		private float _stateStartTime;

		void Start()
		{
			_states = new State[4];
			_states [0] = state_0;
			_states [1] = state_1;
			_states [2] = state_2;
			_states [3] = state_3;

			_currentState = _states [0];
		}

		void Update ()
		{
			_currentState ();
		}

		private void gotoState( int index )
		{
			_currentState = _states [index];
			_stateStartTime = Time.unscaledTime;
		}

		private void clearState()
		{
			gotoState (0);
			_keyFinger = null;
		}

		private bool isStateOverTime()
		{
			return (Time.unscaledTime - _stateStartTime) > minHoldTimeInterval;
		}

		private void state_0()
		{
			if( Input.touchCount == 1 ) //state 0, 1 finger pressed
			{
				_keyFinger = new Finger(Input.GetTouch(0));
				gotoState( 1 );
			}
		}

		private void state_1()
		{
			// Any other touch count, a key finger that has moved, or a second finger to its right
			// falls through to clearState.
			if( Input.touchCount == 1 || Input.touchCount == 2 )
			{
				Finger nextKeyFinger = null;
				for( int i = 0; i < Input.touchCount; ++i )
				{
					Touch touch = Input.GetTouch( i );
					if( touch.fingerId == _keyFinger.touch.fingerId )
					{
						_keyFinger.touch = touch;
					}
					else
					{
						nextKeyFinger = new Finger(touch);
					}
				}

				//最左边的手指处于pressed状态
				if( _keyFinger.touch.phase != TouchPhase.Moved )
				{
					if( nextKeyFinger == null )
					{
						return;
					}

					// Example: with the key finger held at x 300 and a new finger at x 120, 120 <
					// 300, so the new finger becomes the key finger and state 2 is entered; state
					// 2 resets to state 0 on the next frame.
					if( nextKeyFinger.touch.position.x < _keyFinger.touch.position.x )
					{
						_keyFinger = nextKeyFinger;
						gotoState( 2 );
						return;
					}
				}
			}

			clearState();
		}

		private void state_2()
		{
			clearState();
		}

		private void state_3()
		{
			clearState();
		}
	}

	public class Finger
	{
		public Touch touch;

		public Finger( Touch newTouch )
		{
			touch = newTouch;
		}
	}
}
