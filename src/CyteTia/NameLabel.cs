/*
 * Keeps a world-space label attached to a SceneActor. Each LateUpdate places it m_Height above the
 * actor, turns it to face the same way as the scene camera, pulls it one unit toward the camera
 * and scales it with distance so its on-screen size stays about the same. Sub-labels sit in
 * DictSubNameLabels under NameLabelType keys: Sort stacks the name-type entries vertically and
 * then spreads the effect entries in a centred row above them. Creating, destroying and pooling
 * sub-label objects is left to UINameLabelManager: Clear destroys them all and detaches the actor,
 * while Recycle pools them and keeps only the non-effect entries.
 */
namespace CyteTia
{
    using UnityEngine;
    using System.Collections.Generic;
    using CyteTia.Framework;

    public class NameLabel : MonoBehaviour
    {
        /// <summary>
        /// NonSerialized keeps Unity from serializing the actor reference.
        /// </summary>
        [System.NonSerialized]
        public SceneActor m_actor;
        /// <summary>
        /// Running stack height written by Sort; the effect row is placed 0.3 above it.
        /// </summary>
        protected float m_heightOffset;
        public int ID = -1;
        public float m_Height = 2.5f;
        public bool bHalfPixelFixed = false;
        public float m_scale = 1.0f;
        /// <summary>
        /// Number of effect entries that have an object, recomputed by AdjustEffectPosition and
        /// used to centre the effect row.
        /// </summary>
        public int m_EffectCount = 0;

        protected GameObject m_go;
        protected Transform m_trans;
        protected int m_timerStep = 0;
        public Camera m_mainCamera = null;
        public Transform m_mainCameraTrans = null;

        //子标签集合
        protected List<int> lstRecycleKeys = new List<int>();
        /// <summary>
        /// Keys are (int)NameLabelType values; values may be null, and every reader checks for
        /// that.
        /// </summary>
        [System.NonSerialized]
        public Dictionary<int, NameLabelInfo> DictSubNameLabels = new Dictionary<int, NameLabelInfo>();

        /// <summary>
        /// Fetches the scene camera from the scene manager the first time it is needed and again
        /// whenever the cached Camera compares equal to null.
        /// </summary>
        public Camera mainCamera
        {
            get
            {
                if (m_mainCamera == null)
                {
                    m_mainCamera = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).GetSceneCamera();
                }
                return m_mainCamera;

            }
        }

        /// <summary>
        /// Cached camera transform, fetched again only when the cached one is null.
        /// </summary>
        public Transform mainCameraTrans
        {
            get
            {
                if (m_mainCameraTrans == null && mainCamera != null)
                {
                    m_mainCameraTrans = mainCamera.transform;
                }
                return m_mainCameraTrans;
            }
        }

        // Use this for initialization
        void Awake()
        {
            // Cached once so that per-frame code avoids repeated component property lookups.
            m_go = gameObject;
            m_trans = transform;
        }

        void Start()
        {

        }

        void OnEnable()
        {
            // Places the label above its actor as soon as it is enabled, before the first
            // LateUpdate runs.
            SetLabelPosition();
        }

        void LateUpdate()
        {
            // A label without an actor switches itself off and logs its ID instead of following
            // nothing.
            if (m_actor == null || m_trans == null)
            {
                gameObject.SetActive(false);
                Debug.Error("Actor is null in Namelabel!!, the ID is " + ID);
                return;
            }

            if (mainCameraTrans == null)
            {
                return;
            }
            Vector3 forward = mainCameraTrans.forward;
            Vector3 pos = m_actor.position;
            Vector3 labelPos = new Vector3(pos.x, pos.y + m_Height, pos.z);
            // When both the current label position and the target point are behind the camera
            // (negative dot with its forward), the label is left as it is; once either is in
            // front, it is updated.
            float dot = Vector3.Dot(forward, m_trans.position - mainCameraTrans.position);
            float dot2 = Vector3.Dot(forward, labelPos - mainCameraTrans.position);
            if (dot < 0 && dot2 < 0)
            {
                return;
            }

            // Billboarding: the label faces the same way as the camera rather than toward the
            // camera's position.
            m_trans.forward = forward;

            // Target point minus one unit of forward: an actor at height 0 with m_Height 2.5 gets
            // its label at height 2.5, one unit nearer the camera.
            m_trans.localPosition = labelPos + m_trans.forward * -1.0f;
            // Scale grows linearly with distance: at 25 units with a ratio of 1 the scale is 25 ×
            // 0.04 = 1.0, and z gets 0.01 extra.
            m_scale = Vector3.Distance(m_trans.position, mainCameraTrans.position) * 0.04f * UINameLabelManager.GetInstance().m_widthHeightRadio;
            m_trans.localScale = new Vector3(m_scale, m_scale, m_scale + 0.01f);
        }

