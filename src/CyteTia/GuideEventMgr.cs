/*
 * Keeps a static, process-wide map from guide event ids to multicast GameEventHandler delegates,
 * and invokes them on Notify. Finish and cancel ids are converted to event ids before registering
 * or unregistering, and ids with no mapping are silently ignored. Register keeps one copy of a
 * handler per event by removing it before combining it again.
 */
using System.Collections.Generic;

namespace CyteTia
{
    public class GuideEventMgr
    {
        /// <summary>
        /// Keyed by the int value of GuideEventID; a key stays in the map even after all its
        /// handlers are removed.
        /// </summary>
        private static readonly Dictionary<int, GameEventHandler> EventMap =
            new Dictionary<int, GameEventHandler>();

        public static void Register(GuideEventID eventId, GameEventHandler eventHandler)
        {
            var id = (int) eventId;
            // Removing and then combining moves an already-registered handler to the end of the
            // invocation list instead of adding a second copy.
            if (EventMap.ContainsKey(id) && null != eventHandler)
            {
                EventMap[id] = (GameEventHandler)System.Delegate.Remove(EventMap[id], eventHandler);
                EventMap[id] = (GameEventHandler)System.Delegate.Combine(EventMap[id], eventHandler);
            }
            else
            {
                // The first registration for an id stores the handler directly as that key's
                // delegate.
                EventMap.Add(id, eventHandler);
            }
        }

        public static void Unregister(GuideEventID eventId, GameEventHandler eventHandler)
        {
            var id = (int) eventId;
            if (EventMap.ContainsKey(id))
            {
                // Removing the last handler leaves null under the key, which Notify checks before
                // invoking.
                EventMap[id] = (GameEventHandler)System.Delegate.Remove(EventMap[id], eventHandler);
            }
        }

        public static void Register(GuideFinishID eventId, GameEventHandler eventHandler)
        {
            // A finish id without an event mapping registers nothing.
            var guideEventId = ConvertGuideEventID(eventId);
            if (guideEventId == GuideEventID.None)
            {
                return;
            }
            Register(guideEventId, eventHandler);
        }
        
        public static void Register(GuideCancelID cancelID, GameEventHandler eventHandler)
        {
            var guideEventID = ConvertGuideEventID(cancelID);
            if (guideEventID == GuideEventID.None)
            {
                return;
            }
            Register(guideEventID, eventHandler);
        }

        public static void Unregister(GuideFinishID eventId, GameEventHandler eventHandler)
        {
            var guideEventId = ConvertGuideEventID(eventId);
            if (guideEventId == GuideEventID.None)
            {
                return;
            }

            Unregister(guideEventId, eventHandler);
        }

        public static void Unregister(GuideCancelID eventId, GameEventHandler eventHandler)
        {
            var guideEventId = ConvertGuideEventID(eventId);
            if (guideEventId == GuideEventID.None)
            {
                return;
            }

            Unregister(guideEventId, eventHandler);
        }

        /// <summary>
        /// Eight finish ids map to event ids of the same name; every other value maps to None,
        /// which callers treat as "not mapped".
        /// </summary>
        public static GuideEventID ConvertGuideEventID(GuideFinishID id)
        {
            switch (id)
            {
                case GuideFinishID.NewWeapon:
                    return GuideEventID.NewWeapon;
                case GuideFinishID.UIPanelOpen:
                    return GuideEventID.UIPanelOpen;
                case GuideFinishID.TransCountry:
                    return GuideEventID.TransCountry;
                case GuideFinishID.EmperorItemClick:
                    return GuideEventID.EmperorItemClick;
                case GuideFinishID.CWLittleMonsterClick:
                    return GuideEventID.CWLittleMonsterClick;
                case GuideFinishID.CityWarMonsterClick:
                    return GuideEventID.CityWarMonsterClick;
                case GuideFinishID.UIPanelClose:
                    return GuideEventID.UIPanelClose;
                case GuideFinishID.CutFlagBtnClick:
                    return GuideEventID.CutFlagBtnClick;
                default:
                    return GuideEventID.None;
            }
        }

        /// <summary>
        /// Reverse of the finish mapping; event ids outside those eight, such as TaskFinish, give
        /// GuideFinishID.None.
        /// </summary>
        public static GuideFinishID ConvertEventIdToGuideFinishId(GuideEventID id)
        {
            switch (id)
            {
                case GuideEventID.EmperorItemClick:
                    return GuideFinishID.EmperorItemClick;
                case GuideEventID.CWLittleMonsterClick:
                    return GuideFinishID.CWLittleMonsterClick;
                case GuideEventID.CityWarMonsterClick:
                    return GuideFinishID.CityWarMonsterClick;
                case GuideEventID.NewWeapon:
                    return GuideFinishID.NewWeapon;
                case GuideEventID.UIPanelOpen:
                    return GuideFinishID.UIPanelOpen;
                case GuideEventID.UIPanelClose:
                    return GuideFinishID.UIPanelClose;
                case GuideEventID.TransCountry:
                    return GuideFinishID.TransCountry;
                case GuideEventID.CutFlagBtnClick:
                    return GuideFinishID.CutFlagBtnClick;
                default:
                    return GuideFinishID.None;
            }
        }

        /// <summary>
        /// Only TaskFinish has a cancel-to-event mapping.
        /// </summary>
        public static GuideEventID ConvertGuideEventID(GuideCancelID id)
        {
            switch (id)
            {
                case GuideCancelID.TaskFinish:
                    return GuideEventID.TaskFinish;
                default:
                    return GuideEventID.None;
            }
        }

        /// <summary>
        /// Does nothing when no handler was ever registered for the id or all were removed;
        /// handlers receive the event id as an int, followed by the two values.
        /// </summary>
        public static void Notify(GuideEventID eventid, int value1, int value2)
        {
            var id = (int) eventid;
            if (EventMap.ContainsKey(id) && null != EventMap[id])
            {
				EventMap[id].Invoke(id, value1, value2);
            }
        }
    }
}
