/*
 * Handles war book learning. Cost and effect configs are addressed by book, chapter and step
 * numbers, and learning is requested from the server. WarbookUpdates and WarbookLearning notify
 * listeners.
 */
using pelnelix;
using net;
using System;
using System.Collections.Generic;

namespace CyteTia
{
    public interface IWarBookSys
    {
        event Action WarbookUpdates;
        event Action<int> WarbookLearning;

        BinStringTable bingShuDescStringTable { get; }
        List<WarBookItem> warBookItems { get; }

        BingShuCostConf FindBingShuCostConf(int bingshuNO, int chapterNO, int stepNO);
        BingShuCostConf FindNextBingShuCostConf(int bingshuNO, int chapterNO, int stepNO);

        BingShuEffectConf FindNextBingShuEffectConf(int bingshuNO, int chapterNO, int stepNO);
        BingShuEffectConf FindBingShuEffectConf(int bingshuNO, int chapterNO, int stepNO);

        List<int> GetWarBookToLearnList();

        ClientBingShuDesc FindBingShuDescConf(int bingshuNO);
        /// <summary>
        /// Chapter and step are Int16 here but int in the lookup methods, so callers must narrow
        /// the values.
        /// </summary>
        void ReqLearnWarBook(int bookNO, Int16 bookChapterNO, Int16 bookStepNO);
        void ReqQueryLearnWarkBookInfo(int bookNO);
        /// <summary>
        /// Both Res methods have the (CSMsgResult, CSPKG) shape of MsgProcessCallback, so they can
        /// be passed to IYlmConnector.RegisterMsgHandler.
        /// </summary>
        void ResLearnWarBook(CSMsgResult result, CSPKG msg);
        void ResLearnBookList(CSMsgResult result, CSPKG msg);

        int GetWarBookMaxStep(int bingshuNO, int chapterNO);
        bool ShowRedPoint();
        void UpdateServerDay();
    }
}
