/*
 * Three Unity UI components for the country-war screen. WarBattleGuideMonsterInfo is a per-monster
 * widget: outside code calls its methods to set the HP fill, the occupation label and sprite, to
 * move a battle-place object, to toggle an effect, or to start auto pathing to the spawn of
 * monster shenshouid. WarBattleInfoUI fills its panel once in Start. It reads the battle snapshot
 * and the family-member snapshot from the country system's CountryWar, then builds the title for
 * the hero's side, two progress sliders, per-map occupation and office icons, the position of the
 * war marker, and one row per family member. WarBattleInfo_AchieveInfo fills one achievement row
 * from a CountryWarAchieveInfo. Services are fetched from Framework.GameKernel on each call, and
 * the three classes share no state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia;

/// <summary>
/// The references are set in the Unity inspector, and each setter method below null-checks its own
/// target, so a prefab may leave any of them unassigned.
/// </summary>
public class WarBattleGuideMonsterInfo : MonoBehaviour
{
    public Image m_ImgHP;
    public Image m_ImgOccupy;
    public Text m_TextOccupy;
    public Sprite m_SptBlue;
    public Sprite m_SptRed;
    public Sprite m_SptGrey;
    public GameObject m_GoBattlePlace;
    public GameObject m_GoMonsterWudiEffect;
    /// <summary>
    /// Key into the task system's monster distribution map. FindPath casts it to uint before the
    /// lookup, so a negative value becomes a large unsigned key.
    /// </summary>
    public int shenshouid;

    /// <summary>
    /// Looks up the spawn entries for shenshouid and starts auto pathing to the first entry's
    /// position and map. That entry's MonstorNo is the only number in the target list. Nothing
    /// happens when the distribution map is null or has no key for the id. When the count is not
    /// one, an error is logged and the code goes on with entry 0.
    /// </summary>
    public void FindPath()
    {
        ITaskSystem taskSys = Framework.GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
        var info = taskSys.GetMonsDistributeInfo();
        if (info != null)
        {
            List<bralevan.ClientMonstorDistrubuteInfo> spawnInfos;
            if (info.TryGetValue((uint)shenshouid, out spawnInfos))
            {
                if (spawnInfos.Count != 1)
                    CyteTia.Debug.Error("fuck shenshou");

                var list = new List<uint>();
                list.Add(spawnInfos[0].MonstorNo);
                IAutoFindPathSys autoFindPathSys = Framework.GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
                // The x, z and MapID all come from the same first entry, and the route is
                // requested for the player's own country type.
                autoFindPathSys.AutoFindPathAndCombat(spawnInfos[0].x, spawnInfos[0].z, spawnInfos[0].MapID, eCountryType.SelfCountry, null, list, 0f, 4f, 5f);
            }
        }
    }

    /// <summary>
    /// BloodRatio goes straight into Image.fillAmount, which Unity clamps to 0..1, so callers pass
    /// a fraction; for example 0.25 fills a quarter of the bar. The bar is made active on every
    /// call, so the first update shows it.
    /// </summary>
    public void UpdateHP(float BloodRatio)
    {
        if (m_ImgHP != null)
        {
            m_ImgHP.fillAmount = BloodRatio;
            m_ImgHP.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Picks one of three fixed labels for MyOccupy, EnemyOccupy and Neutral. Any other enum value
    /// leaves the text as it was.
    /// </summary>
    public void UpdateMonsterStatus(EnmMonsterOccupyType eType)
    {
        switch (eType)
        {
            case EnmMonsterOccupyType.MyOccupy:
                {
                    if (m_TextOccupy != null)
                    {
                        m_TextOccupy.text = "我";
                    }
                }
                break;
            case EnmMonsterOccupyType.EnemyOccupy:
                {
                    if (m_TextOccupy != null)
                    {
                        m_TextOccupy.text = "敵";
                    }
                }
                break;
            case EnmMonsterOccupyType.Neutral:
                {
                    if (m_TextOccupy != null)
                    {
                        m_TextOccupy.text = "死亡";
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Same three-way choice as UpdateMonsterStatus, but for the sprite: MyOccupy takes m_SptBlue,
    /// EnemyOccupy takes m_SptRed and Neutral takes m_SptGrey. Other values leave the sprite
    /// unchanged.
    /// </summary>
    public void UpdateOccupyImg(EnmMonsterOccupyType eType)
    {
        switch (eType)
        {
            case EnmMonsterOccupyType.MyOccupy:
                {
                    if (m_ImgOccupy != null)
                    {
                        m_ImgOccupy.sprite = m_SptBlue;
                    }
                }
                break;
            case EnmMonsterOccupyType.EnemyOccupy:
                {
                    if (m_ImgOccupy != null)
                    {
                        m_ImgOccupy.sprite = m_SptRed;
                    }
                }
                break;
            case EnmMonsterOccupyType.Neutral:
                {
                    if (m_ImgOccupy != null)
                    {
                        m_ImgOccupy.sprite = m_SptGrey;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// SetParent with one argument keeps the world position, so the local resets that follow are
    /// what place the object: offset (-25, -23) from go's pivot, unit scale and no rotation. If
    /// either object is null, nothing moves.
    /// </summary>
    public void UpdateBattleImg(GameObject go)
    {
        if (m_GoBattlePlace != null && go != null)
        {
            m_GoBattlePlace.transform.SetParent(go.transform);
            m_GoBattlePlace.transform.localPosition = new Vector3(-25.0f, -23.0f, 0.0f);
            m_GoBattlePlace.transform.localScale = Vector3.one;
            m_GoBattlePlace.transform.localRotation = Quaternion.identity;
        }
    }

    /// <summary>
    /// Shows or hides the Wudi effect object. The call does nothing if the object is not assigned.
    /// </summary>
    public void SetCenterMonsterWudiEffect(bool bShowEffect)
    {
        if (m_GoMonsterWudiEffect != null)
        {
            m_GoMonsterWudiEffect.SetActive(bShowEffect);
        }
    }
}
namespace CyteTia
{
    /// <summary>
    /// The panel is filled once in Start, and no method here refreshes it later. The office slots,
    /// map objects and occupy images below are indexed by map IDs 9, 10, 11 and 1000, in that
    /// order.
    /// </summary>
    public class WarBattleInfoUI : MonoBehaviour
    {
        public Text m_TitleText;
        public Sprite m_ImgOccupy;
        public Sprite m_ImgUnOccupy;
        /// <summary>
        /// Office icons in groups of six per map slot: slot 0 to 3 stand for maps 9, 10, 11 and
        /// 1000. BuildOffical indexes up to 3 * 6 + 5 = 23, so the array needs at least 24 entries.
        /// </summary>
        public Image[] m_GoOffical;
        public Sprite m_ImgKing;
        public Sprite m_ImgQueen;
        public Sprite m_ImgDadudu;
        public Sprite m_ImgChengxiang;
        public Sprite m_ImgJinwuwei;
        public Sprite m_ImgYushi;
        /// <summary>
        /// Marker object that BuildCountryWarBaseInfo moves under one of the four map objects
        /// m_Bianjing, m_YPG, m_WCJW or m_WCNC.
        /// </summary>
        public GameObject m_WarPlace;
        public GameObject m_Bianjing;
        public GameObject m_YPG;
        public GameObject m_WCJW;
        public GameObject m_WCNC;
        public Image m_ImgBianjingOccupy;
        public Image m_ImgYPGOccupy;
        public Image m_ImgWCJWOccupy;
        public Image m_ImgWCNCOccupy;
        public Text m_kMyMonsterStatus;
        public Text m_kEnemyMonsterStatus;
        public Text m_kMonsterStatus;
        public Slider m_MyMonsterSlider;
        public Slider m_EnemyMonsterSlider;
        public Text m_MyMonsterSliderText;
        public Text m_EnemyMonsterSliderText;

        /// <summary>
        /// Template row that is cloned once per family member. Each clone is activated, so the
        /// template itself can stay inactive.
        /// </summary>
        public GameObject m_FamilyMember;
        public GameObject m_FamilyInfoListRoot;

        /// <summary>
        /// Both builders run only when the country system and its CountryWar exist. Otherwise the
        /// panel keeps its prefab state. The two builders do not depend on each other's results.
        /// </summary>
        private void Start()
        {
            ICountrySys iCountrySys = Framework.GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (iCountrySys != null && iCountrySys.GetCountryWar() != null)
            {
                net.CSResWarBattleInfo kCSResWarBattleInfo = iCountrySys.GetCountryWar().GetCountryBattleInfo();
                BuildCountryWarBaseInfo(kCSResWarBattleInfo);
                
                net.CSNotifyWarFamilyMemberBattleInfo kFamilyInfo = iCountrySys.GetCountryWar().GetCountryBattleFamilyInfo();
                BuildFamilyInfo(kFamilyInfo);
            }
        }

        /// <summary>
        /// Adds one row for each of the first bCnt list entries. Child Text1 gets the role name,
        /// converted from UTF-8 bytes, and child Text2 gets the member's location. A null snapshot
        /// adds no rows.
        /// </summary>
        private void BuildFamilyInfo(net.CSNotifyWarFamilyMemberBattleInfo kFamilyInfo)
        {
            if (kFamilyInfo != null)
            {
                for (int i = 0; i < kFamilyInfo.bCnt; ++i)
                {
                    GameObject goTemp = Instantiate(m_FamilyMember) as GameObject;
                    goTemp.SetActive(true);
                    Transform goName = goTemp.transform.Find("Text1");
                    if (goName.GetComponent<Text>() != null)
                    {
                        goName.GetComponent<Text>().text = StringUtility.UTF8BytesToString(ref kFamilyInfo.stFamilyMemberBattleInfoList[i].szRoleName);
                    }

                    Transform goSceneName = goTemp.transform.Find("Text2");
                    if (goSceneName.GetComponent<Text>() != null)
                    {
                        // A nonzero battlefield ID takes precedence over iMapID. For example,
                        // uBattleFieldID 2 maps to map 1000 and that scene's name. When both IDs
                        // are 0, Text2 keeps the template's text.
                        if (kFamilyInfo.stFamilyMemberBattleInfoList[i].uBattleFieldID != 0)
                        {
                            //战场
                            int iMapID = GetMapIDByBattleFieldID((int)kFamilyInfo.stFamilyMemberBattleInfoList[i].uBattleFieldID);
                            goSceneName.GetComponent<Text>().text = Scene.GetSceneNameByID(iMapID);
                        }
                        else if (kFamilyInfo.stFamilyMemberBattleInfoList[i].iMapID != 0)
                        {
                            //非战场
                            goSceneName.GetComponent<Text>().text = Scene.GetSceneNameByID((int)kFamilyInfo.stFamilyMemberBattleInfoList[i].iMapID);
                        }
                    }

                    // A freshly instantiated clone has no parent, so its root is the clone itself.
                    // Because SetParent keeps the world position, the local position, scale and
                    // rotation are reset afterwards to sit the row at the list root's origin.
                    goTemp.transform.root.SetParent(m_FamilyInfoListRoot.transform);
                    goTemp.transform.localPosition = Vector3.zero;
                    goTemp.transform.localScale = Vector3.one;
                    goTemp.transform.localRotation = Quaternion.identity;
                }
            }
        }

        /// <summary>
        /// 通过战场ID获得地图ID
        /// </summary>
        private int GetMapIDByBattleFieldID(int iBattleFieldID)
        {
            // Only battlefield ID 2 is mapped, to map 1000. Any other ID returns 0.
            int iMapID = 0;
            switch (iBattleFieldID)
            {
                case 2:
                    {
                        iMapID = 1000;
                    }
                    break;
            }
            return iMapID;
        }

        /// <summary>
        ///分别显示国战信息
        /// </summary>
        private void BuildCountryWarBaseInfo(net.CSResWarBattleInfo kCSResWarBattleInfo)
        {
            // A null snapshot leaves the whole panel as it is, including the office icons.
            if (kCSResWarBattleInfo == null) { return; }
            int i;
            // Every office icon is hidden first, because BuildOffical only turns icons on; this
            // way only the offices in this snapshot end up visible.
            for (i = 0; i < m_GoOffical.Length; ++i)
            {
                m_GoOffical[i].gameObject.SetActive(false);
            }

            SceneActor mainActor = (Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            // The hero's country is read as a byte attribute and compared directly with uAttackID
            // and uDefenceID.
            int iCountryID = mainActor.Attribute.GetByteAttribute((int)EnmActor_Attri.ACTOR_ATTRI_COUNTRY);

            ICountrySys iCountrySys = Framework.GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            // The side is resolved in this order: attacker, defender, then the first ally that
            // matches either side. It stays ENM_NONE if none match. With ENM_NONE the title, the
            // sliders and the occupy icons are all skipped, but the marker placement and the
            // uRatio text below still run.
            ENMWarCountryType enmWarCountryType = ENMWarCountryType.ENM_NONE;


            //判断出主角阵营
            if (iCountryID == kCSResWarBattleInfo.uAttackID)
            {
                enmWarCountryType = ENMWarCountryType.ENM_ATTACK;
            }
            else if (iCountryID == kCSResWarBattleInfo.uDefenceID)
            {
                enmWarCountryType = ENMWarCountryType.ENM_DEFENCE;
            }
            else if (iCountrySys != null)
            {
                CountryRelation countryRelationship = iCountrySys.GetCountryRelation();
                if (countryRelationship != null)
                {
                    List<AllyInfo> allyInfo = countryRelationship.GetCountryAllies((net.ENMCountryID)iCountryID);
                    if (allyInfo != null)
                    {
                        for (int j = 0; j < allyInfo.Count; ++j)
                        {
                            // The first ally in list order decides. If the list held allies on
                            // both sides, whichever comes first wins.
                            if ((int)allyInfo[j].m_AllyCountryId == kCSResWarBattleInfo.uAttackID)
                            {
                                enmWarCountryType = ENMWarCountryType.ENM_ATTACKALLY;
                                break;
                            }
                            else if ((int)allyInfo[j].m_AllyCountryId == kCSResWarBattleInfo.uDefenceID)
                            {
                                enmWarCountryType = ENMWarCountryType.ENM_DEFENCEALLY;
                                break;
                            }
                        }
                    }
                }
            }

            // Custom string slots are set before each GetGameText call so the fetched text can
            // include the country names. The title changes only when the text lookup succeeds.
            IGameTextManager gameTextManager = (IGameTextManager)Framework.GameKernel.Get(EServiceType.GameTextManager);
            string strText = string.Empty;
            if (gameTextManager != null)
            {
                //国家战关系
                if (enmWarCountryType == ENMWarCountryType.ENM_ATTACK)
                {
                    // The attacker's title names the defender in slot 1, and the defender's title
                    // names the attacker. In both ally cases slot 1 holds the hero's own side and
                    // slot 2 the opposing side.
                    var countryName = CountrySys.GetCountryNameByID((net.ENMCountryID)kCSResWarBattleInfo.uDefenceID);
                    gameTextManager.SetCustomStringData(1, countryName);
                    if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_ATTACK, out strText))
                    {
                        m_TitleText.text = strText;
                    }
                }
                else if (enmWarCountryType == ENMWarCountryType.ENM_ATTACKALLY)
                {
                    var attackName = CountrySys.GetCountryNameByID((net.ENMCountryID)kCSResWarBattleInfo.uAttackID);
                    var defenceName = CountrySys.GetCountryNameByID((net.ENMCountryID)kCSResWarBattleInfo.uDefenceID);
                    gameTextManager.SetCustomStringData(1, attackName);
                    gameTextManager.SetCustomStringData(2, defenceName);
                    if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_ATTACKALLY, out strText))
                    {
                        m_TitleText.text = strText;
                    }
                }
                else if (enmWarCountryType == ENMWarCountryType.ENM_DEFENCE)
                {
                    var countryName = CountrySys.GetCountryNameByID((net.ENMCountryID)kCSResWarBattleInfo.uAttackID);
                    gameTextManager.SetCustomStringData(1, countryName);
                    if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_DEFENCE, out strText))
                    {
                        m_TitleText.text = strText;
                    }
                }
                else if (enmWarCountryType == ENMWarCountryType.ENM_DEFENCEALLY)
                {
                    var defenceName = CountrySys.GetCountryNameByID((net.ENMCountryID)kCSResWarBattleInfo.uDefenceID);
                    var attackName = CountrySys.GetCountryNameByID((net.ENMCountryID)kCSResWarBattleInfo.uAttackID);
                    gameTextManager.SetCustomStringData(1, defenceName);
                    gameTextManager.SetCustomStringData(2, attackName);
                    if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_DEFENCEALLY, out strText))
                    {
                        m_TitleText.text = strText;
                    }
                }
            }

            int j1;
            int j2;
            // For the attacking sides, uAttackNeedPoint decides the layout. When it is 0, only the
            // enemy slider is shown, with uDefencePoint / uDefenceNeedPoint. Otherwise only my
            // slider is shown, with attack progress; for example 30 / 120 gives 0.25 and the text
            // "25%". The percentage is read back from Slider.value, which Unity clamps to the
            // slider's range, so points beyond the need show as the slider's maximum. A ratio such
            // as 1/3 prints with its float digits, "33.33333%".
            if (enmWarCountryType == ENMWarCountryType.ENM_ATTACK || enmWarCountryType == ENMWarCountryType.ENM_ATTACKALLY)
            {
                if (kCSResWarBattleInfo.uAttackNeedPoint == 0)
                {
                    m_MyMonsterSlider.gameObject.SetActive(false);
                    m_kMyMonsterStatus.text = "神獸可攻擊";
                    m_kMyMonsterStatus.GetComponent<RectTransform>().anchoredPosition = new Vector2(117.75f, 30.0f);

                    m_EnemyMonsterSlider.gameObject.SetActive(true);
                    m_EnemyMonsterSlider.value = (float)kCSResWarBattleInfo.uDefencePoint / (float)kCSResWarBattleInfo.uDefenceNeedPoint;
                    m_EnemyMonsterSliderText.text = (m_EnemyMonsterSlider.value * 100.0f).ToString() + "%";
                    m_kEnemyMonsterStatus.text = "加持神獸無敵";
                    m_kEnemyMonsterStatus.GetComponent<RectTransform>().anchoredPosition = new Vector2(117.75f, -20.0f);
                
                }
                else
                {
                    m_MyMonsterSlider.gameObject.SetActive(true);
                    m_MyMonsterSlider.value = (float)kCSResWarBattleInfo.uAttackPoint / (float)kCSResWarBattleInfo.uAttackNeedPoint;
                    m_MyMonsterSliderText.text = (m_MyMonsterSlider.value * 100.0f).ToString() + "%";
                    m_kMyMonsterStatus.text = "解除神獸無敵";
                    m_kMyMonsterStatus.GetComponent<RectTransform>().anchoredPosition = new Vector2(117.75f, 42.0f);

                    m_EnemyMonsterSlider.gameObject.SetActive(false);
                    m_kEnemyMonsterStatus.text = "神獸已無敵";
                    m_kEnemyMonsterStatus.GetComponent<RectTransform>().anchoredPosition = new Vector2(117.75f, -31.0f);
                }
                // Attacking sides pass true, so BuildOccupyInfo shows the occupied sprite when
                // bOccupy is 1.
                for (j1 = 0; j1 < kCSResWarBattleInfo.stOccupyInfo.Length; ++j1)
                {
                    BuildOccupyInfo(true, kCSResWarBattleInfo.stOccupyInfo[j1]);
                }
            }
            else if (enmWarCountryType == ENMWarCountryType.ENM_DEFENCE || enmWarCountryType == ENMWarCountryType.ENM_DEFENCEALLY)
            {
                // The defending sides use the same uAttackNeedPoint test with the two sliders
                // swapped. When it is 0, my slider shows uDefencePoint / uDefenceNeedPoint.
                // Otherwise the enemy slider shows the attack progress.
                if (kCSResWarBattleInfo.uAttackNeedPoint == 0)
                {
                    m_MyMonsterSlider.gameObject.SetActive(true);
                    m_MyMonsterSlider.value = (float)kCSResWarBattleInfo.uDefencePoint / (float)kCSResWarBattleInfo.uDefenceNeedPoint;
                    m_MyMonsterSliderText.text = (m_MyMonsterSlider.value * 100.0f).ToString() + "%";
                    m_kMyMonsterStatus.text = "加持神獸無敵";
                    m_kMyMonsterStatus.GetComponent<RectTransform>().anchoredPosition = new Vector2(117.75f, 42.0f);

                    m_EnemyMonsterSlider.gameObject.SetActive(false);
                    m_kEnemyMonsterStatus.text = "神獸可攻擊";
                    m_kEnemyMonsterStatus.GetComponent<RectTransform>().anchoredPosition = new Vector2(117.75f, -31.0f);
                }
                else
                {
                    m_MyMonsterSlider.gameObject.SetActive(false);
                    m_kMyMonsterStatus.text = "神獸已無敵";
                    m_kMyMonsterStatus.GetComponent<RectTransform>().anchoredPosition = new Vector2(117.75f, 31.0f);

                    m_EnemyMonsterSlider.gameObject.SetActive(true);
                    m_EnemyMonsterSlider.value = (float)kCSResWarBattleInfo.uAttackPoint / (float)kCSResWarBattleInfo.uAttackNeedPoint;
                    m_EnemyMonsterSliderText.text = (m_EnemyMonsterSlider.value * 100.0f).ToString() + "%";
                    m_kEnemyMonsterStatus.text = "解除神獸無敵";
                    m_kEnemyMonsterStatus.GetComponent<RectTransform>().anchoredPosition = new Vector2(117.75f, -20.0f);
                }
                // Defending sides pass false, so BuildOccupyInfo shows the occupied sprite when
                // bOccupy is 0.
                for (j2 = 0; j2 < kCSResWarBattleInfo.stOccupyInfo.Length; ++j2)
                {
                    BuildOccupyInfo(false, kCSResWarBattleInfo.stOccupyInfo[j2]);
                }
            }

            // Maps each map ID to its raw bOccupy value, whatever the hero's side. Each iMapID may
            // appear only once in stOccupyInfo, because Dictionary.Add throws on a duplicate key.
            Dictionary<int, int> curInfo = new Dictionary<int, int>();
            if (curInfo != null)
            {
                for (int j3 = 0; j3 < kCSResWarBattleInfo.stOccupyInfo.Length; ++j3)
                {
                    curInfo.Add(kCSResWarBattleInfo.stOccupyInfo[j3].iMapID, (int)kCSResWarBattleInfo.stOccupyInfo[j3].bOccupy);
                }

                // The marker only moves when all four strongholds 9, 10, 11 and 1000 are reported.
                // Otherwise it stays where it was.
                if (curInfo.ContainsKey(9) && curInfo.ContainsKey(10) && curInfo.ContainsKey(11) && curInfo.ContainsKey(1000))
                {
                    // The marker goes to the first of maps 9, 10 and 11 whose bOccupy is not 1. If
                    // all three are 1, it goes to map 1000 whatever that map's value is. For
                    // example, {9:1, 10:0, 11:0, 1000:0} places it under m_YPG.
                    if (curInfo[9] != 1)
                    {
                        m_WarPlace.transform.SetParent(m_Bianjing.transform);
                        m_WarPlace.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100.0f, -20.0f);
                    }
                    else if (curInfo[10] != 1)
                    {
                        m_WarPlace.transform.SetParent(m_YPG.transform);
                        m_WarPlace.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100.0f, -20.0f);
                    }
                    else if (curInfo[11] != 1)
                    {
                        m_WarPlace.transform.SetParent(m_WCJW.transform);
                        m_WarPlace.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100.0f, -20.0f);
                    }
                    else
                    {
                        m_WarPlace.transform.SetParent(m_WCNC.transform);
                        m_WarPlace.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100.0f, -20.0f);
                    }
                }
            }
            // The uRatio text is set for every side, ENM_NONE included.
            m_kMonsterStatus.text = kCSResWarBattleInfo.uRatio.ToString() + "%";
        }

        /// <summary>
        /// Handles only map IDs 9, 10, 11 and 1000, which get image and office slots 0 to 3; other
        /// IDs are ignored. bAttack flips what counts as occupied. For attackers, any bOccupy other
        /// than 1 shows the unoccupied sprite. For defenders, any value other than 0 does, so a
        /// value of 2 shows unoccupied on both sides.
        /// </summary>
        private void BuildOccupyInfo(bool bAttack, net.OccupyInfo kOccupyInfo)
        {
            switch (kOccupyInfo.iMapID)
            {
                case 9:
                    {
                        if (bAttack)
                        {
                            if (kOccupyInfo.bOccupy == 1)
                            {
                                m_ImgBianjingOccupy.sprite = m_ImgOccupy;
                            }
                            else
                            {
                                m_ImgBianjingOccupy.sprite = m_ImgUnOccupy;
                            }
                        }
                        else
                        {
                            if (kOccupyInfo.bOccupy == 0)
                            {
                                m_ImgBianjingOccupy.sprite = m_ImgOccupy;
                            }
                            else
                            {
                                m_ImgBianjingOccupy.sprite = m_ImgUnOccupy;
                            }
                        }
                        // The office icons for slot 0 are built whatever the occupation state.
                        BuildOffical(0, kOccupyInfo);
                    
                    }
                    break;
                case 10:
                    {
                        if (bAttack)
                        {
                            if (kOccupyInfo.bOccupy == 1)
                            {
                                m_ImgYPGOccupy.sprite = m_ImgOccupy;
                            }
                            else
                            {
                                m_ImgYPGOccupy.sprite = m_ImgUnOccupy;
                            }
                        }
                        else
                        {
                            if (kOccupyInfo.bOccupy == 0)
                            {
                                m_ImgYPGOccupy.sprite = m_ImgOccupy;
                            }
                            else
                            {
                                m_ImgYPGOccupy.sprite = m_ImgUnOccupy;
                            }
                        }

                        BuildOffical(1, kOccupyInfo);
                    }
                    break;
                case 11:
                    {
                        if (bAttack)
                        {
                            if (kOccupyInfo.bOccupy == 1)
                            {
                                m_ImgWCJWOccupy.sprite = m_ImgOccupy;
                            }
                            else
                            {
                                m_ImgWCJWOccupy.sprite = m_ImgUnOccupy;
                            }
                        }
                        else
                        {
                            if (kOccupyInfo.bOccupy == 0)
                            {
                                m_ImgWCJWOccupy.sprite = m_ImgOccupy;
                            }
                            else
                            {
                                m_ImgWCJWOccupy.sprite = m_ImgUnOccupy;
                            }
                        }

                        BuildOffical(2, kOccupyInfo);
                    }
                    break;
                case 1000:
                    {
                        if (bAttack)
                        {
                            if (kOccupyInfo.bOccupy == 1)
                            {
                                m_ImgWCNCOccupy.sprite = m_ImgOccupy;
                            }
                            else
                            {
                                m_ImgWCNCOccupy.sprite = m_ImgUnOccupy;
                            }
                        }
                        else
                        {
                            if (kOccupyInfo.bOccupy == 0)
                            {
                                m_ImgWCNCOccupy.sprite = m_ImgOccupy;
                            }
                            else
                            {
                                m_ImgWCNCOccupy.sprite = m_ImgUnOccupy;
                            }
                        }

                        BuildOffical(3, kOccupyInfo);
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the icon for each office listed in bOffList. The slot is derived as iMapIndex * 6
        /// + (office - 1). For example, stronghold 1 with office 2 gives 6 + 1 = 7.
        /// </summary>
        private void BuildOffical(int iMapIndex, net.OccupyInfo kOccupyInfo)
        {
            // Reads the first bOffCnt codes of bOffList. Codes 1 to 6 each turn on one fixed
            // position within the map's group of six and set its sprite. Other codes are skipped,
            // and a repeated code just sets the same icon again.
            for (int j = 0; j < kOccupyInfo.bOffCnt; ++j)
            {
                switch (kOccupyInfo.bOffList[j])
                {
                    case 1:
                        {
                            m_GoOffical[iMapIndex * 6].gameObject.SetActive(true);
                            m_GoOffical[iMapIndex * 6].sprite = m_ImgKing;
                        }
                        break;

                    case 2:
                        {
                            m_GoOffical[iMapIndex * 6 + 1].gameObject.SetActive(true);
                            m_GoOffical[iMapIndex * 6 + 1].sprite = m_ImgQueen;
                        }
                        break;

                    case 3:
                        {
                            m_GoOffical[iMapIndex * 6 + 2].gameObject.SetActive(true);
                            m_GoOffical[iMapIndex * 6 + 2].sprite = m_ImgDadudu;
                        }
                        break;

                    case 4:
                        {
                            m_GoOffical[iMapIndex * 6 + 3].gameObject.SetActive(true);
                            m_GoOffical[iMapIndex * 6 + 3].sprite = m_ImgChengxiang;
                        }
                        break;

                    case 5:
                        {
                            m_GoOffical[iMapIndex * 6 + 4].gameObject.SetActive(true);
                            m_GoOffical[iMapIndex * 6 + 4].sprite = m_ImgJinwuwei;
                        }
                        break;

                    case 6:
                        {
                            m_GoOffical[iMapIndex * 6 + 5].gameObject.SetActive(true);
                            m_GoOffical[iMapIndex * 6 + 5].sprite = m_ImgYushi;
                        }
                        break;
                }
            }
        }

        public void OnBtnClickEnterBattleWar(int uiBattleID)
        {
        }

        public void OnBtnClickEnterMap(int iMapID)
        {

        }

        /// <summary>
        /// Calls ShowGameText only when GetGameText finds the ID. The fetched string is not used;
        /// ShowGameText receives the ID itself.
        /// </summary>
        private void ShowTransferGameText(ENMGameTextID enmTextID)
        {
            IGameTextManager gameTextManager = (IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
            if (gameTextManager != null)
            {
                string gameText = string.Empty;
                if (gameTextManager.GetGameText(enmTextID, out gameText))
                {
                    gameTextManager.ShowGameText(enmTextID);
                }
            }
        }

        /// <summary>
        /// Closes the panel by asking the UI system to destroy UIID_WarBattleInfoUI. Nothing
        /// happens if the UI service is missing.
        /// </summary>
        public void OnBtnCloseDlg()
        {
            IUISys iUISys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (iUISys != null)
            {
                iUISys.DestroyUI(UIID.UIID_WarBattleInfoUI, false);
            }
        }
    }

    /// <summary>
    /// Fills one achievement row. The caller supplies the data, and the atlas and honor table are
    /// read through the country system.
    /// </summary>
    public class WarBattleInfo_AchieveInfo : MonoBehaviour
    {
        public Text m_AchieveInfo;
        public Text m_AchieveDesc;
        public Image m_AchieveImage;
        public Material AchieveImageMaterial;

        /// <summary>
        /// The progress text is a fixed completion label when IsComplete is true, otherwise
        /// Count/MaxCount, for example "3/10". The icon name is the decoded HonorIcon with "_RGB"
        /// appended, looked up in the MainUI permanent atlas. The description is the decoded title
        /// followed by "Lv" and the level, for example "...Lv2". Only levels 1 and 2 change the
        /// text color; other levels keep the color already set. If no honor entry exists, only the
        /// progress text changes.
        /// </summary>
        public void AddCountryWarRewardToUIList(CountryWarAchieveInfo data)
        {
            string info = string.Empty;
            if (data.IsComplete())
            {
                info = "完成";
            }
            else
            {
                int iTemp = data.Count;
                info = iTemp.ToString() + "/" + data.MaxCount.ToString();
            }
            m_AchieveInfo.text = info;

            ICountrySys iCountrySys = (ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys);
            if (iCountrySys != null)
            {
                bralevan.ResWarHonor kResHonor = iCountrySys.GetCountryWar().GetResWarHonor(data.HonorID, data.Level);
                if (kResHonor != null)
                {
                    string desc = iCountrySys.GetCountryWar().GetCompressedBinString(kResHonor.HonorIcon);
                    m_AchieveImage.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, desc + "_RGB");
                    m_AchieveImage.material = AchieveImageMaterial;
                    m_AchieveDesc.text = iCountrySys.GetCountryWar().GetCompressedBinString(kResHonor.HonorTitle) + "Lv" + data.Level.ToString();
                    if (data.Level == 1)
                    {
                        m_AchieveDesc.color = new Color(255.0f, 255.0f, 255.0f);
                    }
                    else if (data.Level == 2)
                    {
                        m_AchieveDesc.color = new Color(0.0f, 0.0f, 255.0f);
                    }
                }
            }
        }
    }
}
