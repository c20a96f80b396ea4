/*
 * Holds inspector-set spawn data for one NPC: id, name, scene, random-facing flag, refresh batch
 * and refresh radius in metres; it has no behaviour.
 */
using UnityEngine;

namespace CyteTia
{
    public class NPCLocator : MonoBehaviour
    {
        [Tooltip("NPC编号")]public int npcID; // NPC编号。
        [Tooltip("名称")]public string name;
        [Tooltip("场景ID")]public int sceneID;

        [Tooltip("随机朝向")]public bool radomFace;




        [Tooltip("刷新批次")]public int refreshBatch; // 刷新批次。
        [Tooltip("刷新半径（单位：米）")]public float refreshRadius; // 刷新半径
   
    }

}
