/*
 * Keeps a hero's floating name label over its actor on screen and lays out the label's sub-labels.
 * Each LateUpdate projects the actor's position, raised by m_Height, through the main camera into
 * canvas space. Sort stacks the name-like sub-labels upward, which builds up m_heightOffset, and
 * then spreads the effect labels keyed 9 to 17 in a centered row above that stack. Clear destroys
 * every sub-label through UINameLabelManager and detaches from the actor, while Recycle hands the
 * sub-labels back to the manager and removes only the effect entries from the dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CyteTia
{
    public class HeroNameLabel : NameLabel
    {
        private RectTransform m_root;

        void Awake()
        {
            // Caches the object and transform in base fields; SetLabelPosition reads m_trans for
            // the current local position.
            m_go = gameObject;
            m_trans = transform;
        }

        void Start() {

            // Until this runs m_root is null and SetLabelPosition uses a scale of 1, which is the
            // case for the OnEnable call on first activation, since OnEnable runs before Start.
            m_root = transform.root.GetComponent<RectTransform>();
        }
        void OnEnable()
        {
            SetLabelPosition();
        }
        // Update is called once per frame
        void LateUpdate()
        {
            if (m_actor == null) return;

            ResetPosition();
        }

        protected override void ResetPosition()
        {
            SetLabelPosition();
        }

        /// 调整子名字的位置
        public override  void Sort()
        {     

            // 初始化hedightoffset的位置为0
            m_heightOffset = 0;

            // 阵营
            AdjustPosition(NameLabelType.FAMILY_NAME, ref m_heightOffset);
            // 角色名
            AdjustPosition(NameLabelType.ROLE_NAME, ref m_heightOffset);
            // 称谓
            AdjustPosition(NameLabelType.TITLE_NAME, ref m_heightOffset);
            // 官职
            AdjustPosition(NameLabelType.OFFICIAL_NAME, ref m_heightOffset);
            // 军团标志
            AdjustPosition(NameLabelType.SA_SIGN, ref m_heightOffset);
            //称号特效
            AdjustPosition(NameLabelType.TITLE_EFFECT, ref m_heightOffset);
            //称谓指引
            AdjustPosition(NameLabelType.TITLE_GUIDE, ref m_heightOffset);

            AdjustEffectPosition();
        }

        /// <summary>
        /// 调整特效下方名字的位置（包括阵营，人名，官衔和帮派标志）
        /// </summary>
        protected override void AdjustPosition(NameLabelType type, ref float heightOffset)
        {
            // Missing, null or label-less entries and keys of 8 or more leave heightOffset
            // untouched, so the labels above close the gap.
            if (DictSubNameLabels.ContainsKey((int)type))
            {
                RectTransform RectTran;
                var SubUIText = DictSubNameLabels[(int)type];
                if (SubUIText != null)
                {
                    GameObject SubTextLabel = SubUIText.SubNameLabel;
                    if (SubTextLabel != null && (int)type < 8)
                    {
                        RectTran = SubUIText.m_UIRectTrans;
                        Transform subLabelTransform;
                        if (RectTran != null)
                        {
                            if ((int)type == 0)
                            {
                                // Key 0 starts two thirds of its height lower; with height 30 from
                                // offset 0 the offset becomes -19.98, the label centers at -4.98
                                // and the offset ends at 10.02.
                                heightOffset = heightOffset - RectTran.rect.height * 0.666f;
                            }
                            //label高度的一半
                            heightOffset +=  RectTran.rect.height * 0.5f;
                            // The label is centered half its height above the running offset, and
                            // the offset then moves past its top, so labels stack edge to edge;
                            // heights 20 and 30 from 0 give centers 10 and 35 and an end offset of
                            // 50.
                            RectTran.anchoredPosition = new Vector2(0, heightOffset);

                            heightOffset += RectTran.rect.height * 0.5f;
                        }
                        else
                        {
                            // Without a RectTransform the label takes a fixed 30-unit slot and is
                            // centered 15 units above the running offset.
                            subLabelTransform = SubTextLabel.transform;
                            heightOffset += 15;
                            subLabelTransform.localPosition = new Vector3(0, heightOffset, 0);
                            heightOffset += 15;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// 调整官衔特效下方名字的位置）
        /// </summary>
        public override void AdjustEffectPosition()
        {
            // The count of effect entries holding a label here is what ResetEffectTitlePos uses as
            // the row width, so it must be taken before that call.
            const int titleStartIndex = 9;
            const int titleEndIndex = 18;
            m_EffectCount = 0;
            int key;
            //计算成就等级称号个数
           for(int i=titleStartIndex;i<titleEndIndex;i++)
            {
                
                key= i;
                if (this.DictSubNameLabels.ContainsKey(key))
                {
                    if (this.DictSubNameLabels[key] != null)
                    {
                        if (this.DictSubNameLabels[key].SubNameLabel != null)
                        {
                            m_EffectCount++;
                        }
                    }
                }
           }
           ResetEffectTitlePos();               
        }
        /// <summary>
        /// 计算英雄UI特效标签的位置
        /// </summary>
        protected override void ResetEffectTitlePos()
        {
            if (m_actor == null) return;
            const int titleStartIndex = 9;
            const int titleEndIndex = 18;
            // The row sits 25 units above the top of the name stack built by Sort.
            Vector3 posStart=Vector3.up * (m_heightOffset+25);
            float x=0.0f, EffectWidth = 50f;
            // Spacing the centers 50 apart and shifting by half the span centers the row on x = 0;
            // a count of 3 gives a span of 100 and positions -50, 0 and 50.
            float TotalWidth=(m_EffectCount-1)* EffectWidth;//得到总宽度
            int placedCount = 0;
            for (int i = titleStartIndex; i < titleEndIndex; i++)
            {
                int key = i;
                if (this.DictSubNameLabels.ContainsKey(key))
                {
                    if (this.DictSubNameLabels[key] != null)
                    {
                        // An entry with no label but with an effect takes the effect's GameObject
                        // as its label, so later passes treat it as placed.
                        if (this.DictSubNameLabels[key].SubNameLabel == null && this.DictSubNameLabels[key].NameLabelEffect != null)
                        {
                            this.DictSubNameLabels[key].SubNameLabel = this.DictSubNameLabels[key].NameLabelEffect.m_GameObject;
                        }
                        if (this.DictSubNameLabels[key].SubNameLabel != null)
                        {
                            posStart.x = x + placedCount * EffectWidth - TotalWidth / 2;
                            this.DictSubNameLabels[key].SubNameLabel.transform.localPosition=posStart;
                            placedCount++;
                        }
                    }
                }
            }
        }

        void OnDestroy()
        {
            Clear();
        }

        public override void Clear()
        {
            // Drops the actor's back-reference so the actor no longer points at this label once it
            // is cleared.
            if (m_actor != null)
                m_actor.m_nameLabel = null;

            m_actor = null;

            // Destroys every non-null child through the manager, then empties the dictionary.
            Dictionary<int, NameLabelInfo>.Enumerator it = DictSubNameLabels.GetEnumerator();
            while (it.MoveNext())
            {
                if (it.Current.Value != null)
                {
                    NameLabelInfo child = it.Current.Value;
                    UINameLabelManager.GetInstance().DestroySubLabelObject(child, true);
                }
            }
            DictSubNameLabels.Clear();
        }

        public override void Recycle()
        {
            m_actor = null;

            Dictionary<int, NameLabelInfo>.Enumerator it = DictSubNameLabels.GetEnumerator();
            // Keys are gathered first and removed after the loop, because removing from a
            // Dictionary while it is being enumerated invalidates the enumerator; non-effect
            // entries stay in the dictionary.
            lstRecycleKeys.Clear();
            while (it.MoveNext())
            {
                if (it.Current.Value != null)
                {
                    KeyValuePair<int, NameLabelInfo> pair = it.Current;
                    NameLabelInfo child = pair.Value;
                    UINameLabelManager.GetInstance().RecycleSubLabelObject(child, true);
                    //移除特效
                    if (child.SourceType == NameLabelSourceType.EFFECT)
                    {
                        lstRecycleKeys.Add(it.Current.Key);
                    }
                }
            }
            for (int i = 0; i < lstRecycleKeys.Count; i++)
            {
                DictSubNameLabels.Remove(lstRecycleKeys[i]);
            }
        }

        public override void SetLabelPosition()
        {
            float scale = 1f;
            if (m_root != null)
            {
                // Turns pixels into root canvas units; a root 720 high on a 1080-pixel screen
                // gives 0.667.
                scale = (float)m_root.rect.size.y / Screen.height;
            }

            //参数检查
            Camera mainCam = Camera.main;
            if (mainCam == null)
                return;

            if (m_actor == null)
                return;

            //计算屏幕位置
            Vector3 worldPos = m_actor.position + Vector3.up * m_Height;

            Vector3 screenPos = mainCam.WorldToScreenPoint(worldPos);

            // Screen coordinates start at the bottom-left, so subtracting half the screen size
            // measures from the screen center.
            float posX = screenPos.x - Screen.width * 0.5f;
            float posY = screenPos.y - Screen.height * 0.5f;

            if (bHalfPixelFixed)
            {
                // The int cast truncates toward zero, so -3.7 becomes -3.
                posX = (int)posX;
                posY = (int)posY;
            }

            Vector3 newPos = new Vector3(posX * scale, posY * scale, m_trans.localPosition.z);

            //判断有没有变化
            if (Mathf.Abs(newPos.x - m_trans.localPosition.x) < 0.1f)
            {
                if (Mathf.Abs(newPos.y - m_trans.localPosition.y) < 0.1f)
                    return;
            }

            //显示距离太远的事后, 无动画立即修改位置
            float dis = Vector3.Distance(m_trans.localPosition, newPos);
            // A move of 5 units or less is not applied by this method.
            if (dis > 5f)
                m_trans.localPosition = newPos;
        }


        public override void SetSubNamelabelColor(eGameTextColor color,NameLabelType type)
        {
            NameLabelInfo findObject = null;
            // The color ID is turned into a string by the text manager and then parsed, and only
            // TEXT sources are tinted; IMAGE and EFFECT labels keep their color.
            if (DictSubNameLabels.TryGetValue((int)type, out findObject))
            {
                if (null != findObject)
                {
                    string colorstr = UINameLabelManager.GetInstance().TextMgr.GetColorStringByID(color);

                    Color temp = StringUtility.GetColorByString(colorstr);

                    switch (findObject.SourceType)
                    {
                        case NameLabelSourceType.TEXT:
                            if (findObject.m_UINamelabelText != null)
                            {
                                findObject.m_UINamelabelText.color = temp;
                            }
                            break;
                        case NameLabelSourceType.IMAGE:
                        case NameLabelSourceType.EFFECT:
                            
                            break;
                    }
                }
            }


        }

    }

}
