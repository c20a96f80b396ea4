/*
 * Plays audio events in response to guide events, using the AudioEventData table. Init prefers a
 * copy in the persistent data path, read synchronously. Otherwise it asks BinFileLoader for the
 * bundled copy in streaming assets and continues in a callback. Both routes end in EventMapInit,
 * which groups entries by eventID and registers OnEvent once per distinct id. OnEvent then plays
 * every entry of the fired id whose two params match the event's.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class AudioEventHandler
{
    AudioEventData _audioEventData;

    /// <summary>
    /// Maps eventID to its entries, kept in table order.
    /// </summary>
    Dictionary<int, List<AudioEventData.AudioEventInfo>> _audioEventMap = new Dictionary<int, List<AudioEventData.AudioEventInfo>>();

    public AudioEventHandler()
    {
 
    }

    public void Init()
    {
        LoadConfig();
    }

    public void Uninit()
    {
    }

    void LoadConfig()
    {
        // The persistent copy overrides the bundled one whenever it exists.
        string tmpAudioEventPath = Application.persistentDataPath + "/BinFile/sound/AudioEventData.xml";
        string resPath = Application.streamingAssetsPath + "/BinFile/sound/AudioEventData.xml";
        bool bTmpExists = File.Exists(tmpAudioEventPath);
        if (bTmpExists)
        {
            _audioEventData = AudioEventData.LoadFromXMLFile(tmpAudioEventPath);
            DataLoaded();
        }
        else
        {
            // OnDataLoaded runs when the bytes arrive, so the map stays empty until then.
            BinFileLoader.LoadBinFileRawBytes(resPath, OnDataLoaded);
        }
    }

    void OnDataLoaded(byte[] rawBytes)
    {
        _audioEventData = AudioEventData.LoadFromBytes(rawBytes);
        EventMapInit();
    }

    void DataLoaded()
    {
        EventMapInit();
    }

    void OnAudioEventDataLoaded(object data, string resName, string error)
    {
        if (String.IsNullOrEmpty(error) && data != null)
        {
            _audioEventData = data as AudioEventData;
            if (_audioEventData != null)
            {
                EventMapInit();
            }
        }
    }

    void EventMapInit()
    {
        // The map is rebuilt from scratch on each call.
        _audioEventMap.Clear();

        for (int i = 0; i < _audioEventData.AudioEventList.Count; i++)
        {
            List<AudioEventData.AudioEventInfo> eventInfos = null;
            var eventInfo = _audioEventData.AudioEventList[i];
            _audioEventMap.TryGetValue(eventInfo.eventID, out eventInfos);
            // For eventIDs 5, 5, 7 this builds key 5 with two entries and key 7 with one.
            if (eventInfos == null)
            {
                eventInfos = new List<AudioEventData.AudioEventInfo>();
                eventInfos.Add(eventInfo);
                _audioEventMap.Add(eventInfo.eventID, eventInfos);
                // Registering only on an id's first entry hooks OnEvent once per id, even when
                // several entries share it.
                GuideEventMgr.Register((GuideEventID)_audioEventData.AudioEventList[i].eventID, OnEvent);
            }
            else
            {
                eventInfos.Add(eventInfo);
            }
        }
    }

    void EventReg()
    {
        
    }

    void OnEvent(int eventId, int param1, int param2)
    {
        List<AudioEventData.AudioEventInfo> eventInfos;
        _audioEventMap.TryGetValue(eventId, out eventInfos);
        
        // Ids with no entries are ignored.
        if (eventInfos == null)
        {
            return;
        }

        for (int i = 0; i < eventInfos.Count; i++)
        {
            var eventInfo = eventInfos[i];
            // Both params must match exactly: an entry with param1 3 and param2 0 plays only for
            // (id, 3, 0). Every matching entry plays, so one event can start several sounds.
            if (eventInfo.param1 != param1)
            {
                continue;
            }

            if (eventInfo.param2 != param2)
            {
                continue;
            }

            CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent(eventInfo.eventName, (GameObject)null, net.ENMGender.ENM_GENDER_INVALID, false);
        }
    }

    void EventUnreg()
    {
    }
}
