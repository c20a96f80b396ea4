/*
 * Draws the war map: a fixed set of country items in a panel, with arrows between them for each
 * forecast war and carriage markers for wars with a tripod applied. SetUpGraph is the entry point.
 * It resets the emperor-country label and tripod icons, refreshes every country item and removes
 * the previous drawing through Clear. It then routes each war record through DrawArrow to the
 * country-war or emperor-war routine. Arrows are created fresh on each call and destroyed later,
 * while carriage objects are pooled and only hidden between calls.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using net;
using CyteTia;
using CyteTia.LuaInterface;

public class WarGraph : MonoBehaviour
{
    public Sprite m_RedArrowSprite;
    public Sprite m_YellowArrowSprite;

    /// <summary>
    /// Indexed by country ID minus one: slot 0 shows ID 1, slot 2 shows ID 3. Every drawing routine
    /// relies on this layout.
    /// </summary>
    public UICountryItem[] m_CountryItemArr;
    /// <summary>
    /// Copies are placed under this template's parent and positioned from the country items' local
    /// positions.
    /// </summary>
    public GameObject m_ArrowTemplate;
    public GameObject m_TripOdCarriageTemplate;

    public UnityEngine.UI.Text m_EmperorCountryText;
    /// <summary>
    /// Tripod icons for the emperor country; ShowEmperorTripOdNum turns on the first N of them.
    /// </summary>
    public GameObject[] m_TripOdImg;

    /// <summary>
    /// 皇城战国ID
    /// </summary>
    ENMCountryID m_EmperorCountryId;

    /// <summary>
    /// Arrows drawn by the last SetUpGraph call; Clear destroys them.
    /// </summary>
    List<GameObject> m_CachedArrowList = new List<GameObject>();
    /// <summary>
    /// Pool of carriage markers. Clear only deactivates them and GetTripOdCarraigeGo reuses
    /// inactive ones, so they are destroyed only in OnDestroy.
    /// </summary>
    List<GameObject> m_CachedTripOdCarriageList = new List<GameObject>();

    void OnDestroy()
    {
        // Runs while both lists still exist, so the drawn arrows are destroyed before the
        // references are dropped.
        Clear();

        m_RedArrowSprite = null;
        m_YellowArrowSprite = null;
        m_CountryItemArr = null;
        m_ArrowTemplate = null;
        m_TripOdCarriageTemplate = null;
        m_EmperorCountryText = null;

        if(m_CachedArrowList != null && m_CachedArrowList.Count > 0)
        {
            for(int i = 0; i < m_CachedArrowList.Count; i++)
            {
                m_CachedArrowList[i] = null;
            }
            m_CachedArrowList.Clear();
        }
        m_CachedArrowList = null;

        if(m_CachedTripOdCarriageList != null && m_CachedTripOdCarriageList.Count > 0)
        {
            for(int i = 0; i < m_CachedTripOdCarriageList.Count; i++)
            {
                if(m_CachedTripOdCarriageList[i] != null)
                {
                    GameObject.Destroy(m_CachedTripOdCarriageList[i]);
                }
            }
            m_CachedTripOdCarriageList.Clear();
        }
        m_CachedTripOdCarriageList = null;

        if(m_TripOdImg != null)
        {
            for(int i = 0; i < m_TripOdImg.Length; i++)
            {
                m_TripOdImg[i] = null;
            }
            m_TripOdImg = null;
        }
    }

    public void SetUpGraph(ENMCountryID selfCountryId, ENMCountryID emperorCountryId, List<WarInfoData> warInfoList, Dictionary<ENMCountryID, byte> dicWarGetTripOpNum)
    {
        // All tripod icons are hidden first; they are shown again below only when a valid emperor
        // country is set.
        ClearEmperorTripOd();

        m_EmperorCountryId = emperorCountryId;

        // None, or any value at or past Max, means there is no emperor country, so its label and
        // tripod icons stay hidden.
        if(m_EmperorCountryId == ENMCountryID.ENM_CountryID_None || m_EmperorCountryId >= ENMCountryID.ENM_CountryID_Max)
        {
            m_EmperorCountryText.gameObject.SetActive(false);
        }
        else
        {
            m_EmperorCountryText.gameObject.SetActive(true);
            m_EmperorCountryText.text = CyteTia.CountrySys.GetCountryNameByID(m_EmperorCountryId);
            ShowEmperorTripOdNum(dicWarGetTripOpNum);
        }

        for (int i = 0; i < m_CountryItemArr.Length; i++)
        {
            UICountryItem countryItem = m_CountryItemArr[i];
            // Each item's country is derived from its slot, so slot 2 gets ID 3.
            countryItem.SetUp((ENMCountryID)(i + 1), selfCountryId, false, false);

                    countryItem.ShowOrHideTripOdCarriageImg(false);

                    // The emperor country is skipped here because its tripods appear in the icon
                    // row. Any other country with a count above zero gets its carriage image.
                    if (i + 1 != (int)m_EmperorCountryId && dicWarGetTripOpNum != null)
                    {
                        byte tripOdNum = 0;
                        if (dicWarGetTripOpNum.TryGetValue((ENMCountryID)(i + 1), out tripOdNum))
                        {
                            if (tripOdNum > 0)
                            {
                                countryItem.ShowOrHideTripOdCarriageImg(true);
                            }
                        }
                    }
        }

        // Removes the arrows and hides the carriages from the previous call before redrawing, so
        // repeated calls do not stack arrows.
        Clear();

        if (warInfoList != null)
        {
            for (int i = 0; i < warInfoList.Count; i++)
            {
                DrawArrow(warInfoList[i].m_Atker, warInfoList[i].m_Defer, warInfoList[i].m_Type,warInfoList[i].m_TripodApplied);
            }
        }
    }

    void ClearEmperorTripOd()
    {
        if (m_TripOdImg != null)
        {
            for (int i = 0; i < m_TripOdImg.Length; i++)
            {
                m_TripOdImg[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows as many icons as the emperor country's tripod count, capped at the icon array length.
    /// A count of 5 with 3 icons shows all 3; a count of 1 shows the first and hides the other 2.
    /// With no entry for the country, the icons keep the hidden state set by ClearEmperorTripOd.
    /// </summary>
    void ShowEmperorTripOdNum(Dictionary<ENMCountryID, byte> dicWarGetTripOpNum)
    {
        if (dicWarGetTripOpNum != null)
        {
            byte tripOdNum = 0;
            if (dicWarGetTripOpNum.TryGetValue(m_EmperorCountryId, out tripOdNum))
            {
                if (m_TripOdImg != null)
                {
                    int shownNum = Mathf.Min(tripOdNum, m_TripOdImg.Length);
                    for (int i = 0; i < shownNum; i++)
                    {
                        m_TripOdImg[i].SetActive(true);
                    }

                    for (int i = shownNum; i < m_TripOdImg.Length; i++)
                    {
                        m_TripOdImg[i].SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 画出战神车
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    void DrawTripOdCarriage(ENMCountryID from, ENMCountryID to)
    {
        // Same ID-to-slot mapping and guards as DrawCountryWarArrow: out-of-range or identical
        // countries draw nothing.
        int fromIndex = (int)from - 1;
        int toIndex = (int)to - 1;
        if (fromIndex < 0 || fromIndex >= m_CountryItemArr.Length || toIndex < 0 || toIndex >= m_CountryItemArr.Length || fromIndex == toIndex)
        {
            return;
        }
        UICountryItem fromItem = m_CountryItemArr[fromIndex];
        UICountryItem toItem = m_CountryItemArr[toIndex];

        Transform fromTrans = fromItem.transform;
        Transform toTrans = toItem.transform;

        Vector3 vectorToLine = toTrans.localPosition - fromTrans.localPosition;
        Vector2 vectorXLine = new Vector2(vectorToLine.x, vectorToLine.y);

        //x axis direct == (1, 0)
        Vector2 xAxisNormal = new Vector2(1, 0);
        // Vector2.Angle is unsigned (0 to 180), so a downward vector is mapped to 360 minus the
        // angle to get a full counterclockwise angle. For example, (0, -1) gives 90, which becomes
        // 270.
        float rotation = Vector2.Angle(xAxisNormal, vectorXLine);
        if (vectorXLine.y < 0)
        {
            rotation = 360f - rotation;
        }

        // Reuses a hidden pooled carriage when one exists. The Lua calls below receive the
        // computed angle and both country IDs.
        GameObject arrowGo = GetTripOdCarraigeGo();
        arrowGo.SetActive(true);
        arrowGo.transform.SetParent(m_TripOdCarriageTemplate.transform.parent, false);
        RectTransform panelRt = arrowGo.GetComponent<RectTransform>();
        Vector3 centerPos = (fromTrans.localPosition + toTrans.localPosition) / 2;

        // Rotation, scale and position offset come from tables returned by the Lua script layer.
        // When a call returns null, that property keeps its current value, which for a reused
        // pooled carriage is the one from its last placement.
        LuaTable luaResult = LuaScriptMgr.Instance.InvokeFunc<LuaTable, string, string, float, ENMCountryID, ENMCountryID>("CalrinorCallSysFunc", false, "CalrinorTripodSystem", "GetWarPanelTripMacheRotation", rotation, from, to);
        if (luaResult != null)
        {
            float rotationW = (float)luaResult.GetNumber("RotationW");
            float rotationX = (float)luaResult.GetNumber("RotationX");
            float rotationY = (float)luaResult.GetNumber("RotationY");
            float rotationZ = (float)luaResult.GetNumber("RotationZ");
            // Quaternion's constructor takes x, y, z, w in that order, so RotationW is passed
            // last.
            panelRt.localRotation = new Quaternion(rotationX, rotationY, rotationZ, rotationW);
        }

        luaResult = LuaScriptMgr.Instance.InvokeFunc<LuaTable, string, string, float, ENMCountryID, ENMCountryID>("CalrinorCallSysFunc", false, "CalrinorTripodSystem", "GetWarPanelTripMacheScale", rotation, from, to);
        if (luaResult != null)
        {
            float scaleX = (float)luaResult.GetNumber("ScaleX");
            float scaleY = (float)luaResult.GetNumber("ScaleY");
            float scaleZ = (float)luaResult.GetNumber("ScaleZ");
            panelRt.localScale = new Vector3(scaleX, scaleY, scaleZ);
        }

        luaResult = LuaScriptMgr.Instance.InvokeFunc<LuaTable, string, string, float, ENMCountryID, ENMCountryID>("CalrinorCallSysFunc", false, "CalrinorTripodSystem", "GetWarPanelTripMachePos", rotation, from, to);
        if (luaResult != null)
        {
            // PosX and PosY are offsets from the midpoint between the two countries, while PosZ is
            // used as an absolute value.
            float posX = centerPos.x + (float)luaResult.GetNumber("PosX");
            float posY = centerPos.y + (float)luaResult.GetNumber("PosY");
            float posZ = (float)luaResult.GetNumber("PosZ");
            panelRt.localPosition = new Vector3(posX, posY, posZ);
        }
    }

    /// <summary>
    /// Records of type Ally or None draw nothing on the graph.
    /// </summary>
    void DrawArrow(ENMCountryID from, ENMCountryID to, WarInfoData.eDataType type, bool bTripOdApplied)
    {
        if (type == WarInfoData.eDataType.CountryWar)
        {
            DrawCountryWarArrow(from, to, bTripOdApplied);
        }
        else if (type == WarInfoData.eDataType.EmperorWar)
        {
            DrawEmperorWarArrow(from, to);
        }
    }

    void DrawCountryWarArrow(ENMCountryID from, ENMCountryID to, bool bTripOdApplied)
    {
        int fromIndex = (int)from - 1;
        int toIndex = (int)to - 1;
        // IDs below 1, IDs past the array and a country attacking itself are ignored.
        if (fromIndex < 0 || fromIndex >= m_CountryItemArr.Length || toIndex < 0 || toIndex >= m_CountryItemArr.Length || fromIndex == toIndex)
        {
            return;
        }
        //h1 h2 黄箭头
        UICountryItem fromItem = m_CountryItemArr[fromIndex];
        UICountryItem toItem = m_CountryItemArr[toIndex];

        Transform fromTrans = fromItem.transform;
        Transform toTrans = toItem.transform;

        Vector3 vectorToLine = toTrans.localPosition - fromTrans.localPosition;
        Vector2 vectorXLine = new Vector2(vectorToLine.x, vectorToLine.y);

        //x axis direct == (1, 0)
        Vector2 xAxisNormal = new Vector2(1, 0);
        float rotation = Vector2.Angle(xAxisNormal, vectorXLine);
        if (vectorXLine.y < 0)
        {
            rotation = 360f - rotation;
        }

        GameObject arrowGo = GameObject.Instantiate(m_ArrowTemplate) as GameObject;
        arrowGo.SetActive(true);
        arrowGo.transform.SetParent(m_ArrowTemplate.transform.parent, false);
        RectTransform panelRt = arrowGo.GetComponent<RectTransform>();
        // The arrow is centred on the midpoint and shortened by 110 units overall, about 55 at
        // each end. Countries 400 apart give a 290-wide arrow.
        panelRt.sizeDelta = new Vector2((fromTrans.localPosition - toTrans.localPosition).magnitude - 110, panelRt.sizeDelta.y);
        panelRt.localPosition = (fromTrans.localPosition + toTrans.localPosition) / 2;
        panelRt.localRotation = Quaternion.Euler(0, 0, rotation);
        Image arrowImage = arrowGo.GetComponent<Image>();
        arrowImage.sprite = m_YellowArrowSprite;

        m_CachedArrowList.Add(arrowGo);

        // The carriage is drawn only together with a country-war arrow, after that arrow is
        // cached.
        if (bTripOdApplied)
        {
            DrawTripOdCarriage(from, to);
        }
    }

    void DrawEmperorWarArrow(ENMCountryID atker, ENMCountryID defer)
    {
        // Unlike the country-war routine there is no range check here, so both IDs must map to
        // existing slots.
        int atkerIndex = (int)atker - 1;
        int deferIndex = (int)defer - 1;

        //梁国->中
        //刘国->中
        //需要把都指向中央国，并且缩放至中央国边缘附近i
        UICountryItem atkItem = m_CountryItemArr[atkerIndex];
        UICountryItem defItem = m_CountryItemArr[deferIndex];

        Transform atkTrans = atkItem.transform;
        Transform defTrans = defItem.transform;

        //因中央国在中央，所以方向向量就是自身自带的向量
        Vector3 atkVectorToOther = -atkTrans.localPosition;
        Vector3 defVectorToOther = -defTrans.localPosition;

        //2D第一参考向量
        Vector2 xAxisAtk = new Vector2(atkVectorToOther.x, atkVectorToOther.y);
        Vector2 xAxisDef = new Vector2(defVectorToOther.x, defVectorToOther.y);
        //x axis direct == (1, 0)
        Vector2 x = new Vector2(1, 0);
        // Each arrow points from its country toward the local origin. A country at (300, 0) has
        // direction (-300, 0) and angle 180; y is not negative, so it stays 180.
        float atkRotation = Vector2.Angle(x, xAxisAtk);
        if (xAxisAtk.y < 0)
        {
            atkRotation = 360f - atkRotation;
        }
        float defRotation = Vector2.Angle(x, xAxisDef);
        if (xAxisDef.y < 0)
        {
            defRotation = 360f - defRotation;
        }

        GameObject atkArrowGo = GameObject.Instantiate(m_ArrowTemplate) as GameObject;
        atkArrowGo.SetActive(true);
        atkArrowGo.transform.SetParent(m_ArrowTemplate.transform.parent, false);
        Image atkArrowImage = atkArrowGo.GetComponent<Image>();
        atkArrowImage.sprite = m_RedArrowSprite;
        RectTransform atkPanelRt = atkArrowGo.GetComponent<RectTransform>();
        // The length is taken from the country's distance to the origin, minus 90.
        atkPanelRt.sizeDelta = new Vector2(atkTrans.localPosition.magnitude - 90, atkPanelRt.sizeDelta.y);
        // Placed at 58% of the way from the origin to the country. For a country at (300, 0), the
        // arrow's centre is (174, 0) and its length is 210.
        atkPanelRt.localPosition = atkTrans.localPosition * 0.58f;
        atkPanelRt.localRotation = Quaternion.Euler(0, 0, atkRotation);
        m_CachedArrowList.Add(atkArrowGo);

        // The defender gets a second red arrow built the same way, so an emperor war shows both
        // sides pointing at the origin.
        GameObject defArrowGo = GameObject.Instantiate(m_ArrowTemplate) as GameObject;
        defArrowGo.SetActive(true);
        defArrowGo.transform.SetParent(m_ArrowTemplate.transform.parent, false);
        Image defArrowImage = defArrowGo.GetComponent<Image>();
        defArrowImage.sprite = m_RedArrowSprite;
        RectTransform defPanelRt = defArrowGo.GetComponent<RectTransform>();
        defPanelRt.sizeDelta = new Vector2(defTrans.localPosition.magnitude - 90, defPanelRt.sizeDelta.y);
        defPanelRt.localPosition = defTrans.localPosition * 0.58f;
        defPanelRt.localRotation = Quaternion.Euler(0, 0, defRotation);
        m_CachedArrowList.Add(defArrowGo);
    }

    /// <summary>
    /// Arrows are destroyed from the end of the list, and then the list is emptied. If no arrows
    /// are cached, the method returns before reaching the carriage pool.
    /// </summary>
    void Clear()
    {
        if (m_CachedArrowList == null || m_CachedArrowList.Count == 0)
        {
            return;
        }

        for (int i = m_CachedArrowList.Count - 1; i >= 0; i--)
        {
            if (m_CachedArrowList[i] != null)
            {
                GameObject.Destroy(m_CachedArrowList[i]);
            }
        }
        m_CachedArrowList.Clear();

        if (m_CachedTripOdCarriageList == null || m_CachedTripOdCarriageList.Count == 0)
        {
            return;
        }

        for (int i = 0; i < m_CachedTripOdCarriageList.Count; i++)
        {
            if (m_CachedTripOdCarriageList[i] != null)
            {
                // Carriages are hidden rather than destroyed so that GetTripOdCarraigeGo can reuse
                // them.
                m_CachedTripOdCarriageList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Returns an active carriage, reusing an inactive pooled one when available. The loop does not
    /// stop at the first match, so the last inactive entry is the one taken. Only when none is
    /// inactive is a new copy made from the template and added to the pool.
    /// </summary>
    private GameObject GetTripOdCarraigeGo()
    {
        GameObject go = null;
        if (m_CachedTripOdCarriageList != null)
        {
            for (int i = 0; i < m_CachedTripOdCarriageList.Count; i++)
            {
                if (m_CachedTripOdCarriageList[i] != null && !m_CachedTripOdCarriageList[i].activeSelf)
                {
                    go = m_CachedTripOdCarriageList[i];
                }
            }
        }
        
        if(go == null)
        {
            go = GameObject.Instantiate(m_TripOdCarriageTemplate) as GameObject;
            if (m_CachedTripOdCarriageList == null)
            {
                m_CachedTripOdCarriageList = new List<GameObject>();
            }
            m_CachedTripOdCarriageList.Add(go);
        }

        go.SetActive(true);

        return go;
    }
}
