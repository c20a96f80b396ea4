/*
 * Shows the result screen when an assistant moves from one level to another, with the source and
 * target levels side by side. Init first starts the title tween, the sound and the first animator.
 * It then fills the rank or star labels, builds or reuses two assistant cards, and builds the
 * attribute-change rows, all from AssistantSys lookups for one assistant id at two levels. Whether
 * the two levels share a star count decides which title, labels and extra-attribute text appear.
 * Attribute rows come from two pooled lists kept across calls, one per layout, and after 1.3
 * seconds the burst animator is swapped for the steady one.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{

    public class AssistantLevelUpUI : MonoBehaviour
    {
        ///升级文本（底部）
        public Text m_Title;

        ///升级文本1（顶部）
        public Text m_Title2;

        ///升级文本2（中间）
        public Text m_Title3;
        ///原星级
        public Text m_SrcStar;
        ///目标星级
        public Text m_ToStar;
        ///原等级
        public Text m_SrcLevel;
        ///目标等级
        public Text m_ToLevel;
        ///原副将子等级描述
        public AssistantSubLevUI m_SrcSubLev;
        ///目标副将子等级描述
        public AssistantSubLevUI m_ToSubLev;
        /// <summary>
        /// 副将升星增加的额外属性
        /// </summary>
        public Text m_ShengxingAttr;
        /// <summary>
        /// 副将卡片
        /// </summary>
        public AssistantCard m_AssistantPrefab;
        /// <summary>
        /// 副将原来的卡片
        /// </summary>
        public GameObject m_AssitCardRootL;
        /// <summary>
        /// Created from m_AssistantPrefab under m_AssitCardRootL on the first Init and reused by
        /// later calls; shows the source level.
        /// </summary>
        private AssistantCard m_AssitCardL;
        /// <summary>
        /// 副将新的卡片
        /// </summary>
        public GameObject m_AssitCardRootR;
        /// <summary>
        /// Created from m_AssistantPrefab under m_AssitCardRootR on the first Init and reused by
        /// later calls; shows the target level.
        /// </summary>
        private AssistantCard m_AssitCardR;

        /// <summary>
        /// 这两个模板必需是同一个prefab
        /// </summary>
        /// 属性描述(单个属性) 
        public AssistantLevelUpAttr m_SingleTemp;

        // 属性描述(两个属性)
        public AssistantLevelUpAttr m_PairsTemp;

        /// <summary>
        /// Parent that is active when at most three attributes changed; m_PairsContainer is active
        /// when more changed, so InitAssistAttr leaves exactly one of the two visible.
        /// </summary>
        public GameObject m_SingleContainer;
        public GameObject m_PairsContainer;

        ///SSR动画
        public Animator m_Anima;
        ///SSR常亮动画
        public Animator m_Anima2;

        /// <summary>
        /// Pool of row components for the single-column layout; AddAttrNodeGameObject only adds to
        /// it, so surplus rows are hidden rather than destroyed.
        /// </summary>
        private List<AssistantLevelUpAttr> m_SingleAttrList = new List<AssistantLevelUpAttr>();

        /// <summary>
        /// Same kind of pool for the double-column layout, used when more than three attributes
        /// changed.
        /// </summary>
        private List<AssistantLevelUpAttr> m_PairsAttrList = new List<AssistantLevelUpAttr>();

        //和AssistLevelUpAttr不能用同一个类型，避免cs代码修改时，导致ui中赋值和拷贝丢失
        private struct AssistLevelUpAttrNode
        {
            /// <summary>
            /// Attribute id as read from the level tables; SrcValue stays 0 for an attribute the
            /// source level lacks, and ToValue stays 0 for one the target level lacks.
            /// </summary>
            public int AttrId;
            public int SrcValue;
            public int ToValue;

        }

        /// <summary>
        /// Sets the serialized references, cached cards and pooled lists to null when the component
        /// is destroyed.
        /// </summary>
        private void OnDestroy()
        {
            m_Title = null;
            m_SrcLevel = null;
            m_ToLevel = null;
            m_SrcStar = null;
            m_ToStar = null;
            m_SrcSubLev = null;
            m_ToSubLev = null;
            m_ShengxingAttr = null;

            m_AssistantPrefab = null;
            m_AssitCardRootL = null;
            m_AssitCardRootR = null;
            m_SingleTemp = null;
            m_PairsTemp = null;
            m_Anima = null;
            m_Anima2 = null;
            m_SingleAttrList = null;
            m_PairsAttrList = null;
            m_AssitCardL = null;
            m_AssitCardR = null;
            m_SingleContainer = null;
            m_PairsContainer = null;
        }

        /// <summary>
        /// Durations in seconds of the grow-to-1.2 and shrink-back-to-1.0 steps of the title tween;
        /// with the defaults the whole sequence lasts 1.3 + 0.8 + 0.5 = 2.6 seconds.
        /// </summary>
        public float m_LargeTime = 0.8f;
        public float m_ResumeTime = 0.5f;

        /// <summary>
        /// Hides both animators every time the UI is enabled, so each showing starts with neither;
        /// PlayTween then turns on m_Anima and OnFirstAnimaComplete later swaps in m_Anima2.
        /// </summary>
        private void OnEnable()
        {
            //SSR动画
            if (m_Anima)
            {
                m_Anima.gameObject.SetActive(false);
            }

            //SSR常亮动画
            if (m_Anima2)
            {
                m_Anima2.gameObject.SetActive(false);
            }
           
        }

        /// <summary>
        /// Entry point after the UI is opened; Srclevel and ToLevel are both passed to AssistantSys
        /// for the same AssistantId, and each step reads AssistantSys on its own, so no step
        /// depends on another's output.
        /// </summary>
        public void Init(int AssistantId,int Srclevel,int ToLevel)
        {
            PlayTween();

            InitUI(AssistantId, Srclevel, ToLevel);

            InitAssistantCard(AssistantId, Srclevel, ToLevel);

            InitAssistAttr(AssistantId, Srclevel, ToLevel);
        }

        /// <summary>
        /// 初次副将属性信息
        /// </summary>
        /// <param name="AssistantId"></param>
        /// <param name="Srclevel"></param>
        /// <param name="Tolevel"></param>
        private void InitUI(int AssistantId, int Srclevel, int Tolevel)
        { 
            // Either lookup may return null; then the titles, labels and extra-attribute text
            // below are left as they were.
            var srcSlevelInfo = Singleton<AssistantSys>.Instance.GetAssistantAttrInfo(AssistantId, Srclevel);
            var destSlevelInfo = Singleton<AssistantSys>.Instance.GetAssistantAttrInfo(AssistantId, Tolevel);
            if (m_Title != null && m_Title2 != null && m_Title3 != null && srcSlevelInfo != null && destSlevelInfo != null)
            {
                // Equal star counts mean the change stays within one star, so the rank title is
                // used; otherwise the star title. The same test picks the label style below.
                if (srcSlevelInfo.StarNum == destSlevelInfo.StarNum)
                {
                    m_Title.text = "恭喜副將升階";
                    m_Title2.text = m_Title.text;
                    m_Title3.text = m_Title.text;
                }
                else
                {
                    m_Title.text = "恭喜副將升星";
                    m_Title2.text = m_Title.text;
                    m_Title3.text = m_Title.text;
                }
            }

            // One builder, capacity 20, is reused for the source label, the target label and the
            // extra-attribute text, and is cleared with Remove(0, Length) between uses.
            StringBuilder srcstarStrbder = new StringBuilder(20);
            if (m_SrcStar != null && m_SrcLevel != null && m_SrcSubLev != null && srcSlevelInfo != null && destSlevelInfo != null)
            {
                // All three source widgets are hidden first so that only the one matching this
                // case becomes visible, even if an earlier Init showed another.
                m_SrcLevel.gameObject.SetActive(false);
                m_SrcStar.gameObject.SetActive(false);
                m_SrcSubLev.gameObject.SetActive(false);
                if (srcSlevelInfo.StarNum == destSlevelInfo.StarNum)
                {
                    // Label is the sub-level number within the current star followed by the rank
                    // character, e.g. sub-level 3 gives 3 then 階.
                    srcstarStrbder.Append(Singleton<AssistantSys>.Instance.GetAssistantCurStarLev_CurSubLev(AssistantId, Srclevel));
                    srcstarStrbder.Append("階");
                    m_SrcLevel.text = srcstarStrbder.ToString();
                    m_SrcLevel.gameObject.SetActive(true);
                    m_SrcSubLev.gameObject.SetActive(true);
                    // The sub-level widget receives the current and maximum sub-level for the star
                    // of the source level, e.g. 3 and 5.
                    int cursublevel = Singleton<AssistantSys>.Instance.GetAssistantCurStarLev_CurSubLev(AssistantId, Srclevel);
                    int maxsublevel = Singleton<AssistantSys>.Instance.GetAssistantCurStarLev_MaxSubLev(AssistantId, Srclevel);
                    m_SrcSubLev.InitSubLevevl(cursublevel,maxsublevel);
                }
                else
                {
                    // Across stars, the source star count is shown as a Chinese numeral followed
                    // by the star character.
                    srcstarStrbder.Append(TextUtility.GetChineseNum(srcSlevelInfo.StarNum));
                    srcstarStrbder.Append("星");
                    m_SrcStar.text = srcstarStrbder.ToString();
                    m_SrcStar.gameObject.SetActive(true);
                }
            }
            
            // Mirrors the source block for the target side, using Tolevel for ranks and
            // destSlevelInfo.StarNum for stars.
            if (m_ToStar != null && m_ToLevel != null && m_ToSubLev != null && srcSlevelInfo != null && destSlevelInfo != null)      
            {
                m_ToLevel.gameObject.SetActive(false);
                m_ToStar.gameObject.SetActive(false);
                m_ToSubLev.gameObject.SetActive(false);
                // Clears what the source block left in the shared builder.
                srcstarStrbder.Remove(0, srcstarStrbder.Length);
                if (srcSlevelInfo.StarNum == destSlevelInfo.StarNum)
                {
                    srcstarStrbder.Append(Singleton<AssistantSys>.Instance.GetAssistantCurStarLev_CurSubLev(AssistantId, Tolevel));
                    srcstarStrbder.Append("階");
                    m_ToLevel.text = srcstarStrbder.ToString();
                    m_ToLevel.gameObject.SetActive(true);
                    m_ToSubLev.gameObject.SetActive(true);
                    int cursublevel = Singleton<AssistantSys>.Instance.GetAssistantCurStarLev_CurSubLev(AssistantId, Tolevel);
                    int maxsublevel = Singleton<AssistantSys>.Instance.GetAssistantCurStarLev_MaxSubLev(AssistantId, Tolevel);
                    m_ToSubLev.InitSubLevevl(cursublevel, maxsublevel);
                }
                else
                {
                    srcstarStrbder.Append(TextUtility.GetChineseNum(destSlevelInfo.StarNum));
                    srcstarStrbder.Append("星");
                    m_ToStar.text = srcstarStrbder.ToString();
                    m_ToStar.gameObject.SetActive(true);
                }
            
            }

            // Extra attributes are visible only on a star change; on a same-star change the text
            // is still assigned, as an empty string, while hidden.
            if (m_ShengxingAttr != null && srcSlevelInfo != null && destSlevelInfo != null)
            {
                m_ShengxingAttr.gameObject.SetActive(srcSlevelInfo.StarNum != destSlevelInfo.StarNum);                
                srcstarStrbder.Remove(0, srcstarStrbder.Length);
                // Lists the target level's star attributes only when its array has at least one
                // entry.
                if (srcSlevelInfo.StarNum != destSlevelInfo.StarNum && destSlevelInfo.StarAttrInfo.Length > 0)
                {
                    srcstarStrbder.Append("啟動額外屬性:");
                    // At most the first three entries are shown.
                    for(int i = 0; i < destSlevelInfo.StarAttrInfo.Length && i < 3; i++)
                    {
                        pelnelix.AssistantAttrNode n = destSlevelInfo.StarAttrInfo[i];
                        // A zero value ends the list, so later entries are not shown even if they
                        // are non-zero.
                        if(n.AttrValue == 0)
                        {
                            break;
                        }
                        // Table entries hold a config attribute id, which is converted to the
                        // server id before the display name and formatted value are looked up;
                        // each entry is appended as two spaces, the name, then the value.
                        int serverAttrId = Singleton<GamePropsSys>.Instance.GetServerAttrIDFromConfAttrID((pelnelix.EnmResActorAttrType)n.AttrID);
                        srcstarStrbder.Append("  ").Append(ActorUtility.GetAttrNameByAttrID(serverAttrId, false, true)).Append(GamePropsTipsHepler.FormatAttrValue(serverAttrId, n.AttrValue));
                    }
                }

                m_ShengxingAttr.text = srcstarStrbder.ToString();
            }
            
        }   

          
        /// <summary>
        /// Merges the source and target levels' attribute arrays by id into a list of changes, then
        /// picks a layout and fills one pooled row per change. Example: source {A:10, B:5} and
        /// target {A:12, B:5, C:3} give rows A 10 to 12 and C 0 to 3; B is dropped because it did
        /// not change, and two rows select the single-column layout.
        /// </summary>
        private void InitAssistAttr(int iAssistantID,int iSrcLevel,int iToLevel)
        {
            // Without the single template nothing is built at all, even when the double-column
            // layout would be used.
            if(m_SingleTemp == null)
            {
                return;
            }

            // Rows follow source order first, then target-only attributes in target order.
            List<AssistLevelUpAttrNode> attrList = new List<AssistLevelUpAttrNode>();
            //玩家当前的副将属性，必需先加上这部分，处理这个子等级的属性加成
            var srcSlevelInfo = Singleton<AssistantSys>.Instance.GetAssistantAttrInfo(iAssistantID, iSrcLevel);
            if(srcSlevelInfo != null)
            {
                pelnelix.AssistantAttrNode oneAttr;
                for (var i = 0; i < srcSlevelInfo.AssistantAttrInfo.Length; i++)
                {
                    oneAttr = srcSlevelInfo.AssistantAttrInfo[i];
                    // A non-positive id marks the end of the used entries, and the rest of the
                    // array is ignored; the target loop below follows the same rule.
                    if (oneAttr.AttrID <= 0)
                    {
                        break;
                    }
                    // Source attributes with value 0 are not added, so a target entry with the
                    // same id is later treated as new, with SrcValue 0.
                    if (oneAttr.AttrValue != 0)
                    {
                        var node = new AssistLevelUpAttrNode();                     
                        node.AttrId = oneAttr.AttrID;
                        node.SrcValue = oneAttr.AttrValue;
                        attrList.Add(node);
                    }
                }
            }
            

            var destSlevelInfo = Singleton<AssistantSys>.Instance.GetAssistantAttrInfo(iAssistantID, iToLevel);
            if (destSlevelInfo != null)
            {
                pelnelix.AssistantAttrNode oneAttr;
                for (var i = 0; i < destSlevelInfo.AssistantAttrInfo.Length; i++)
                {
                    oneAttr = destSlevelInfo.AssistantAttrInfo[i];
                    if (oneAttr.AttrID <= 0)
                    {
                        break;
                    }

                    var findidnex = attrList.FindIndex(x => 
                    {
                        return x.AttrId == oneAttr.AttrID;
                    });
                    
                    // Source attributes that never match here keep ToValue 0 and still produce a
                    // row showing a drop to 0.
                    if (findidnex >= 0)
                    {
                        // AssistLevelUpAttrNode is a struct, so the list returns a copy; the
                        // modified copy must be written back at the index, or ToValue is lost.
                        AssistLevelUpAttrNode node = attrList[findidnex];
                        node.ToValue = oneAttr.AttrValue;
                        // An unchanged value produces no row.
                        if(node.ToValue == node.SrcValue)
                        {
                            attrList.RemoveAt(findidnex);
                            continue;
                        }
                        attrList[findidnex] = node;                        
                    }
                    else if(oneAttr.AttrValue != 0)
                    {
                        // Target-only attribute with a non-zero value: the row shows 0 to that
                        // value. A target-only attribute with value 0 adds nothing.
                        var node = new AssistLevelUpAttrNode();
                        node.AttrId = oneAttr.AttrID;
                        node.ToValue = oneAttr.AttrValue;
                        attrList.Add(node);
                    }
                }
            }

            // More than three changes use the double-column pool, otherwise the single-column
            // pool; e.g. 4 changes use pairs, 3 use single.
            List<AssistantLevelUpAttr> AttrList;
            //判断属性数量
            if (attrList.Count > 3)
            {
                AttrList = m_PairsAttrList;
            }
            else
            {
                AttrList = m_SingleAttrList;
            }
            
            //如果是超过3个则使用双列布局，不是则使使用单列布局
            if (m_PairsContainer != null)
            {
                m_PairsContainer.SetActive(attrList.Count > 3);
            }
            if (m_SingleContainer != null)
            {
                m_SingleContainer.SetActive(attrList.Count <= 3);
            }

            //如果属性数量超过预制体的数量，则生成新的属性组件
            if (attrList.Count > AttrList.Count)
            {
                // Grows the chosen pool just enough to hold every change, cloning the template
                // picked by the same count test as the pool; e.g. 5 changes with 2 pooled rows
                // adds 3.
                AddAttrNodeGameObject(attrList.Count - AttrList.Count, attrList.Count <= 3 ? m_SingleTemp : m_PairsTemp,AttrList);
            }

            //赋值给属性组件
            for (int i = 0; i < attrList.Count || i< AttrList.Count ; i++)
            {
                // Rows are filled only where both a change and a pooled row exist; if the pool
                // could not grow because its template was null, the extra changes get no row.
                if (i < attrList.Count && i < AttrList.Count)
                {
                    var node = attrList[i];
                    AssistantLevelUpAttr attr = AttrList[i];
                    attr.InitAttr(node.AttrId, node.SrcValue,node.ToValue);
                    attr.gameObject.SetActive(true);
                }
                else
                {
                    // Pooled rows beyond the number of changes are hidden and kept for a later
                    // Init.
                    AttrList[i].gameObject.SetActive(false);
                }
            }           
        }

        /// <summary>
        /// 添加额外的属性描述节点
        /// </summary>
        /// <param name="rowsToAdd"></param>
        private void AddAttrNodeGameObject(int rowsToAdd,AssistantLevelUpAttr AttrTemp, List<AssistantLevelUpAttr> AttrList)
        {
            // With no template nothing is added, and the caller's loop then fills only the rows
            // that already exist.
            if(AttrTemp == null)
            {
                return;
            }
            
            for (var index = 0; index < rowsToAdd; index++)
            {
                //生成一个新的副本
                GameObject go = Object.Instantiate(AttrTemp.gameObject) as GameObject;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                // SetParent with worldPositionStays false keeps the identity local values set just
                // above, so each clone sits at its parent's origin with unit scale, next to the
                // template.
                go.transform.SetParent(AttrTemp.transform.parent, false);
                go.SetActive(false);

                //获取组件，加入列表
                AssistantLevelUpAttr att = go.GetComponent<AssistantLevelUpAttr>();
                // A clone without the row component stays in the hierarchy, hidden, but is not
                // added to the pool.
                if (att != null && AttrList != null)
                {
                    AttrList.Add(att);
                }
            }
        }

        /// <summary>
        /// The left card shows the source level and the right card the target level, both for the
        /// same assistant id.
        /// </summary>
        private void InitAssistantCard(int AssistantId, int Srclevel, int ToLevel)
        {
            
            // Cards are instantiated only once and cached; without the prefab no card is created,
            // but cards that already exist are still updated below.
            if (m_AssistantPrefab != null)
            {
                //创建卡片
                if (m_AssitCardL == null)
                {
                    GameObject go = Object.Instantiate(m_AssistantPrefab.gameObject) as GameObject;
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.identity;
                    // Local values are reset before parenting with worldPositionStays false, so
                    // the card sits at the root's origin with unit scale.
                    go.transform.SetParent(m_AssitCardRootL.transform, false);
                    m_AssitCardL = go.GetComponent<AssistantCard>();
                }
                //创建卡片
                if (m_AssitCardR == null)
                {
                    GameObject go = Object.Instantiate(m_AssistantPrefab.gameObject) as GameObject;
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.identity;
                    go.transform.SetParent(m_AssitCardRootR.transform, false);
                    m_AssitCardR = go.GetComponent<AssistantCard>();
                }
            }
            // Unity's overloaded bool check also skips a card whose object has been destroyed.
            if (m_AssitCardL)
            {
                m_AssitCardL.InitAssistantCard(AssistantId);
                m_AssitCardL.SetLevel(Srclevel);
            }
            if (m_AssitCardR)
            {
                m_AssitCardR.InitAssistantCard(AssistantId);
                m_AssitCardR.SetLevel(ToLevel);
            }
        }
               
        
        /// <summary>
        /// ContextMenu lets the tween be replayed from the component's menu in the editor.
        /// </summary>
        [ContextMenu("PlayTween")]
        private void PlayTween()
        {
            // The unlock sound plays only when the audio manager exists.
            if (Singleton<AudioManager>.Instance != null)
            {
                Singleton<AudioManager>.Instance.PlayEvent((int)ProjDefine.AudioType.ST_UNLOCK_CHR);
            }
            
            // The tween and animator start only when m_Title is assigned; without it, m_Anima
            // stays hidden and OnFirstAnimaComplete is never scheduled.
            if (m_Title)
            {
                //中间字变大
                var st =  m_Title.transform.DOScale(1.0f, 1.3f);
                //放到大视大
                var big = m_Title.transform.DOScale(1.2f, m_LargeTime);
                //回复大小
                var resume = m_Title.transform.DOScale(1.0f, m_ResumeTime);
                //顺序播放三个动画
                Sequence seq = DOTween.Sequence();
                // Appended tweens play one after another: scale to 1.0 over 1.3 s, to 1.2 over
                // m_LargeTime, then back to 1.0 over m_ResumeTime.
                seq.Append(st);
                seq.Append(big);
                seq.Append(resume);
                if (m_Anima != null)
                {
                    m_Anima.gameObject.SetActive(true);
                }
                // The 1.3 s delay equals the first tween step, so the animator swap happens as the
                // title starts to grow.
                Invoke("OnFirstAnimaComplete", 1.3f);
                
            }
        }
        
        /// <summary>
        /// Closes this UI through the UI service looked up from GameKernel.
        /// </summary>
        public void OnCloseBtnClick()
        {
            var uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uisys != null)
            {
                uisys.DestroyUI(UIID.UIID_AssistantLevelUpUI, false);
            }
        }

        public void OnShareBtnClick()
        {
            var snsSys = (ISnsSys)GameKernel.Get(EServiceType.SnsSys);
            if (snsSys != null)
            {
            }

            // Reports a share of the assistant sub-function when the share service is available.
            IShareSystem shareSys = GameKernel.Get<IShareSystem>(EServiceType.ShareSys);
            if (shareSys != null)
            {
                shareSys.ReportShare(pelnelix.SubFunctionTypeDef.SUB_TYPE_ASSISTANT);
            }
            
        }

        /// <summary>
        /// Runs once from Invoke; it does nothing if the object was deactivated in the meantime, so
        /// a hidden UI does not switch animators.
        /// </summary>
        private void OnFirstAnimaComplete()
        {
            if (this.gameObject && this.gameObject.activeSelf)
            {
                //升级动画
                if (m_Anima)
                {
                    m_Anima.gameObject.SetActive(false);
                }

                //常量动画
                if (m_Anima2)
                {
                    m_Anima2.gameObject.SetActive(true);
                }
            }
        }

    }

}
