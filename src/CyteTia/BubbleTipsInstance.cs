/*
 * Plain data holders for bubble tips: an instance with spawn time, serial ID and defaults of
 * height 2.5 on the left, a tips-info wrapper with a count, and spawn parameters.
 */
using CyteTia.Framework;
using bralevan;

namespace CyteTia
{
    public class BubbleTipsInstance : InstanceObject
    {
        public float spwanTime;
        public int serialID;

        public float height = 2.5f;
        public bool isLeft = true;

        public BubbleTips tips;
    }

    public class ClientBubbleTipsInfoWrapper
    {
        public ClientBubbleTipsInfo tipsInfo;
        public int tipsNum;
    }

    public class BubbleTipsInstanceParam
    {
        public int tipsIndex;
        public ClientBubbleTipsInfoWrapper tipsInfo;
        public SceneActor actor;
    }
}
