/*
 * Keeps overhead name labels for scene actors: a singleton queues actors, builds at most one label
 * per Update call, and fills each label with typed sub-labels (text, image, effect, or image or
 * effect placed on both sides of a text). Ordinary actors get world-space NameLabel objects,
 * pooled in a list under a root that survives scene loads; a freed label is marked with ID -1 and
 * bound to the next actor that needs one. The hero instead gets a single HeroNameLabel, built from
 * UGUI Text and Image objects under a UI root. Each label maps NameLabelType keys to NameLabelInfo
 * entries, and SetLabelName reuses, replaces or destroys an entry depending on whether the
 * incoming source type matches the stored one. Two flags remove title and family sub-labels and
 * stop them from being rebuilt, while a hide type strips title and effect sub-labels once. Init
 * must run before any label is made, because it creates the root, loads the text prefab and
 * computes the screen ratio.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
	/// <summary>
	/// Not a MonoBehaviour, so Unity never calls its Update on its own; an owner must call Update
	/// every frame or queued labels are never built.
	/// </summary>
	public class UINameLabelManager
	{
		/// <summary>
		/// Parent of every pooled world-space label. Init creates it once and marks it
		/// DontDestroyOnLoad, so pooled labels survive scene changes.
		/// </summary>
		public Transform NameLabelRoot;
		/// <summary>
		/// UI parent for the hero label. Init finds it by the object name "NameLableRoot"; if that
		/// object is missing, the previous value is kept, and a hero label created while this is
		/// null stays at the scene root.
		/// </summary>
		public Transform UINameLabelRoot;
		/// <summary>
		/// Time in seconds, summed from Time.deltaTime in Update; TimerStep is derived from it.
		/// </summary>
		private float _timer = 0f;
		/// <summary>
		/// Number of whole 0.05 s steps since the manager started ticking; for example, 0.23 s of
		/// accumulated time gives floor(4.6) = 4.
		/// </summary>
		public int TimerStep;
		
		/// <summary>
		/// 是否在生成称号后隐藏
		/// </summary>
		public bool m_bHideCreateTitleLabel = false;
		/// <summary>
		/// Set by HideFamilyTitleLabel. While true, both SetLabelName overloads ignore enabled
		/// FAMILY_NAME requests, so family sub-labels are not rebuilt.
		/// </summary>
		public bool m_bHideCreateFamilyLabel = false;
		/// <summary>
		/// Text sub-label template loaded by Init. While it is null, CreateSubNameLabel returns
		/// null for every text-based source type, so world-space text labels are silently skipped.
		/// </summary>
		private UnityEngine.Object m_NameLabelTextPrefab;
		private static UINameLabelManager _instance;
		/// <summary>
		/// Current global hide mode. SetNameLabelHideType changes it and strips matching sub-labels
		/// from pooled labels right away.
		/// </summary>
		public NameLabelHideType m_HideType;
		/// <summary>
		/// Each service property below queries GameKernel again on every access and overwrites its
		/// field, so the field only holds the result of the most recent lookup and is not a cache.
		/// </summary>
		private IGameTextManager m_textMgr = null;
		private IActorManager m_actorMgr = null;
        private IEffectManager m_EffectMgr = null;
        private ITitleManager m_TitleMgr = null;
        private ICityWarMgr m_CityWarMgr = null;
        private ICountrySys m_CountrySys = null;
		private IUISys m_UISys = null;
        public IGameTextManager TextMgr
		{
			get
			{
				m_textMgr = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
				return m_textMgr;
			}
		}
		
		public IActorManager ActorMgr
		{
			get
			{
				m_actorMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
				return m_actorMgr;
			}
		}

        public IEffectManager EffectMgr
        {
            get
            {
                m_EffectMgr = CyteTia.Framework.GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
                return m_EffectMgr;
            }
        }

        public ITitleManager TitleMgr
        {
            get
            {
                m_TitleMgr = CyteTia.Framework.GameKernel.Get<ITitleManager>(EServiceType.TitleManager);
                return m_TitleMgr;
            }
        }

        public ICityWarMgr CityWarMgr
        {
            get
            {
                m_CityWarMgr = CyteTia.Framework.GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr);
                return m_CityWarMgr;
            }
        }

        public ICountrySys CountrySys
        {
            get
            {
                m_CountrySys = CyteTia.Framework.GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
                return m_CountrySys;
            }
        }

		public IUISys UISys
		{
			get
			{
				m_UISys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
				return m_UISys;
			}
		}

        /// <summary>
        /// Pool of non-hero labels. Entries stay in the list after their actor goes away; ID -1
        /// marks a free slot for AddNameLabelRoot. Only RemoveNameLabel(NameLabel) takes an entry
        /// out.
        /// </summary>
        private List<NameLabel> m_lstNameLabels = new List<NameLabel>();

        /// <summary>
        /// Private, so the only instance is the one created by GetInstance.
        /// </summary>
        private UINameLabelManager()
        {
            
        }

        /// <summary>
        /// Creates the instance on first use; every later caller gets the same object and shares
        /// its pool, queue and flags.
        /// </summary>
        public static UINameLabelManager GetInstance()
        {
            if(_instance == null)
            {
                _instance = new UINameLabelManager();
            }
            return _instance;
        }
		public FastEvent<FontTextureRebuildEvent> OnFontTextureRebuildEvent = new FastEvent<FontTextureRebuildEvent>();
        /// <summary>
        /// 界面缩放系数
        /// </summary>
        public float m_widthHeightRadio = 1.0f;

        //主角头像
        public HeroNameLabel m_heroNameLabel;
		/// <summary>
		/// Must be called before labels are created. A first call builds NameLabelRoot; a later
		/// call keeps that root and frees every pooled label through ClearAll instead.
		/// </summary>
		public void Init()
		{
			GameObject nameLableRoot = GameObject.Find("NameLableRoot");
			if(nameLableRoot != null)
			{
				UINameLabelRoot = nameLableRoot.transform;
			}
			// The root only exists after a previous Init, so this branch also decides whether
			// pooled labels need clearing.
			if(NameLabelRoot == null)
			{
				GameObject root = new GameObject("NameLabelRoot");
				if(root != null)
				{
					GameObject.DontDestroyOnLoad(root);
					NameLabelRoot = root.transform;
				}
			}
			else
			{
				ClearAll();
			}
			// Resources.Load returns null when the asset is absent; text sub-labels then cannot be
			// created (see CreateSubNameLabel).
			m_NameLabelTextPrefab = Resources.Load("NameLabel/NameLabelText");
            // Actors queued before a re-init are dropped; they must call StartToCreateNameLabel
            // again to get a label.
            m_lstWaitCreateNamelabel.Clear();
			// The handler is removed before it is added so that repeated Init calls leave exactly
			// one subscription on the static Font.textureRebuilt event.
			Font.textureRebuilt -= NotifyFontTexutreRebuild;
			Font.textureRebuilt += NotifyFontTexutreRebuild;

            float width = Screen.width;
            float height = Screen.height;
            // 1.775 is the reference aspect; screens at or wider than it get 1, narrower ones get
            // a proportionally smaller factor.
            m_widthHeightRadio = Mathf.Min(width / height / 1.775f, 1.0f);
        }

        /// <summary>
        /// FIFO queue filled by StartToCreateNameLabel and drained one entry per Update;
        /// ResetLabelName and ClearAll also remove entries.
        /// </summary>
        private List<SceneActor> m_lstWaitCreateNamelabel = new List<SceneActor>();

        /// <summary>
        /// Builds at most one queued label per call, which spreads label creation over several
        /// frames when many actors arrive together.
        /// </summary>
        public void Update()
        {
            _timer += Time.deltaTime;
            TimerStep = Mathf.FloorToInt(_timer / 0.05f);

            if (m_lstWaitCreateNamelabel.Count > 0)
            {
                // The head entry is created first and only then removed; CreateNamelabel returns
                // early for a null actor or serialID 0, yet the entry is still discarded.
                SceneActor actor = m_lstWaitCreateNamelabel[0];
                CreateNamelabel(actor);
                m_lstWaitCreateNamelabel.RemoveAt(0);
            }
        }

		/// <summary>
		/// Returns the first pooled label with ID -1, rebound to the actor and given a fresh
		/// height, or creates a new pooled label when none is free. Returns null for a null actor.
		/// </summary>
		private NameLabel AddNameLabelRoot(SceneActor actor)
		{
            if (actor == null)
            {
                return null;
            }
            for (int i = 0; i < m_lstNameLabels.Count; i++)
            {
                if (m_lstNameLabels[i].ID == -1)
                {
                    // A freed label was deactivated by ResetLabelName or ClearAll, so it must be
                    // switched back on before reuse.
                    m_lstNameLabels[i].gameObject.SetActive(true);
					m_lstNameLabels[i].ID = actor.serialID;
					m_lstNameLabels[i].m_actor = actor;
					SetLabelHeight(m_lstNameLabels[i]);
                    return m_lstNameLabels[i];
                }
            }
            return CreateNamelabelRoot(actor.serialID, actor);
		}

		/// <summary>
		/// Frees the actor's label: the hero label is unbound but kept in m_heroNameLabel, while
		/// other labels get ID -1 so AddNameLabelRoot can reuse them. Any pending creation request
		/// for the actor is also dropped.
		/// </summary>
		public void ResetLabelName(SceneActor actor)
		{
            if (actor == null)
            {
                return;
            }
			NameLabel label = null;
			// For the hero, m_heroNameLabel is used even when actor.m_nameLabel is null, because
			// the hero label is never stored on the actor.
			if(actor.m_bIsHero)
			{
				label = m_heroNameLabel;
			}
			else if(actor.m_nameLabel != null)
			{
				label = actor.m_nameLabel;
			}
			if(label != null)
			{
				// ID -1 is the free marker that AddNameLabelRoot searches for; the transform is
				// also reset so a reused label starts from a neutral pose.
				label.ID = -1;
				actor.m_nameLabel = null;
				label.m_actor = null;
				label.m_scale = 1f;
				label.transform.localScale = Vector3.one;
				label.transform.localPosition = Vector3.zero;
                label.transform.localRotation = Quaternion.identity;
				if (label.gameObject != null)
				{
					label.gameObject.SetActive(false);
				}
                label.Recycle();
			}

            //移除生成消息
            int waitcount = m_lstWaitCreateNamelabel.Count;
            // Only the first queued entry with this serialID is removed. StartToCreateNameLabel
            // does not reject duplicates, so a second queued copy of the same actor would still be
            // processed.
            for (int i = 0; i < waitcount; i++)
            {
                SceneActor act = m_lstWaitCreateNamelabel[i];
                if (actor != null && actor.serialID == act.serialID)
                {
                    m_lstWaitCreateNamelabel.RemoveAt(i);
                    break;
                }
            }
		}

        /// <summary>
        /// 获取名字标签
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public NameLabel GetNameLable(int ID)
        {
            IActorManager mgr = ActorMgr;
            SceneActor tempActor = mgr.GetActorByID(ID);
            
            if(tempActor != null && tempActor.m_bIsHero)
            {
                return m_heroNameLabel;
            }
			else if(tempActor != null && tempActor.m_nameLabel != null)
			{
				return tempActor.m_nameLabel;
			}
            return null;
        }

        /// <summary>
        /// 排队创建
        /// </summary>
        /// <param name="actor"></param>
        public void StartToCreateNameLabel(SceneActor actor)
        {
            if (actor != null && actor.m_nameLabel == null)
            {
                m_lstWaitCreateNamelabel.Add(actor);
            }
        }

        /// <summary>
        /// Builds or binds a label immediately, skipping the queue. A serialID of 0 is treated as
        /// "no actor".
        /// </summary>
        public void CreateNamelabel(SceneActor actor)
        {
            if (actor == null || actor.serialID == 0)
			{
                return;
            }
            if (actor.m_bIsHero)
            {
                // The hero label is built only once. Later calls for the hero do nothing, not even
                // SetLabelName, unless ResetLabelName freed it; then it is bound to the new hero.
                // It lives under the UI root found in Init, not under NameLabelRoot.
                if (m_heroNameLabel == null)
                {
                    GameObject go = new GameObject("NameLabel");
                    if (UINameLabelRoot != null)
                    {
                        go.transform.SetParent(UINameLabelRoot);
                        go.transform.localPosition = Vector3.one;
                        go.transform.localRotation = Quaternion.identity;
                        go.transform.localScale = Vector3.one;
                    }
                    HeroNameLabel label = go.AddComponent<HeroNameLabel>();
                    if (label != null)
                    {
                        label.ID = actor.serialID;
                        label.m_actor = actor;
                        m_heroNameLabel = label;
                        // A mounted hero uses the riding height; otherwise m_Height keeps whatever
                        // HeroNameLabel starts with.
                        int rideID = actor.Attribute.GetIntAttribute((int)EActorProperty.RideID);
                        if (rideID > 0)
                        {
                            label.m_Height = ValueUtl.m_heroRideHeight;
                        }
                        //static
                        if (actor.isStatuaryActor)
                        {
                            //获得value
                            float value = DataConfCenter.Instance.GetFloatValue(EServiceType.StatuarySys, (int)eFloatConfigKey.eConfigKey_HeightEffectOffset);
                            // The statue factor is applied after the ride check, so a mounted
                            // statue gets m_heroRideHeight × value.
                            label.m_Height *= value;
                        }
                    }
                    actor.SetLabelName(true);
                }
                else if (m_heroNameLabel.m_actor == null)
                {
                    m_heroNameLabel.ID = actor.serialID;
                    m_heroNameLabel.m_actor = actor;
                    SetLabelHeight(m_heroNameLabel);
                    m_heroNameLabel.gameObject.SetActive(true);
                    actor.SetLabelName(true);
                }
            }
            else
            {
				// Non-hero actors take a pooled or new label; the reference is stored on the actor
				// so that GetNameLable can find it.
				actor.m_nameLabel = AddNameLabelRoot(actor);
                actor.SetLabelName(true);
                if (actor.m_nameLabel != null)
                {
                    // Applies the visibility that SetNameLableActive recorded in
                    // bCreateNameLabelActive while the label did not exist yet. Passing false for
                    // ignorePlayer makes the stored state apply to players too.
                    if (actor.m_bHide)
                    {
                        SetNameLableActive(actor, actor.bCreateNameLabelActive, false);
                    }
                    else
                    {
                        SetNameLableActive(actor, actor.bCreateNameLabelActive, true);
                    }
                }
            }
        }

        /// <summary>
        /// 设置name颜色
        /// </summary>
        /// <param name="actorID"></param>
        /// <param name="color"></param>
        /// <param name="bEnable"></param>
		public void SetRoleNameColor(int actorID, net.ENMColorState color, bool bEnable = true)
        {
			
			NameLabel label = GetNameLable(actorID);
			SceneActor actor = ActorMgr.GetActorByID(actorID);
			eGameTextColor gameColor = GetColorByState(color);
			if(actor != null && actor.isStatuaryActor)
			{
				gameColor = eGameTextColor.White;
			}
            if (label != null)
            {
                label.SetSubNamelabelColor(gameColor, NameLabelType.ROLE_NAME);
            }
			SceneActor tempActor = ActorMgr.GetActorByID(actorID);
			if (tempActor != null)
			{
				// The family label is removed every time; RefreshFamilyLabel re-adds it only when
				// its visibility rules pass, so a color change can also hide the family name.
				GetInstance().RemoveNameLabel(tempActor.serialID, NameLabelType.FAMILY_NAME);
				GetInstance().RefreshFamilyLabel(label,tempActor);
			}

        }
		/// <summary>
		/// Same as the ID overload, but the caller supplies the actor, so no lookup by ID is needed
		/// to reach it.
		/// </summary>
		public void SetRoleNameColor(SceneActor actor, net.ENMColorState color, bool bEnable = true)
        {
			if(actor == null)
			{
				return;
			}
			NameLabel label = GetNameLable(actor.serialID);
			
			eGameTextColor gameColor = GetColorByState(color);
			if(actor != null && actor.isStatuaryActor)
			{
				gameColor = eGameTextColor.White;
			}
            if (label != null)
            {
                label.SetSubNamelabelColor(gameColor, NameLabelType.ROLE_NAME);
            }
			GetInstance().RemoveNameLabel(actor.serialID, NameLabelType.FAMILY_NAME);
			GetInstance().RefreshFamilyLabel(label,actor);
        }

		/// <summary>
		/// Maps the four server color states to text colors; any other state falls back to White.
		/// </summary>
		public eGameTextColor GetColorByState(net.ENMColorState colorState)
		{
			eGameTextColor colorTableID = eGameTextColor.White;
            switch (colorState)
            {
                case net.ENMColorState.ENM_COLOR_STATE_WHITE:
                    colorTableID = eGameTextColor.White;
                    break;
                case net.ENMColorState.ENM_COLOR_STATE_YELLOW:
                    colorTableID = eGameTextColor.Yellow;
                    break;
                case net.ENMColorState.ENM_COLOR_STATE_RED:
                    colorTableID = eGameTextColor.Red;
                    break;
                case net.ENMColorState.ENM_COLOR_STATE_PURPLE:
                    colorTableID = eGameTextColor.Purple;
                    break;
                default:
                    break;
            }
			return colorTableID;
		}

        /// <summary>
        /// Asks every pooled non-hero player to rebuild its label through
        /// PlayerActor.SetLabelName(false). The hero label is not in the pool, so it is not
        /// touched.
        /// </summary>
        public void SetAllVisualNameLabelColor()
        {
            for (int i = 0; i < m_lstNameLabels.Count; i++)
            {
                NameLabel label = m_lstNameLabels[i];
                if (label == null)
                {
                    continue;
                }
                SceneActor actor = label.m_actor;
                if (actor != null && !actor.m_bIsHero)
                {
                    if (actor.type == eActorType.ePlayer)
                    {
                        PlayerActor playerActor = actor as PlayerActor;
                        playerActor.SetLabelName(false);
                    }
                }
            }
        }
        /// <summary>
        /// 设置name颜色
        /// </summary>
        /// <param name="actorID"></param>
        /// <param name="color"></param>
        /// <param name="bEnable"></param>
        public void SetRoleNameColor(int actorID, eGameTextColor color, bool bEnable = true)
        {

            NameLabel label = GetNameLable(actorID);
            if (label != null)
            {
                label.SetSubNamelabelColor(color, NameLabelType.ROLE_NAME);
            }
            SceneActor tempActor = ActorMgr.GetActorByID(actorID);
            ulong ullFamilyGuid = 0;
            if (tempActor != null)
            {
                if (tempActor.Attribute.GetUlongAttribute((int)EActorProperty.FamilyGID, ref ullFamilyGuid))
                {
                    SceneActor tempActors = ActorMgr.GetActorByID(actorID);
                    GetInstance().RemoveNameLabel(tempActors.serialID, NameLabelType.FAMILY_NAME);
                    GetInstance().RefreshFamilyLabel(label, tempActors);
                }
            }
        }
        /// <summary>
        /// Actor-based version of the previous overload; the family label is rebuilt only when the
        /// FamilyGID attribute is present.
        /// </summary>
        public void SetRoleNameColor(SceneActor actor, eGameTextColor color, bool bEnable = true)
        {
            if (actor == null)
            {
                return;
            }
            NameLabel label = GetNameLable(actor.serialID);

            if (label != null)
            {
                label.SetSubNamelabelColor(color, NameLabelType.ROLE_NAME);
            }
            ulong ullFamilyGuid = 0;
            if (actor != null)
            {
                if (actor.Attribute.GetUlongAttribute((int)EActorProperty.FamilyGID, ref ullFamilyGuid))
                {
                    GetInstance().RemoveNameLabel(actor.serialID, NameLabelType.FAMILY_NAME);
                    GetInstance().RefreshFamilyLabel(label, actor);
                }
            }
        }

        /// <summary>
        /// Matches a pooled label by its ID or by its bound actor's serialID, and the first match
        /// decides the result. The hero label is not in the pool, so this returns false for hero
        /// sub-labels.
        /// </summary>
        public bool HasLable(int ID, NameLabelType type)
        {
            for (int i = 0; i < m_lstNameLabels.Count; i++)
            {
                if (m_lstNameLabels[i].ID == ID || (m_lstNameLabels[i].m_actor != null && m_lstNameLabels[i].m_actor.serialID == ID))
                {
                    return (m_lstNameLabels[i].DictSubNameLabels.ContainsKey((int)type));
                }
            }
            return false;
        }

        /// <summary>
        /// Routes a sub-label update by actor ID. The hero is checked first because GetNameLable
        /// returns the hero label typed as NameLabel, which would select the world-space overload;
        /// m_heroNameLabel has the static type HeroNameLabel and selects the UI overload.
        /// </summary>
        public void SetLabelName(int id, NamelabelData data)
        {
            if (ActorMgr != null)
            {
                SceneActor actor = ActorMgr.GetHero();
                if (actor != null && id == actor.serialID)
                {
                    SetLabelName(m_heroNameLabel, data);
                    return;
                }
            }
            NameLabel label = GetNameLable(id);
            // label may be null here; the overload then only destroys effect objects carried in
            // data, so an effect handed over for a missing label does not stay in the scene.
            SetLabelName(label, data);
        }
		
		/// <summary>
		/// 设置主角的文本
		/// </summary>
		/// <param name="uiText"></param>
		/// <param name="realName"></param>
		/// <param name="colorTableID"></param>
		private void SetHeroNameText(Text uiText, string realName, int colorTableID)
        {
            if (uiText != null)
            {
                string strName = string.Empty;
                string colorStr = GetInstance().TextMgr.GetColorStringByID((eGameTextColor)colorTableID);
                Color color = StringUtility.GetColorByString(colorStr);
                strName = realName;

                uiText.text = strName;
                uiText.color = color;

            }
        }

        /// <summary>
        /// Sets world-space text. colorTableID 0 means "keep the current mesh color"; any other ID
        /// is looked up through TextMgr.
        /// </summary>
        private void SetNameText(NameLabelText nlText, string realName, int colorTableID)
        {
            if (nlText != null && nlText != null && nlText.m_TextMesh != null)
            {
                if (colorTableID != 0)
                {
                    string color = TextMgr.GetColorStringByID((eGameTextColor)colorTableID);
                    nlText.m_TextMesh.color = StringUtility.GetColorByString(color);
                }
                nlText.SetText(realName);
            }
        }

        /// <summary>
        /// 设置主角的image
        /// </summary>
        /// <param name="uiImage"></param>
        /// <param name="sp"></param>
        /// <param name="m"></param>
        /// <param name="flip"></param>
		private void SetHeroNameImage(Image uiImage, Sprite sp, Material m, Color c, float Offset = 0f, bool flip = false)
        {
            if (uiImage != null)
            {
                uiImage.sprite = sp;
                uiImage.material = m;
                uiImage.color = c;
                // SetNativeSize must run before preferredWidth is read, so the gap uses the
                // sprite's real width.
                uiImage.SetNativeSize();
				if(Offset > 0)
				{
					Offset += uiImage.preferredWidth * 0.5f + 2f;
				}
                if (flip)
                {
                    // Mirroring negates the current x scale instead of setting it, so the result
                    // depends on the object having a positive scale beforehand; callers pass
                    // freshly created objects.
                    uiImage.transform.localScale = new Vector3(-uiImage.transform.localScale.x, uiImage.transform.localScale.y, uiImage.transform.localScale.z);
					
                }
                else
                {
                    Offset = -Offset;
                }
                uiImage.transform.localPosition = new Vector3(Offset, 0f, 0f);
            }
        }

        /// <summary>
        /// World-space counterpart of SetHeroNameImage. The gap is 0.1 units and the image width
        /// comes from NamelabelImage after Init. Example: Offset 1.2 with a 0.6-wide image gives
        /// 1.2 + 0.3 + 0.1 = 1.6, so the image is placed at -1.6, or at +1.6 when flipped.
        /// </summary>
        private void SetNameImage(NamelabelImage image, Sprite sp, Material m, NameLabelInfo info, bool bGray, float Offset = 0f, bool flip = false)
        {
            if (info == null)
            {
                return;
            }
            if (image != null)
            {
                image.m_sprite = sp;
                image.m_material = m;
                image.Init(info, bGray);
                if(Offset > 0)
                {
					Offset += image.width * 0.5f + 0.1f;
                }
				if (flip)
                {
                    image.transform.localScale = new Vector3(-image.transform.localScale.x, image.transform.localScale.y, image.transform.localScale.z);
                }
                else
                {
                    Offset = -Offset;
                }
                image.transform.localPosition = new Vector3(Offset, 0f, 0f);
            }
        }

        /// <summary>
        /// 设置主角的effect
        /// </summary>
        /// <param name="effectNameLabel"></param>
        /// <param name="flip"></param>
        /// <param name="parent"></param>
        private void SetHeroNameEffect(GameObject effectNameLabel, Transform parent, bool flip = false, float Offset = 0f)
        {
            if (effectNameLabel == null)
            {
                return;
            }

            if(Offset > 0f)
            {
                Offset += 17f;
            }

            if (!flip)
            {
                Offset = -Offset;
            }
            Scene.SetGameObjectLayer(effectNameLabel, LayerDef.UI);

            Transform tran = effectNameLabel.transform;
            tran.SetParent(parent);
            tran.localPosition = new Vector3(Offset, 0, 0);
            tran.localRotation = Quaternion.identity;
            tran.localScale = Vector3.one * 5000f;
        }

        /// <summary>
        /// World-space counterpart: the gap is 0.5, the scale 100, and the layer is left unchanged.
        /// Example: Offset 2 gives 2.5, placed at -2.5 when not flipped.
        /// </summary>
        private void SetNameEffect(GameObject effectNameLabel, Transform parent, bool flip = false, float Offset = 0f)
        {
            if (effectNameLabel == null)
            {
                return;
            }

            if (Offset > 0f)
            {
                Offset += 0.5f;
            }

            if (!flip)
            {
                Offset = -Offset;
            }

            Transform tran = effectNameLabel.transform;
            tran.SetParent(parent);
            tran.localPosition = new Vector3(Offset, 0, 0);
            tran.localRotation = Quaternion.identity;
            tran.localScale = Vector3.one * 100f;
        }

        /// <summary>
        /// Creates, updates or removes one hero sub-label from data. The entry for data.labelType
        /// is reused when its source type matches, rebuilt when the type changed, or added when
        /// new. The object is then filled according to the source type, the label is sorted, and
        /// the whole label is shown or hidden by data.bEnable.
        /// </summary>
        private void SetLabelName(HeroNameLabel label, NamelabelData data)
        {
            IEffectManager iEffectMgr = EffectMgr;
            if (iEffectMgr == null)
            {
                return;
            }
            // With nothing to attach to, any effect objects in data are set back to the Default
            // layer and destroyed, so they are not left behind.
            if (label == null || data == null)
            {
                EffectObject effectObj = null;
                EffectObject flipEffectObj = null;
                if (data != null && data.sourceType == NameLabelSourceType.EFFECT)
                {
                    effectObj = data.Para as EffectObject;
                }
                if (data != null && data.sourceType == NameLabelSourceType.EffectAndText)
                {
                    EffectAndTextLabelData effAndTextData = data.Para as EffectAndTextLabelData;
                    effectObj = effAndTextData.m_EffectObj;
                    flipEffectObj = effAndTextData.m_EffectFlipObj;
                    
                }
                if (effectObj != null)
                {
                    Scene.SetGameObjectLayer(effectObj.m_GameObject, LayerDef.Default);
                    iEffectMgr.DestroyEffect(effectObj);
                }
                if (flipEffectObj != null)
                {
                    Scene.SetGameObjectLayer(flipEffectObj.m_GameObject, LayerDef.Default);
                    iEffectMgr.DestroyEffect(flipEffectObj);
                }
                return;
            }
            // The hide flag only blocks enabled requests; a disabled FAMILY_NAME request still
            // passes and ends by hiding the label.
            if(data.bEnable)
            {
                switch(data.labelType)
                {
                    case NameLabelType.FAMILY_NAME:
                        if (m_bHideCreateFamilyLabel)
                        {
                            return;
                        }
                    break;
				}
			}
			GameObject tempNameLable = null;
            NameLabelInfo info = null;
            int NameLabelID = (int)data.labelType;
            //是那一类里面，类型是否一致
            if (label.DictSubNameLabels.ContainsKey(NameLabelID) && label.DictSubNameLabels[NameLabelID].SourceType == data.sourceType)
            {
				tempNameLable = label.DictSubNameLabels[NameLabelID].SubNameLabel;
                info = label.DictSubNameLabels[NameLabelID];
                if (info.SubNameLabel != null)
                {
                    info.SubNameLabel.SetActive(true);
                }
                else if (!isEmptyLabel(data.Para, data.sourceType))
                {
                    info.SubNameLabel = CreateUISubNameLabel(info, label.transform, data.sourceType, data.OnClickCallBack);
                    tempNameLable = info.SubNameLabel;
                }

                //设置点击事件，现在没有别的事件默认不需要移除
                if (data.OnClickCallBack != null)
                {
                    // AddPressEventComponent clears the previous callback before adding, so the
                    // new callback replaces the old one. A null object is ignored there.
                    AddPressEventComponent(tempNameLable, data.OnClickCallBack, false);
                }
            }
            else
            {
                // The key exists with another source type: its old object and effects are
                // destroyed (isUI true resets effect layers) and the entry is reset. It is rebuilt
                // only for non-empty data; otherwise the entry stays with no object.
                if (label.DictSubNameLabels.ContainsKey(NameLabelID))
                {
                    info = label.DictSubNameLabels[NameLabelID];
                    if (info.SubNameLabel != null)
                    {
                        DestroySubLabelObject(info, true);
                        info.Reset();
                    }
                    if (!isEmptyLabel(data.Para, data.sourceType))
                    {
                        info.SourceType = data.sourceType;
                        info.SubNameLabel = CreateUISubNameLabel(info, label.transform, data.sourceType, data.OnClickCallBack);
                        info.Height = ValueUtl.m_fNameLabelDefaultHeight;
                    }
                }
                else if (!isEmptyLabel(data.Para, data.sourceType))
                {
                    info = new NameLabelInfo();
                    info.SourceType = data.sourceType;
                    info.SubNameLabel = CreateUISubNameLabel(info, label.transform, data.sourceType, data.OnClickCallBack);
                    info.Height = ValueUtl.m_fNameLabelDefaultHeight;
                    label.DictSubNameLabels.Add(NameLabelID, info);
                }
                if(info != null)
                {
					tempNameLable = info.SubNameLabel;
                }
            }

            // EFFECT entries have no object created in advance, so they go on to the switch; every
            // other type stops here when there is no object to fill.
            if (tempNameLable == null && data.sourceType != NameLabelSourceType.EFFECT)
			{
				return;
			}

            switch (data.sourceType)
            {
                case NameLabelSourceType.TEXT:
					// An empty string removes the sub-label entirely, which is how callers clear a
					// hero text line.
					Text uiText = tempNameLable.GetComponent<Text>();
                    string value = data.Para as string;
                    if (string.IsNullOrEmpty(value))
                    {
						UnityEngine.Object.Destroy(tempNameLable);
                        label.DictSubNameLabels.Remove(NameLabelID);
                    }
                    else
                    {
                        SetHeroNameText(uiText, value, data.colorTableID);
					}
                    break;
                case NameLabelSourceType.IMAGE:
					Image uiImage = tempNameLable.GetComponent<Image>();
                    ImageNameLabelData imgdata = data.Para as ImageNameLabelData;

                    if (imgdata == null || imgdata.m_sprite == null)
                    {
						UnityEngine.Object.Destroy(tempNameLable);
                        label.DictSubNameLabels.Remove(NameLabelID);
                    }
                    if (imgdata != null)
                    {
                        SetHeroNameImage(uiImage, imgdata.m_sprite, imgdata.m_Material, imgdata.m_color, 0);
                    }
                    break;
                case NameLabelSourceType.EFFECT:
                    if (info != null)
                    {
                        if (info.NameLabelEffect != null)
                        {
                            // The old effect is moved off the UI layer before the effect manager
                            // destroys it, undoing SetHeroNameEffect.
                            Scene.SetGameObjectLayer(info.NameLabelEffect.m_GameObject, LayerDef.Default);
                            iEffectMgr.DestroyEffect(info.NameLabelEffect);
                            info.SubNameLabel = null;
                        }
                        
                        info.NameLabelEffect = data.Para as EffectObject;
                        if (info.NameLabelEffect != null)
                        {
                            info.SubNameLabel = info.NameLabelEffect.m_GameObject;
                            SetHeroNameEffect(info.SubNameLabel, label.transform);
                        }
                    }
                    break;
                // The text is centered, and optional images sit on each side of it at half the
                // text width. All existing child images are destroyed first, and new ones are
                // created on every call.
                case NameLabelSourceType.ImageAndText:
					Text uiTextSec = tempNameLable.GetComponent<Text>();
                    EffectAndTextLabelData imageandtext = data.Para as EffectAndTextLabelData;
                    if (imageandtext != null)
                    {
                        if (string.IsNullOrEmpty(imageandtext.m_name))
                        {
							UnityEngine.Object.Destroy(tempNameLable);
                            label.DictSubNameLabels.Remove(NameLabelID);
                        }
                        else
                        {
                            SetHeroNameText(uiTextSec, imageandtext.m_name, data.colorTableID);
                            float offset = uiTextSec.preferredWidth * 0.5f;
                            // Object.Destroy is deferred to the end of the frame, so childCount
                            // stays constant and GetChild(i) stays valid during this loop.
                            for (int i = 0, count = tempNameLable.transform.childCount; i < count; i++)
                            {
                                Transform child = tempNameLable.transform.GetChild(i);
                                if (child != null)
                                {
                                    UnityEngine.Object.Destroy(child.gameObject);
                                }
                            }

                            if (imageandtext.m_ImageData != null)
                            {
                                ImageNameLabelData imgdataAndtt = imageandtext.m_ImageData;
                                GameObject ImageObj = new GameObject();
                                ImageObj.transform.SetParent(tempNameLable.transform);
                                ImageObj.transform.localScale = Vector3.one;
                                ImageObj.transform.localPosition = Vector3.zero;
                                ImageObj.transform.localRotation = Quaternion.identity;
                                Image UIImageObj = ImageObj.AddComponent<Image>();
                                SetHeroNameImage(UIImageObj, imgdataAndtt.m_sprite, imgdataAndtt.m_Material, imgdataAndtt.m_color, offset);
                            }

                            if (imageandtext.m_ImageFlipData != null)
                            {
                                ImageNameLabelData imgdataAndtt = imageandtext.m_ImageFlipData;
                                GameObject ImageObj = new GameObject();
                                ImageObj.transform.SetParent(tempNameLable.transform);
                                ImageObj.transform.localScale = Vector3.one;
                                ImageObj.transform.localPosition = Vector3.zero;
                                ImageObj.transform.localRotation = Quaternion.identity;
                                Image UIImageObj = ImageObj.AddComponent<Image>();
                                SetHeroNameImage(UIImageObj, imgdataAndtt.m_sprite, imgdataAndtt.m_Material, imgdataAndtt.m_color, offset, true);
                            }
                        }
                    }
                    break;
                // Both previous effects are destroyed first. The new ones are attached on each
                // side of the text, half its preferred width plus 17 away from the center.
                case NameLabelSourceType.EffectAndText:
					Text uiTextThird = tempNameLable.GetComponent<Text>();
                    EffectAndTextLabelData effectandtext = data.Para as EffectAndTextLabelData;
                    if(info != null)
                    {
                        if (info.NameLabelEffect != null)
                        {
                            Scene.SetGameObjectLayer(info.NameLabelEffect.m_GameObject, LayerDef.Default);
                            iEffectMgr.DestroyEffect(info.NameLabelEffect);
                        }
                        if (info.NameLabelFlipEffect != null)
                        {
                            Scene.SetGameObjectLayer(info.NameLabelFlipEffect.m_GameObject, LayerDef.Default);
                            iEffectMgr.DestroyEffect(info.NameLabelFlipEffect);
                        }
                        if (effectandtext != null)
                        {
                            if (string.IsNullOrEmpty(effectandtext.m_name))
                            {
								UnityEngine.Object.Destroy(tempNameLable);
                                label.DictSubNameLabels.Remove(NameLabelID);
                            }
                            else
                            {
                                SetHeroNameText(uiTextThird, effectandtext.m_name, data.colorTableID);
                                float offset = uiTextThird.preferredWidth * 0.5f;
                                info.NameLabelEffect = effectandtext.m_EffectObj;
                                info.NameLabelFlipEffect = effectandtext.m_EffectFlipObj;
                                if (info.NameLabelEffect != null)
                                {
                                    SetHeroNameEffect(info.NameLabelEffect.m_GameObject, label.transform, false, offset);
                                }
                                if (info.NameLabelFlipEffect != null)
                                {
                                    SetHeroNameEffect(info.NameLabelFlipEffect.m_GameObject, label.transform, true, offset);
                                }
                            }
                        }
                    }
                    break;
            }
            label.Sort();
            //设置可见性
            //根据自身隐藏属性
            if (label != null && label.m_actor != null)
            {
                // The whole hero label, not just this sub-label, is hidden whenever a request
                // arrives with bEnable false.
                if (!data.bEnable)
                {
                    label.gameObject.SetActive(false);
                }
                else
                {
                    label.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// World-space counterpart of the hero overload. It also blocks enabled FAMILY_NAME
        /// requests during a family PK group match, and enabled TITLE_NAME requests while
        /// m_bHideCreateTitleLabel is set. Objects come from CreateSubNameLabel, and the final
        /// visibility also respects the actor's m_bHide.
        /// </summary>
        private void SetLabelName(NameLabel label, NamelabelData data)
        {
            IEffectManager iEffectMgr = EffectMgr;
            if (iEffectMgr == null)
            {
                return;
            }
            if (label == null || data == null)
            {
                EffectObject effectObj = null;
                EffectObject flipEffectObj = null;
                if (data != null && data.sourceType == NameLabelSourceType.EFFECT)
                {
                    effectObj = data.Para as EffectObject;
                }
                if (data != null && data.sourceType == NameLabelSourceType.EffectAndText)
                {
                    EffectAndTextLabelData effAndTextData = data.Para as EffectAndTextLabelData;
                    effectObj = effAndTextData.m_EffectObj;
                    flipEffectObj = effAndTextData.m_EffectFlipObj;

                }
                // World effects were never moved to the UI layer, so they are destroyed without a
                // layer reset.
                if (effectObj != null)
                {
                    iEffectMgr.DestroyEffect(effectObj);
                }
                if (flipEffectObj != null)
                {
                    iEffectMgr.DestroyEffect(flipEffectObj);
                }
                return;
            }
            if (data.bEnable)
            {
                switch (data.labelType)
                {
                    case NameLabelType.FAMILY_NAME:
                        if (m_bHideCreateFamilyLabel)
                        {
                            return;
                        }
                        IFamilyPKSys tempFamilyPKSys = CyteTia.Framework.GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
                        // During a family PK group match, family names are not shown at all; a
                        // disabled request still passes.
                        if(tempFamilyPKSys != null && tempFamilyPKSys.isInFamilyPK && tempFamilyPKSys.isInGroupMatch())
                        {
                        	return;
                        }
                        break;
                    case NameLabelType.TITLE_NAME:
                        if (m_bHideCreateTitleLabel)
                        {
                            return;
                        }
                        break;
                }
            }
            GameObject tempNameLable = null;
            NameLabelInfo info = null;
            int NameLabelID = (int)data.labelType;
            //是那一类里面，类型是否一致
            if (label.DictSubNameLabels.ContainsKey(NameLabelID) && label.DictSubNameLabels[NameLabelID].SourceType == data.sourceType)
            {
                tempNameLable = label.DictSubNameLabels[NameLabelID].SubNameLabel;
                info = label.DictSubNameLabels[NameLabelID];
                if (info.SubNameLabel != null)
                {
                    info.SubNameLabel.SetActive(true);
                }
                else if (!isEmptyLabel(data.Para, data.sourceType))
                {
                    info.SubNameLabel = CreateSubNameLabel(info, label.transform, data.sourceType, data.OnClickCallBack);
                    tempNameLable = info.SubNameLabel;
                }

                //设置点击事件，现在没有别的事件默认不需要移除
                if (data.OnClickCallBack != null)
                {
                    AddPressEventComponent(tempNameLable, data.OnClickCallBack, false);
                }
            }
            else
            {
                if (label.DictSubNameLabels.ContainsKey(NameLabelID))
                {
                    info = label.DictSubNameLabels[NameLabelID];
                    if (info.SubNameLabel != null)
                    {
                        // Unlike the hero path, info.Reset is not called, and SourceType is
                        // updated even when the new data is empty, so the entry records the new
                        // type without an object.
                        DestroySubLabelObject(info);
                    }
                    info.SourceType = data.sourceType;
                    if (!isEmptyLabel(data.Para, data.sourceType))
                    {
                        info.SourceType = data.sourceType;
                        info.SubNameLabel = CreateSubNameLabel(info, label.transform, data.sourceType, data.OnClickCallBack);
                        info.Height = ValueUtl.m_fNameLabelDefaultHeight;
                    }
                }
                else if (!isEmptyLabel(data.Para, data.sourceType))
                {
                    info = new NameLabelInfo();
                    info.SourceType = data.sourceType;
                    info.SubNameLabel = CreateSubNameLabel(info, label.transform, data.sourceType, data.OnClickCallBack);
                    info.Height = ValueUtl.m_fNameLabelDefaultHeight;
                    label.DictSubNameLabels.Add(NameLabelID, info);
                }

                if (info != null)
                {
                    tempNameLable = info.SubNameLabel;
                }
            }

            if (tempNameLable == null && data.sourceType != NameLabelSourceType.EFFECT)
            {
                return;
            }

            switch (data.sourceType)
            {
                case NameLabelSourceType.TEXT:
					// The NameLabelText component was cached on info by CreateSubNameLabel, which
					// avoids a GetComponent call here.
					NameLabelText uiText = null;
					if(info != null)
					{
                    	uiText = info.m_NamelabelText;
					}
                    string value = data.Para as string;
                    if (string.IsNullOrEmpty(value))
                    {
						UnityEngine.Object.Destroy(tempNameLable);
                        label.DictSubNameLabels.Remove(NameLabelID);
                    }
                    else
                    {
                        SetNameText(uiText, value, data.colorTableID);
                    }
                    break;
                case NameLabelSourceType.IMAGE:
                    ImageNameLabelData imgdata = data.Para as ImageNameLabelData;

                    if (imgdata == null || imgdata.m_sprite == null)
                    {
                        UnityEngine.Object.Destroy(tempNameLable);
                        label.DictSubNameLabels.Remove(NameLabelID);
                    }
                    else if (imgdata != null)
                    {
                        // The NamelabelImage component was cached on info by CreateSubNameLabel
                        // when the IMAGE object was built.
                        SetNameImage(info.m_NamelabelImage, imgdata.m_sprite, imgdata.m_Material, info, imgdata.m_bGray);
                    }
                    break;
                case NameLabelSourceType.EFFECT:
                    if (info != null)
                    {
                        if (info.NameLabelEffect != null)
                        {
                            iEffectMgr.DestroyEffect(info.NameLabelEffect);
                            info.SubNameLabel = null;
                        }

                        info.NameLabelEffect = data.Para as EffectObject;
                        if (info.NameLabelEffect != null)
                        {
                            info.SubNameLabel = info.NameLabelEffect.m_GameObject;
                            // The effect's own GameObject becomes SubNameLabel, so
                            // DestroySubLabelObject later frees it through the effect manager and
                            // does not destroy it directly.
                            SetNameEffect(info.SubNameLabel, label.transform);
                        }
                    }
                    break;
                case NameLabelSourceType.ImageAndText:
                    EffectAndTextLabelData imageandtext = data.Para as EffectAndTextLabelData;
                    if (imageandtext != null)
                    {
						NameLabelText uiTextSec = null;
						if(info != null)
						{
							uiTextSec = info.m_NamelabelText;
						}
						string uiTextStr = imageandtext.m_name;
                        if (string.IsNullOrEmpty(uiTextStr))
                        {
							UnityEngine.Object.Destroy(tempNameLable);
                            label.DictSubNameLabels.Remove(NameLabelID);
                        }
                        else
                        {
                            SetNameText(uiTextSec, uiTextStr, data.colorTableID);
                            // World labels use the full text width from GetTextWidth as the
                            // starting offset, whereas the hero path uses half of preferredWidth.
                            float offset = 0f;
							
							if(uiTextSec != null)
							{
								offset = uiTextSec.GetTextWidth();
							}


                            if (imageandtext.m_ImageData != null)
                            {
                                ImageNameLabelData imgdataAndtt = imageandtext.m_ImageData;
                                if (imgdataAndtt != null)
                                {
                                    // Image children are kept on info and reused across calls; new
                                    // ones are created only when missing.
                                    if (info.m_NamelabelImage != null)
                                    {
                                        SetNameImage(info.m_NamelabelImage, imgdataAndtt.m_sprite, imgdataAndtt.m_Material, info, imgdataAndtt.m_bGray, offset);
                                    }
                                    else
                                    {
                                        GameObject ImageObj = new GameObject("NamelabelImage");
                                        if(ImageObj != null)
                                        {
                                            ImageObj.transform.SetParent(tempNameLable.transform);
                                            ImageObj.transform.localScale = Vector3.one;
                                            ImageObj.transform.localPosition = Vector3.zero;
                                            ImageObj.transform.localRotation = Quaternion.identity;
                                            info.m_NamelabelImage = ImageObj.AddComponent<NamelabelImage>();
                                            ImageObj.layer = 19;
                                            SetNameImage(info.m_NamelabelImage, imgdataAndtt.m_sprite, imgdataAndtt.m_Material, info, imgdataAndtt.m_bGray, offset);
                                        }
                                    }
                                }
                            }

                            if (imageandtext.m_ImageFlipData != null)
                            {
                                ImageNameLabelData imgdataAndtt = imageandtext.m_ImageFlipData;
                                if (imgdataAndtt != null)
                                {
                                    if (info.m_NamelableFlipImage != null)
                                    {
                                        SetNameImage(info.m_NamelableFlipImage, imgdataAndtt.m_sprite, imgdataAndtt.m_Material, info, imgdataAndtt.m_bGray, offset, true);
                                    }
                                    else
                                    {
                                        GameObject ImageObj = new GameObject("FlipNamelabeImage");
                                        if (ImageObj != null)
                                        {
                                            ImageObj.transform.SetParent(tempNameLable.transform);
                                            ImageObj.transform.localScale = Vector3.one;
                                            ImageObj.transform.localPosition = Vector3.zero;
                                            ImageObj.transform.localRotation = Quaternion.identity;
                                            info.m_NamelableFlipImage = ImageObj.AddComponent<NamelabelImage>();
                                            ImageObj.layer = 19;
                                            SetNameImage(info.m_NamelableFlipImage, imgdataAndtt.m_sprite, imgdataAndtt.m_Material, info, imgdataAndtt.m_bGray, offset, true);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When the update carries no flipped image, any flipped image left
                                // from an earlier update is destroyed.
                                if(info.m_NamelableFlipImage != null)
                                {
                                    UnityEngine.Object.Destroy(info.m_NamelableFlipImage.gameObject);
                                }
                            }
                        }
                    }
                    break;
                case NameLabelSourceType.EffectAndText:
                    {
						EffectAndTextLabelData effectandtext = data.Para as EffectAndTextLabelData;
                        if (effectandtext != null)
                        {
							NameLabelText uiTextSec = null;
							if(info != null)
							{
								uiTextSec = info.m_NamelabelText;
							}
							string uiTextStr = effectandtext.m_name;
                            if (string.IsNullOrEmpty(uiTextStr))
                            {
								UnityEngine.Object.Destroy(tempNameLable);
                                label.DictSubNameLabels.Remove(NameLabelID);
                            }
                            else
                            {
                                SetNameText(uiTextSec, uiTextStr, data.colorTableID);
                            }
							float offset = 0f;
							if(uiTextSec != null)
							{
								offset = uiTextSec.GetTextWidth();
							}

							// The previous effects are destroyed before the new ones are stored,
							// so repeated updates do not stack effects.
							DestroyNamelabelEffect(info.NameLabelEffect, false);
							DestroyNamelabelEffect(info.NameLabelFlipEffect, false);
							info.NameLabelEffect = effectandtext.m_EffectObj;
							info.NameLabelFlipEffect = effectandtext.m_EffectFlipObj;
							if (info.NameLabelEffect != null)
							{
								SetNameEffect(info.NameLabelEffect.m_GameObject, label.transform, false, offset);
							}
							if (info.NameLabelFlipEffect != null)
							{
								SetNameEffect(info.NameLabelFlipEffect.m_GameObject, label.transform, true, offset);
							}
						}
                    }
                    break;
            }
            label.Sort();
            //设置可见性
            //根据自身隐藏属性
            if (label != null && label.m_actor != null)
            {
                // Besides a disabled request, an actor marked m_bHide keeps its whole label hidden
                // after any update.
                if (!data.bEnable || (label.m_actor != null && label.m_actor.m_bHide))
                {
                    label.gameObject.SetActive(false);
                }
                else
                {
                    label.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Removes one sub-label by type. The hero is detected by serialID and cleaned with isUI
        /// true, so its effects are moved back to the Default layer. A missing label or key does
        /// nothing.
        /// </summary>
        public void RemoveNameLabel(int actorID, NameLabelType labelType)
        {
            int label = (int)labelType;
			SceneActor hero = ActorMgr.GetHero();
			if(hero != null && hero.serialID == actorID)
			{
				HeroNameLabel nameLabel = m_heroNameLabel;
				if (nameLabel != null && nameLabel.DictSubNameLabels.ContainsKey(label) && nameLabel.DictSubNameLabels[label] != null)
				{
					DestroySubLabelObject(nameLabel.DictSubNameLabels[label], true);
					nameLabel.DictSubNameLabels.Remove(label);
					nameLabel.Sort();
				}
			}
			else
			{
                NameLabel nameLabel = GetNameLable(actorID);
				if (nameLabel != null && nameLabel.DictSubNameLabels.ContainsKey(label) && nameLabel.DictSubNameLabels[label] != null)
				{
					DestroySubLabelObject(nameLabel.DictSubNameLabels[label]);
					nameLabel.DictSubNameLabels.Remove(label);
					nameLabel.Sort();
				}
			}
        }

		/// <summary>
		/// Returns true when the payload would produce nothing visible. A source type missing from
		/// the switch counts as non-empty.
		/// </summary>
		private bool isEmptyLabel(object Para, NameLabelSourceType sourceType = NameLabelSourceType.TEXT)
        {
			bool isEmpty = false;
			switch (sourceType)
			{
				case NameLabelSourceType.TEXT:
					string text = Para as string;
					if (text == null || text == string.Empty)
					{
						isEmpty = true;
					}
					else
					{
						isEmpty = false;
					}
					break;
				case NameLabelSourceType.IMAGE:
					ImageNameLabelData ImageData = Para as ImageNameLabelData;
					if (ImageData == null || ImageData.m_sprite == null)
					{
						isEmpty = true;
					}
					else
					{
						isEmpty = false;
					}
					break;
				case NameLabelSourceType.EFFECT:
					EffectObject effObj = Para as EffectObject;
					if (effObj == null || effObj.m_GameObject == null)
					{
						isEmpty = true;
					}
					else
					{
						isEmpty = false;
					}
					break;
				case NameLabelSourceType.ImageAndText:
				case NameLabelSourceType.EffectAndText:
					EffectAndTextLabelData imgandTextAndEff = Para as EffectAndTextLabelData;
					// ImageAndText and EffectAndText count as empty when the name is empty, even
					// if images or effects are supplied.
					if (imgandTextAndEff == null || string.IsNullOrEmpty(imgandTextAndEff.m_name))
					{
						isEmpty = true;
					}
					else
					{
						isEmpty = false;
					}
					break;
				default:
					break;
			}

            return isEmpty;
        }

        /// <summary>
        /// Shows or hides an actor's label. Players are skipped unless ignorePlayer is false.
        /// Without a label yet, the wanted state is stored for CreateNamelabel to apply. Effect
        /// sub-labels in the range PIXEFFECT up to, but not including, MONSTERATTEFFECT follow the
        /// same state.
        /// </summary>
        public void SetNameLableActive(SceneActor actor, bool bAcitve, bool ignorePlayer = true)
        {
            if(actor == null)
            {
                return;
            }

            if (IsPlayer(actor))
            {
                if (ignorePlayer)
                {
                    return;
                }
            }
			if(actor.m_nameLabel == null)
			{
				actor.bCreateNameLabelActive = bAcitve;
				return;
			}
            NameLabel nameLabel = actor.m_nameLabel;
            if(nameLabel == null)
            {
                return;
            }
            
            // A show request for an actor with m_bHide is turned into a hide. If the label is
            // already inactive, nothing more happens and its effect sub-labels are not touched.
            if (bAcitve && actor.m_bHide)
            {
                if (!nameLabel.gameObject.activeSelf)
                {
                    return;
                }
                bAcitve = false;
            }

            if(nameLabel.gameObject != null)
            {
                nameLabel.gameObject.SetActive(bAcitve);
            }

            // The effect loop only runs when the label reports effects through m_EffectCount.
            if (nameLabel.DictSubNameLabels != null && nameLabel.m_EffectCount > 0)
            {
                int minID = (int)NameLabelType.PIXEFFECT;
                int maxID = (int)NameLabelType.MONSTERATTEFFECT;

                for (int i = minID; i < maxID; i++)
                {
                    int type = i;
                    if (nameLabel.DictSubNameLabels.ContainsKey(type))
                    {
                        NameLabelInfo effInfo = nameLabel.DictSubNameLabels[type];
                        if (effInfo != null && effInfo.SubNameLabel != null)
                        {
                            effInfo.SubNameLabel.SetActive(bAcitve);
                        }
                    }
                }
            }
        }

        public bool IsPlayer(SceneActor actor)
        {
            if (actor != null)
            {
                if ((int)actor.type == (int)eActorType.ePlayer)
                {
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// Only takes the label out of the pool; its GameObject is not destroyed here.
		/// </summary>
		public void RemoveNameLabel (NameLabel label)
		{
			m_lstNameLabels.Remove(label);
		}

        /// <summary>
        /// Builds a new pooled label under NameLabelRoot. If Init has not run, the root is null and
        /// the label stays at the scene root without DontDestroyOnLoad.
        /// </summary>
        private NameLabel CreateNamelabelRoot(int id, SceneActor actor)
        {
            GameObject go = new GameObject("NameLabel");
            if (NameLabelRoot != null)
            {
                go.transform.SetParent(NameLabelRoot);
            }
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            NameLabel nameLebal = go.AddComponent<NameLabel>();
            if (nameLebal != null)
            {
                nameLebal.ID = id;
                nameLebal.m_actor = actor;
                m_lstNameLabels.Add(nameLebal);
                SetLabelHeight(nameLebal);
            }
            return nameLebal;
        }

        /// <summary>
        /// Picks the height at which the label floats. The default is m_heroHeight. NPCs use their
        /// resource height. Assist players use their component's value. Other players use the
        /// riding height when mounted, multiplied by the statue factor when they are statues. Any
        /// other actor type keeps the default.
        /// </summary>
        public void SetLabelHeight(NameLabel nameLabel)
        {
            if (nameLabel == null)
            {
                return;
            }

            nameLabel.m_Height = ValueUtl.m_heroHeight;
            SceneActor actor = nameLabel.m_actor;
            if (actor != null)
            {
                if (actor.type == eActorType.eNPC)
                {
                    NPCActor npcActor = actor as NPCActor;
                    if (npcActor.m_ResInfo != null)
                    {
                        nameLabel.m_Height = npcActor.m_ResInfo.Height;
                    }
                }
                else if (actor.type == eActorType.ePlayer)
                {
                    if (actor.m_bIsAssist)
					{
						AssistActorComponent assistComponent = actor.GetActorComponent<AssistActorComponent>();
						if(assistComponent != null)
						{
							nameLabel.m_Height = assistComponent.nameLabelHeight;
						}
					}
                    else
                    {
                        int rideID = actor.Attribute.GetIntAttribute((int)EActorProperty.RideID);
                        if (rideID > 0)
                        {
                            nameLabel.m_Height = ValueUtl.m_heroRideHeight;
                        }
                        //static
                        if(actor.isStatuaryActor)
                        {
                            //获得value
                            float value = DataConfCenter.Instance.GetFloatValue(EServiceType.StatuarySys, (int)eFloatConfigKey.eConfigKey_HeightEffectOffset);
                            nameLabel.m_Height *= value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the world-space object for a sub-label. Text-based types clone the prefab and
        /// cache its NameLabelText. IMAGE gets a new NamelabelImage. EFFECT returns null because
        /// the effect object arrives in the data.
        /// </summary>
        private GameObject CreateSubNameLabel(NameLabelInfo info, Transform root, NameLabelSourceType type, NoParaDelegate ClickCallBack = null)
        {
            GameObject go = null;
			if(type == NameLabelSourceType.EFFECT)
            {
                return go;
            }

            switch (type)
            {
                case NameLabelSourceType.TEXT:
				case NameLabelSourceType.ImageAndText:
				case NameLabelSourceType.EffectAndText:
                    if (m_NameLabelTextPrefab != null)
                    {
						go = UnityEngine.Object.Instantiate(m_NameLabelTextPrefab) as GameObject;
                        if (go != null)
                        {
                            info.m_NamelabelText = go.GetComponent<NameLabelText>();
							go.layer = 19;
                        }
                    }
                    
                    break;
                case NameLabelSourceType.IMAGE:
					go = new GameObject("NameLabelImage");
                    if (go != null)
                    {
                        info.m_NamelabelImage = go.AddComponent<NamelabelImage>();
						go.layer = 19;
						// A clickable image gets a gravity-free Rigidbody and a trigger
						// BoxCollider together with the event trigger component.
						if(ClickCallBack != null)
						{
							Rigidbody rb = go.AddComponent<Rigidbody>();
							rb.useGravity = false;
							BoxCollider bc = go.AddComponent<BoxCollider>();
							if(bc != null)
							{
								bc.isTrigger = true;
								go.layer = 19;
							}
							AddPressEventComponent(go, ClickCallBack, false);
						}
                    }
                    break;
                case NameLabelSourceType.EFFECT:
                    break;
            }
            // The object is parented and reset here. A missing prefab leaves go null, so the
            // caller receives null.
            if (go != null)
            {
                go.transform.SetParent(root);
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;
            }
            return go;
        }

        /// <summary>
        /// Builds the UGUI object for a hero sub-label with a RectTransform. Text types get a Text,
        /// shadow and outline; IMAGE gets an Image. EFFECT returns null without creating anything.
        /// </summary>
        private GameObject CreateUISubNameLabel(NameLabelInfo info, Transform root, NameLabelSourceType type, NoParaDelegate ClickCallBack = null)
        {
			GameObject go = null;
            if(type == NameLabelSourceType.EFFECT)
            {
                return go;
            }
			go = new GameObject("SubUINameLabel");
			go.transform.SetParent(root);
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			
            info.m_UIRectTrans = go.AddComponent<RectTransform>();
            switch (type)
            {
                case NameLabelSourceType.TEXT:
				case NameLabelSourceType.ImageAndText:
				case NameLabelSourceType.EffectAndText:
					Text UIText = go.AddComponent<Text>();
					info.m_UINamelabelText = UIText;
					UIText.fontSize = 20;
					UIText.alignment = TextAnchor.MiddleCenter;
					// GetFonts(2) returns null outside OnlinePlay or when the font list is too
					// short, leaving the Text with no font assigned here.
					UIText.font = GetFonts(2);
					UIText.rectTransform.sizeDelta = new Vector2(180f, 25f);
					// Overflow on both axes lets long names extend past the 180x25 box instead of
					// being cut off or wrapped.
					UIText.horizontalOverflow = HorizontalWrapMode.Overflow;
					UIText.verticalOverflow = VerticalWrapMode.Overflow;
					go.transform.localScale = Vector3.one;
					Shadow shadow = go.AddComponent<Shadow>();
					if(shadow != null)
					{
						shadow.effectDistance = new Vector2(0f, -1f);
						// The shadow keeps its color and gets full opacity (255 / 255 = 1); the
						// outline below gets alpha 0.412.
						shadow.effectColor = new Color(shadow.effectColor.r, shadow.effectColor.g, shadow.effectColor.b, 255f / 255f);
					}
					Outline outline = go.AddComponent<Outline>();
					if (outline != null)
					{
						outline.effectDistance = Vector2.one;
						outline.effectColor = new Color(outline.effectColor.r, outline.effectColor.g, outline.effectColor.b, 0.412f);
					}
					// Raycast blocking is set before the trigger is added, so a label without a
					// callback never catches clicks meant for UI underneath.
					AddIgnorePressComponent(go, ClickCallBack);
					if (ClickCallBack != null)
					{
						AddPressEventComponent(go, ClickCallBack, true);
					}
                    break;
                case NameLabelSourceType.IMAGE:
					go.AddComponent<Image>();
					AddIgnorePressComponent(go, ClickCallBack);
					if(ClickCallBack != null)
					{
                        AddPressEventComponent(go, ClickCallBack, true);
					}
                    break;
            }
            return go;
        }

		/// <summary>
		/// Adds or reuses a CanvasGroup. With a callback, the object is interactable and blocks
		/// raycasts. Without one, both are turned off, so UGUI raycasts pass through the label and
		/// its children.
		/// </summary>
		private void AddIgnorePressComponent(GameObject go, NoParaDelegate callBack)
		{
			if(go == null)
			{
				return;
			}
			CanvasGroup tempCanvasGroup = go.GetComponent<CanvasGroup>();
			if(tempCanvasGroup == null)
			{
				tempCanvasGroup = go.AddComponent<CanvasGroup>();
			}
			if(tempCanvasGroup != null)
			{
				if(callBack != null)
				{
					tempCanvasGroup.interactable = true;
					tempCanvasGroup.blocksRaycasts = true;
				}
				else
				{
					tempCanvasGroup.interactable = false;
					tempCanvasGroup.blocksRaycasts = false;
				}
			}
		}

        /// <summary>
        /// Adds or reuses a click trigger. isUI selects the UGUI trigger type, otherwise the world
        /// trigger type is used. Clearing before adding leaves exactly one callback, even when
        /// called repeatedly.
        /// </summary>
        private void AddPressEventComponent(GameObject go, NoParaDelegate clickCallBack, bool isUI = false)
        {
			if(go == null)
			{
				return;
			}
			if(isUI)
			{
				UINameLabelEventTrigger uiTrigger = go.GetComponent<UINameLabelEventTrigger>();
				if(uiTrigger == null)
				{
					uiTrigger = go.AddComponent<UINameLabelEventTrigger>();
				}
				if(uiTrigger != null)
				{
					uiTrigger.OnClickCallBack = null;
					uiTrigger.OnClickCallBack += clickCallBack;
				}
			}
			else
			{
				NameLabelEventTrigger trigger = go.GetComponent<NameLabelEventTrigger>();
				if(trigger == null)
				{
					trigger = go.AddComponent<NameLabelEventTrigger>();
				}
				if(trigger != null)
				{
					trigger.OnClickCallBack = null;
					trigger.OnClickCallBack += clickCallBack;
				}
			}
        }

        /// <summary>
        /// Ids start at 1. A font is returned only in OnlinePlay mode, and only when the UI root
        /// holds PublicResource with enough entries. Every other case returns null.
        /// </summary>
        public Font GetFonts(int id)
        {
            // The id is converted to a zero-based index; for example, id 2 reads Fonts[1], and id
            // 0 or less returns null.
            int index = id - 1;
            Font font = null;
        	if(CyteTia.Framework.GameKernel.m_GameMode == EGameMode.OnlinePlay) 
			{
				if(index < 0)
				{
					return font;
				}
                GameObject uiRoot = UISys.GetUIRoot();
                if (uiRoot != null)
                {
                    PublicResource pr = uiRoot.GetComponent<PublicResource>();
                    if (pr != null)
                    {
                        if (index < pr.Fonts.Length)
                        {
                            font = pr.Fonts[index] as Font;
                        }
                    }
                }
			}
            return font;
        }

        /// <summary>
        /// Frees the label of a destroyed actor through ResetLabelName, so its pooled slot can be
        /// reused.
        /// </summary>
        public void OnActorDestroy(SceneActor actor)
        {
            if(actor != null)
            {
                ResetLabelName(actor);
            }
        }

        /// <summary>
        /// Builds an opening rich-text color tag; for example, "#ff0000" gives
        /// "&lt;color=#ff0000&gt;". The caller must append the text and the closing
        /// "&lt;/color&gt;".
        /// </summary>
        public string TransferRichTextColorHead(string color)
        {
            string prefix = "<color=" + color + ">";
            return prefix;
        }

        /// <summary>
        /// Frees every pooled label (ID -1, hidden, contents cleared by NameLabel.Clear) and
        /// empties the creation queue. The hero label is not in the pool and is left as it is.
        /// </summary>
        public void ClearAll()
        {
            for (int i = 0; i < m_lstNameLabels.Count; i++)
            {
                m_lstNameLabels[i].ID = -1;
                if (m_lstNameLabels[i].gameObject != null)
                {
                    m_lstNameLabels[i].gameObject.SetActive(false);
                }
                m_lstNameLabels[i].Clear();
            }
            m_lstWaitCreateNamelabel.Clear();
        }

        /// <summary>
        /// Holds the font most recently reported by Font.textureRebuilt through
        /// NotifyFontTexutreRebuild.
        /// </summary>
        Font rebuildFont = null;
		void NotifyFontTexutreRebuild(Font font)
		{
			rebuildFont = font;
		}
		void OnFontTextureRebuild(Font font)
		{
			
		}


        /// <summary>
        /// 三维转世界
        /// </summary>
        /// <param name="ScreenPos"></param>
        /// <returns></returns>
        public Vector3 Get3DHeightPosFromScreenPos(Vector3 ScreenPos)
        {
            Vector3 pos = Vector3.zero;
            if (Camera.main != null)
            {
                pos = Camera.main.ScreenToWorldPoint(ScreenPos);
            }
            return pos;
        }

        /// <summary>
        /// The result's z is the depth in world units in front of the camera, negative for points
        /// behind it. Returns Vector3.zero when there is no main camera.
        /// </summary>
        public Vector3 GetScreenPos(Vector3 pos)
        {
            Vector3 ScreenPos = Vector3.zero;
            if (Camera.main != null)
            {
                ScreenPos = Camera.main.WorldToScreenPoint(pos);
            }
            return ScreenPos;
        }

        /// <summary>
        /// isUI moves the effect back to the Default layer first, matching effects placed on the UI
        /// layer by SetHeroNameEffect. A null effect or a missing effect manager does nothing.
        /// </summary>
        private void DestroyNamelabelEffect(EffectObject effObj, bool isUI)
        {
            if (effObj != null)
            {
                if(isUI)
                {
                    Scene.SetGameObjectLayer(effObj.m_GameObject, LayerDef.Default);
                }
                IEffectManager iEffectMgr = EffectMgr;
                if(iEffectMgr != null)
                {
                    iEffectMgr.DestroyEffect(effObj);
                }
            }
        }

        /// <summary>
        /// Frees everything an entry owns. EFFECT entries only release the effect, because
        /// SubNameLabel is the effect's own object. EffectAndText releases both effects and the
        /// text object. Other types destroy the object. All references are then cleared, but
        /// SourceType and Height stay; removing the key is up to the caller.
        /// </summary>
        public void DestroySubLabelObject(NameLabelInfo info, bool isUI = false)
        {
            if(info == null)
            {
                return;
            }
            if (info.SourceType == NameLabelSourceType.EFFECT)
            {
                DestroyNamelabelEffect(info.NameLabelEffect, isUI);
            }
            else if (info.SourceType == NameLabelSourceType.EffectAndText)
            {
                DestroyNamelabelEffect(info.NameLabelEffect, isUI);
                DestroyNamelabelEffect(info.NameLabelFlipEffect, isUI);
				if (info.SubNameLabel != null)
				{
					UnityEngine.Object.Destroy(info.SubNameLabel);
				}
            }
            else if (info.SubNameLabel != null)
            {
                UnityEngine.Object.Destroy(info.SubNameLabel);
            }
            info.SubNameLabel = null;
            info.NameLabelEffect = null;
			info.m_NamelabelImage = null;
			info.m_NamelabelText = null;
            info.m_NamelableFlipImage = null;
            info.NameLabelFlipEffect = null;
        }
		/// <summary>
		/// Like DestroySubLabelObject, except that a TEXT entry keeps its object: the text is
		/// blanked and the object deactivated so it can be filled again. Image references on info
		/// are not cleared.
		/// </summary>
		public void RecycleSubLabelObject(NameLabelInfo info, bool isUI = false)
		{
			if(info == null)
			{
				return;
			}
			if (info.SourceType == NameLabelSourceType.EFFECT)
			{
				if (info.NameLabelEffect != null)
				{
					if(isUI)
					{
						Scene.SetGameObjectLayer(info.NameLabelEffect.m_GameObject, LayerDef.Default);
					}
					IEffectManager iEffectMgr = EffectMgr;
					if (iEffectMgr != null)
					{
						iEffectMgr.DestroyEffect(info.NameLabelEffect);
					}
				}
				info.SubNameLabel = null;
			}
			else if (info.SourceType == NameLabelSourceType.IMAGE ||info.SourceType == NameLabelSourceType.ImageAndText)
			{
				if (info.SubNameLabel != null)
				{
					UnityEngine.Object.Destroy (info.SubNameLabel);
				}
				info.SubNameLabel = null;
            }
            else if (info.SourceType == NameLabelSourceType.EffectAndText)
            {
                if (info.NameLabelEffect != null)
                {
                    if (isUI)
                    {
                        Scene.SetGameObjectLayer(info.NameLabelEffect.m_GameObject, LayerDef.Default);
                    }
                    IEffectManager iEffectMgr = EffectMgr;
                    if (iEffectMgr != null)
                    {
                        iEffectMgr.DestroyEffect(info.NameLabelEffect);
                    }
                }
                if (info.NameLabelFlipEffect != null)
                {
                    if (isUI)
                    {
                        Scene.SetGameObjectLayer(info.NameLabelFlipEffect.m_GameObject, LayerDef.Default);
                    }
                    IEffectManager iEffectMgr = EffectMgr;
                    if (iEffectMgr != null)
                    {
                        iEffectMgr.DestroyEffect(info.NameLabelFlipEffect);
                    }
                }
                if (info.SubNameLabel != null)
                {
                    UnityEngine.Object.Destroy(info.SubNameLabel);
                }
				info.SubNameLabel = null;
            }
            else if (info.SourceType == NameLabelSourceType.TEXT)
            {
				if (info.m_NamelabelText != null)
				{
					info.m_NamelabelText.SetText(string.Empty);
				}
                if (info.SubNameLabel != null)
                {
                    info.SubNameLabel.SetActive(false);
                }
            }
            info.NameLabelEffect = null;
		}

        /// <summary>
        /// Sets the flag so new title requests are ignored, then removes TITLE_NAME from every
        /// pooled non-hero player. The hero label is not in the pool, and the hero overload of
        /// SetLabelName does not check this flag.
        /// </summary>
        public void HideNormalTitleLabel()
        {
            m_bHideCreateTitleLabel = true;

            for (int i = 0; i < m_lstNameLabels.Count; i++)
            {
                NameLabel label = m_lstNameLabels[i];
                if (label == null)
                {
                    continue;
                }
                SceneActor actor = label.m_actor;
                if (actor != null && !actor.m_bIsHero)
                {
                    if (actor.type == eActorType.ePlayer)
                    {
                        RemoveNameLabel(actor.serialID, NameLabelType.TITLE_NAME);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the flag and asks the title manager to re-apply each pooled player's current
        /// title, skipping the label whose ID is the hero's. GetHeroPlayer must return a hero,
        /// because its serialID is read at once.
        /// </summary>
        public void CancelHideNormalTitleLabel()
        {
            m_bHideCreateTitleLabel = false;

            IActorManager iActMgr = ActorMgr;
            PlayerActor hero = iActMgr.GetHeroPlayer();
            int heroID = hero.serialID;
            ITitleManager iTitleMgr = TitleMgr;

            for (int i = 0; i < m_lstNameLabels.Count; i++)
            {
                NameLabel label = m_lstNameLabels[i];
                if (label == null)
                {
                    continue;
                }
                SceneActor actor = label.m_actor;
                if (actor != null && label.ID != heroID)
                {
                    if (actor.type == eActorType.ePlayer)
                    {
                        int titleID = actor.Attribute.GetIntAttribute((int)EActorProperty.CurTitle);
                        iTitleMgr.SetActiveTitle(titleID, actor, false);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the flag and removes FAMILY_NAME from the hero and from every pooled player; while
        /// the flag is set, both SetLabelName overloads ignore enabled family requests.
        /// </summary>
        public void HideFamilyTitleLabel()
        {
            m_bHideCreateFamilyLabel = true;
			
            if (m_heroNameLabel != null)
            {
                SceneActor actor = m_heroNameLabel.m_actor;
                if (actor != null && actor.type == eActorType.ePlayer)
                {
                    RemoveNameLabel(actor.serialID, NameLabelType.FAMILY_NAME);
                }
            }

            for (int i = 0; i < m_lstNameLabels.Count; i++)
            {
                NameLabel label = m_lstNameLabels[i];
                if (label == null)
                {
                    continue;
                }
                SceneActor actor = label.m_actor;
                if (actor != null && actor.type == eActorType.ePlayer)
                {
                    RemoveNameLabel(actor.serialID, NameLabelType.FAMILY_NAME);
                }
            }
        }

        /// <summary>
        /// Clears the flag and re-runs RefreshFamilyLabel for the hero and every pooled player,
        /// which rebuilds family names only where the visibility rules pass.
        /// </summary>
        public void CancelHideFamilyTitleLabel()
        {
            m_bHideCreateFamilyLabel = false;
			
            if (m_heroNameLabel != null)
            {
                SceneActor actor = m_heroNameLabel.m_actor;
                if (actor != null && actor.type == eActorType.ePlayer)
                {
                    RefreshFamilyLabel(m_heroNameLabel,actor);
                }
            }
			
            for (int i = 0; i < m_lstNameLabels.Count; i++)
            {
                NameLabel label = m_lstNameLabels[i];
                if (label == null)
                {
                    continue;
                }
                SceneActor actor = label.m_actor;
                if (actor != null && actor.type == eActorType.ePlayer)
                {
                    RefreshFamilyLabel(label,actor);
                }

            }

        }
		
		/// <summary>
		/// Shows a family name only when the actor is the current selection, shares the hero's
		/// family GID, the game is in a city-war map, or the actor's family is its country's king
		/// family. In all other cases it returns without changing anything. The namelabel argument
		/// is not read; the update goes through SetLabelName by serialID.
		/// </summary>
		public void RefreshFamilyLabel(NameLabel namelabel, SceneActor actor)
		{
			IActorManager iActMgr = ActorMgr;
            SceneActor hero = iActMgr.GetHeroPlayer();
            SceneActor selectionActor = HeroPick.GetInstance().GetCurrentSelectionActor();
            bool bIsSelfActor = false;
            bool bIsSelfFamily = false;
            bool bIsInFamilyPK = false;
            bool bIsBelongKingFamily = false;
            if (selectionActor != null && actor.serialID == selectionActor.serialID)
            {
                bIsSelfActor = true;
            }
            else
            {
                bIsSelfActor = false;
            }

            ulong actorGUID = actor.Attribute.GetUlongAttribute((int)EActorProperty.FamilyGID);
            ulong selfGUID = hero.Attribute.GetUlongAttribute((int)EActorProperty.FamilyGID);
            bIsSelfFamily = (actorGUID == selfGUID) ? true : false;
            ICityWarMgr iCityMgr = CityWarMgr;
            bIsInFamilyPK = iCityMgr.isInCityWarMap;
            ICountrySys iCounty = CountrySys;
            // The country check comes last, so without a country service the method returns even
            // when an earlier rule would have shown the name.
            if (iCounty == null)
            {
                return;
            }
            CountryBase baseCounty = iCounty.GetCountryBase();
            CountryBaseData baseData = baseCounty.GetCountryBaseData(actor.GetCountryId());
            ulong countryKingFamilyID = 0;
            if (baseData != null)
            {
                countryKingFamilyID = baseData.ullKingFamilyGID;
            }

            // A king family GID of 0 means the country has none, so no actor counts as royal in
            // that case.
            if (countryKingFamilyID != 0 && actorGUID == countryKingFamilyID)
            {
                bIsBelongKingFamily = true;
            }
            else
            {
                bIsBelongKingFamily = false;
            }

            if(!bIsSelfActor && !bIsSelfFamily && !bIsInFamilyPK && !bIsBelongKingFamily)
            {
                return;
            }
            ulong ullFamilyGuid = 0;
            eGameTextColor nameColorType = actor.CheckPlayerNameColor(actor as PlayerActor);
            if (actor.Attribute.GetUlongAttribute((int)EActorProperty.FamilyGID, ref ullFamilyGuid))
            {
                string name = string.Empty;
                int sceneID = actor.Attribute.GetIntAttribute((int)EActorProperty.SceneID);
                if (sceneID != 0)
                {
                    // A known scene is prefixed in brackets; for example, scene "Ashford" and
                    // family "Wolves" give "[Ashford]Wolves".
                    name = "[" + Scene.GetSceneNameByID(sceneID) + "]";
                }

                string familyName = actor.Attribute.GetStringAttribute((int)EActorProperty.FamilyName);
                string strRet = name + familyName;
                NamelabelData data = new NamelabelData();
				data.labelType = NameLabelType.FAMILY_NAME;
                WarBattleBaseConfData tempConfData = CyteTia.Framework.Singleton<WarBattleSystem>.Instance.GetCurBattleBaseConf();
                if(tempConfData != null && tempConfData.m_bFamilyNameShield)
                {
					// A null payload counts as empty, so when a battle shields family names this
					// update removes an existing family text instead of showing one.
					data.Para = null;
                }
                else
                {
                    data.Para = strRet;
                }
                // Table color 9 is used for white names; any other name color is also used for the
                // family text.
                int colorTable = 9;
                if (nameColorType != eGameTextColor.White)
                {
                    colorTable = (int)nameColorType;
                }

                data.colorTableID = colorTable;
                SetLabelName(actor.serialID, data);
            }
		}

        /// <summary>
        /// Returns true only for NPCs of the Silver_Car or Track_Npc subtypes; a null actor gives
        /// false.
        /// </summary>
        public bool CheckShowNpcNameLabel(NPCActor actor)
        {
            bool bShowFlag = false;
            if (actor == null)
                return bShowFlag;
            if (actor.npcSubType == ENpcMonsterSubType.NpcSubType_Silver_Car || actor.npcSubType == ENpcMonsterSubType.NpcSubType_Track_Npc)
            {
                bShowFlag = true;
            }
            return bShowFlag;
        }

        /// <summary>
        /// Does nothing when the type is unchanged. A stricter type strips matching sub-labels at
        /// once, but switching back to NONE restores nothing; labels refill only when their owners
        /// send new data.
        /// </summary>
        public void SetNameLabelHideType(NameLabelHideType type)
        {
            if(m_HideType == type)
            {
                return;
            }
            m_HideType = type;
            ClearHideNameLabel();
        }

        /// <summary>
        /// Maps the hide type to two switches: EFFECT_AND_TITLE sets both, TITLE and EFFECT set one
        /// each. Only pooled labels are processed, so the hero label is not affected.
        /// </summary>
        private void ClearHideNameLabel()
        {
            if(m_HideType == NameLabelHideType.NONE)
            {
                return;
            }
            if(m_lstNameLabels == null)
            {
                return;
            }
            bool bHideTitle = false;
            bool bHideEffect = false;
            if(m_HideType == NameLabelHideType.EFFECT_AND_TITLE)
            {
                bHideTitle = true;
                bHideEffect = true;
            }
            else if(m_HideType == NameLabelHideType.TITLE)
            {
                bHideTitle = true;
            }
            else if(m_HideType == NameLabelHideType.EFFECT)
            {
                bHideEffect = true;
            }
            for (int i = 0; i < m_lstNameLabels.Count; i++)
            {
                ClearHideNameLabelHelper(m_lstNameLabels[i], bHideTitle, bHideEffect);
            }
        }

        /// <summary>
        /// Removes title-group keys (FAMILY_NAME, TITLE_NAME and NAME) when bHideTitle is set.
        /// Removes effect keys in the PIXEFFECT to MONSTERATTEFFECT range when bHideEffect is set,
        /// except the four CARBATTLE_DAOJU_NANGUA keys. Removes NANMAN_SIGN only when
        /// bHideNanmanSign is set, which ClearHideNameLabel never does.
        /// </summary>
        private void ClearHideNameLabelHelper(NameLabel label, bool bHideTitle, bool bHideEffect, bool bHideNanmanSign = false)
        {
            List<int> recycleIDList = new List<int>();
            if(label == null)
            {
                return;
            }

            if(label.DictSubNameLabels == null)
            {
                return;
            }
            // Keys are collected during enumeration and removed only after the loop, so the
            // dictionary is not modified while it is being enumerated.
            System.Collections.IDictionaryEnumerator iter = label.DictSubNameLabels.GetEnumerator();
            bool IsChange = false;
            while (iter.MoveNext())
            {
                int key = (int)iter.Key;
                if(key == (int)NameLabelType.FAMILY_NAME || key == (int)NameLabelType.TITLE_NAME
                    || key == (int)NameLabelType.NAME)
                {
                    if(bHideTitle)
                    {
                        DestroySubLabelObject(label.DictSubNameLabels[key]);
                        recycleIDList.Add(key);
                        IsChange = true;
                    }
                }
                else if(key == (int)NameLabelType.NANMAN_SIGN)
                {
                    if (bHideNanmanSign)
                    {
                        DestroySubLabelObject(label.DictSubNameLabels[key]);
                        recycleIDList.Add(key);
                        IsChange = true;
                    }
                }
                else if(key >= (int)NameLabelType.PIXEFFECT && key < (int)NameLabelType.MONSTERATTEFFECT
                    && key != (int)NameLabelType.CARBATTLE_DAOJU_NANGUA_EFFECT
                    && key != (int)NameLabelType.CARBATTLE_DAOJU_NANGUA_EFFECT1
                    && key != (int)NameLabelType.CARBATTLE_DAOJU_NANGUA_SIGN_EFFECT
                    && key != (int)NameLabelType.CARBATTLE_DAOJU_NANGUA_SIGN_EFFECT1)
                {
                    if(bHideEffect)
                    {
                        DestroySubLabelObject(label.DictSubNameLabels[key]);
                        recycleIDList.Add(key);
                        IsChange = true;
                    }
                }
            }

            if(recycleIDList.Count > 0)
            {
                for (int i = 0; i < recycleIDList.Count; i++)
                {
                    label.DictSubNameLabels.Remove(recycleIDList[i]);
                }
                recycleIDList.Clear();
            }

            // Sort only runs when a sub-label was actually removed.
            if(IsChange)
            {
                label.Sort();
            }
        }
    }
}