        protected virtual void ResetPosition()
        {
            // Without an actor the label is hidden instead of positioned.
            if (m_actor == null)
            {
                m_go.SetActive(false);
                return;
            }
            SetLabelPosition();
        }

        public virtual void Sort()
        {
            // The order of calls sets the order of the stack from the bottom up; after a family
            // name of height 0.3 and a role name of height 0.4, the family name sits at -0.3, the
            // role name at 0 and the title at 0.4.
            m_heightOffset = 0;
            AdjustPosition(NameLabelType.FAMILY_NAME, ref m_heightOffset);
            AdjustPosition(NameLabelType.ROLE_NAME, ref m_heightOffset);
            AdjustPosition(NameLabelType.TITLE_NAME, ref m_heightOffset);
            AdjustPosition(NameLabelType.OFFICIAL_NAME, ref m_heightOffset);
            AdjustPosition(NameLabelType.SA_SIGN, ref m_heightOffset);
            AdjustPosition(NameLabelType.TITLE_EFFECT, ref m_heightOffset);
            AdjustPosition(NameLabelType.TITLE_GUIDE, ref m_heightOffset);
            AdjustEffectPosition();
        }

        protected virtual void AdjustPosition(NameLabelType type, ref float heightOffset)
        {

            // Only types below MAX_BEFORE that have an object are placed; a missing type leaves
            // the offset unchanged.
            if (DictSubNameLabels.ContainsKey((int)type))
            {
                NameLabelInfo subNameLabelInfo = DictSubNameLabels[(int)type];
                if (subNameLabelInfo != null)
                {
                    GameObject tmpObj = subNameLabelInfo.SubNameLabel;
                    if (tmpObj != null && ((int)type) < (int)NameLabelType.MAX_BEFORE)
                    {
                        if ((int)type == (int)NameLabelType.FAMILY_NAME)
                        {
                            // The family name is placed below the running offset, and the addition
                            // after it brings the offset back, so it hangs under the role name.
                            heightOffset = heightOffset - subNameLabelInfo.Height;
                        }
                        tmpObj.transform.localPosition = Vector3.up * heightOffset;
                        heightOffset += subNameLabelInfo.Height;
                    }
                }
            }
        }

        public virtual void AdjustEffectPosition()
        {
            // Effect types run from MAX_BEFORE + 1 up to, but not including, MAX_EFFECT.
            int effectStart = (int)NameLabelType.MAX_BEFORE + 1;
            int effectEnd = (int)NameLabelType.MAX_EFFECT;
            m_EffectCount = 0;
            for (int i = effectStart; i < effectEnd; i++)
            {
                NameLabelType type = (NameLabelType)i;
                if (DictSubNameLabels.ContainsKey((int)type) && DictSubNameLabels[(int)type] != null)
                {
                    if (DictSubNameLabels[(int)type].SubNameLabel != null)
                    {
                        m_EffectCount++;
                    }
                }
            }
            ResetEffectTitlePos();
        }

        protected virtual void ResetEffectTitlePos()
        {
            if (m_actor == null)
            {
                return;
            }
            // The row is centred on x: start = (count - 1) × space, and each x = index × space -
            // start / 2, so three effects land at -1, 0 and 1.
            Vector3 vPos = Vector3.up * (m_heightOffset + 0.3f);
            float tempPosX = vPos.x;
            float space = 1.0f;
            float start = (m_EffectCount - 1) * space;
            int eIndex = 0;
            int effectStart = (int)NameLabelType.MAX_BEFORE + 1;
            int effectEnd = (int)NameLabelType.MAX_EFFECT;

            NameLabelInfo tempInfo = null;
            for (int i = effectStart; i < effectEnd; i++)
            {
                NameLabelType type = (NameLabelType)i;
                if (DictSubNameLabels.TryGetValue((int)type, out tempInfo))
                {
                    if (tempInfo != null)
                    {
                        // An entry without an object takes its effect's GameObject, so later
                        // passes and recycling see it.
                        if (tempInfo.SubNameLabel == null && DictSubNameLabels[(int)type].NameLabelEffect != null)
                        {
                            tempInfo.SubNameLabel = DictSubNameLabels[(int)type].NameLabelEffect.m_GameObject;
                        }
                        if (tempInfo.SubNameLabel != null)
                        {
                            vPos.x = tempPosX + eIndex * space - start / 2.0f;
                            tempInfo.SubNameLabel.transform.localPosition = vPos;
                            eIndex++;
                        }
                    }
                }
            }
        }

