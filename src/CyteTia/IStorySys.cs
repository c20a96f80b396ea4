/*
 * Drives scripted story playback. It looks up story configs by id, by task and task state, or by
 * map, then loads and plays them. Start, end, scene-view end and prefab load are reported through
 * FastEvent properties. Query and Record methods are paired by NPC number or map id for
 * first-dialog and first-entry checks.
 */
using UnityEngine;
using bralevan;
using net;

namespace CyteTia
{
    internal interface IStorySys
    {
        FastEvent<StoryStateChange> eventOnStoryStart { get; }
        FastEvent<StoryStateChange> eventOnStoryEnd { get; }
        FastEvent<SceneViewEndCallback> eventOnSceneViewEnd { get; }
        FastEvent<OnStoryPrefabLoaded> eventOnStoryPrefabLoaded { get; }
        FastEvent<OnChooseSpaBodyType> eventOnChooseSpaBodyType { get; }
        FastEvent<OnSelectPlayer> eventOnSelectPlayer { get; }

        C_StoryConf CurActiveStory { get; }

        C_StoryConf FilterStoryById(int ID);
        C_StoryConf FilterStoryByTask(int taskId, enmTaskStatus taskState);
        C_StoryConf FilterStoryByMapId(int iMapId);
        C_StoryDialogConf GetDialogById(int ID);
        void ReqPlayStory(int iStoryId);
        bool LoadStory(C_StoryConf conf);
        void LoadStoryDialogByID(int id);
        void LoadScreenCoverWithDelay(float delay = 0f, string name = "劇情");
        /// <summary>
        /// With no arguments this uses text index 0, right-to-left scrolling, a 5-second scroll and
        /// no stay time.
        /// </summary>
        void LoadScreenScrollText(int index = 0, EnmScrollTextType direction = EnmScrollTextType.eRToL, float m_ScrollTime = 5f, float m_StayTime = 0f);
        void LoadAudio(int audioId);

        void OnStartStory();
        void OnSkipStory();
        void OnEndStory();

        string GetStoryDialogConfStr(int strID);
        string GetStoryConfStr(int strID);
        bool ShouldPresentNearSightView(uint npcNo);
        /// <summary>
        /// IsFirstNpcDialog and RecordNpcDialog take the same uint NPC number. IsFirstEnterMap,
        /// IsTodayFirstEnterMap and RecordEnterMap likewise share an int map id.
        /// </summary>
        bool IsFirstNpcDialog(uint npcNo);
        void RecordNpcDialog(uint npcNo);
        bool IsFirstEnterMap(int mapID);
        bool IsTodayFirstEnterMap(int mapID);
        void RecordEnterMap(int mapID);
        void LoadNpcSightNear(NPCActor actor);
        /// <summary>
        /// PreLoadScene and EndPreLoadScene form a start/end pair and take no arguments, so
        /// whatever is being preloaded is held by the implementation rather than passed in.
        /// </summary>
        void PreLoadScene();
        void EndPreLoadScene();
        void ReqQTEReward(int curQteIndex);
        EnmStoryType CurActiveStoryType();
        bool CanSkipCurStory();
        void TriggerSceneViewEnd();
        string GetNpcSightNearDesc(uint npcId);
        float GetAnimationLen(Animator anim);
        bool ChangeClothFull(GameObject obj);
    }


}
