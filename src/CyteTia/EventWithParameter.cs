/*
 * Serializable UnityEvent subclasses with a bool or int argument, so Unity can serialize them as
 * fields.
 */
using System;
using UnityEngine.Events;
using UnityEngine.Serialization;

namespace CyteTia
{
    [Serializable]
    public class YLBoolEvent : UnityEvent<bool>
    {
        public YLBoolEvent()
        { 
        }
    }

	
    [Serializable]
    public class YLIniEvent : UnityEvent<int>
    {
        public YLIniEvent()
        { 
        }
    }
	
}