        void OnDestroy()
        {
            // Clear runs before the label unregisters itself from the manager.
            Clear();
            UINameLabelManager.GetInstance().RemoveNameLabel(this);
        }

        public virtual void Clear()
        {

            if (m_actor != null)
            {
                // Breaks the actor's link back to this label, so the actor does not keep a
                // reference to a label that no longer serves it.
                m_actor.m_nameLabel = null;
            }
            m_actor = null;
            NameLabelInfo subNameLabelInfo;
            using (Dictionary<int, NameLabelInfo>.Enumerator ir = DictSubNameLabels.GetEnumerator())
            {
                while (ir.MoveNext())
                {
                    if (ir.Current.Value != null)
                    {
                        subNameLabelInfo = ir.Current.Value;
                        UINameLabelManager.GetInstance().DestroySubLabelObject(subNameLabelInfo);
                    }
                }

            }
            
            DictSubNameLabels.Clear();
        }

        /// <summary>
        /// Unlike Clear, this keeps the actor's own m_nameLabel and keeps the non-effect entries in
        /// the dictionary; their objects still go back to the pool.
        /// </summary>
        public virtual void Recycle()
        {
            m_actor = null;
            NameLabelInfo subNameLabelInfo;
            using (Dictionary<int, NameLabelInfo>.Enumerator ir = DictSubNameLabels.GetEnumerator())
            {
                // The keys are gathered first because removing entries from a Dictionary while
                // enumerating it throws InvalidOperationException; the list is a reused field.
                lstRecycleKeys.Clear();
                while (ir.MoveNext())
                {
                    if (ir.Current.Value != null)
                    {
                        subNameLabelInfo = ir.Current.Value;
                        UINameLabelManager.GetInstance().RecycleSubLabelObject(subNameLabelInfo);
                        if(subNameLabelInfo.SourceType == NameLabelSourceType.EFFECT)
                        {
                            lstRecycleKeys.Add(ir.Current.Key);
                        }
                    }
                }
            }
            for (int i = 0; i < lstRecycleKeys.Count; i++)
            {
                DictSubNameLabels.Remove(lstRecycleKeys[i]);
            }
        }

        /// <summary>
        /// Puts the label straight above the actor without the camera offset, which LateUpdate adds
        /// later.
        /// </summary>
        public virtual void SetLabelPosition()
        {
            if (m_actor == null)
            {
                return;
            }
            Vector3 vPos = m_actor.position;
            Vector3 pos = new Vector3(vPos.x, vPos.y + m_Height, vPos.z);
            m_trans.localPosition = pos;
        }

        /// <summary>
        /// Turns the colour ID into a Color through the text manager; only TEXT sub-labels are
        /// recoloured, and a missing type does nothing.
        /// </summary>
        public virtual void SetSubNamelabelColor(eGameTextColor color, NameLabelType type)
        {
            NameLabelInfo subNameLabelInfo = null;
            if (DictSubNameLabels.TryGetValue((int)type, out subNameLabelInfo))
            {
                if (subNameLabelInfo != null)
                {
                    string colorStr = UINameLabelManager.GetInstance().TextMgr.GetColorStringByID(color);
                    Color colorTemp = StringUtility.GetColorByString(colorStr);
                    switch (subNameLabelInfo.SourceType)
                    {
                        case NameLabelSourceType.TEXT:
                            {
                                if (subNameLabelInfo.m_NamelabelText != null)
                                {
                                    subNameLabelInfo.m_NamelabelText.SetColor(colorTemp);
                                }
                                break;
                            }
                        case NameLabelSourceType.IMAGE:
                            break;
                        case NameLabelSourceType.EFFECT:
                            break;
                    }
                }
            }
        }

    }
}
