/*
 * Fills rows of attribute text comparing a candidate equipment item with the item worn in the same
 * slot, which is looked up through the prop system service from GameKernel. Rows are children of
 * AttrItemGroup reused by position, with AttrItemTmp cloned when more are needed and any leftover
 * rows hidden at the end. An empty slot lists every nonzero attribute of the candidate with a "+";
 * an occupied slot merges both items' attributes by id and shows only the ones that differ, green
 * for gains and red for losses. AttrList is a separate array driven by Show and released in
 * OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using net;

[System.Serializable]
public class EquipCompareTips
{
    /// <summary>
    /// Separate attribute items toggled by Show and torn down in OnDestroy; CompareWith does not
    /// use them.
    /// </summary>
    public AttrItem[] AttrList;

    /// <summary>
    /// Row template cloned when AttrItemGroup has too few children; it must be assigned before a
    /// comparison needs a new row.
    /// </summary>
    public Transform AttrItemTmp;

    /// <summary>
    /// Parent whose children are the comparison rows, filled in order from position 0.
    /// </summary>
    public Transform AttrItemGroup;

    public EquipCompareTips()
    {
    }

    /// <summary>
    /// Passes the flag to every entry; a null array is ignored.
    /// </summary>
    public void Show(bool isShow)
    {
        if (AttrList== null)
        {
            return;
        }
        for (int i = 0; i < AttrList.Length; i++)
        {
            AttrList[i].Show(isShow);
        }
    }

    //equip:被比较装备
    public bool CompareWith(GamePropsEquip equip)
    {
        // Returns false without touching any row when there is nothing to compare or the prop
        // service is unavailable.
        if (equip == null || equip.m_kEquipBaseAttr == null)
        {
            return false;
        }

        IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        if (gamePropsSys == null)
        {
            return false;
        }

        //获取身上该装备
        GamePropsEquip bodyEquip;

        // Ride equipment is looked up in the ride bag by its ride slot, all other equipment in the
        // equip bag by its equip slot; the as cast yields null for a non-equipment prop, and that
        // null is treated as an empty slot.
        if (equip.IsRideEquip)
        {
            bodyEquip = gamePropsSys.GetProps(EnmBagType.BAG_TYPE_RIDE, (int)gamePropsSys.GetEquipRideSlot(equip)) as GamePropsEquip;
        }
        else
        {
            bodyEquip = gamePropsSys.GetProps(EnmBagType.BAG_TYPE_EQUIP, (int)gamePropsSys.GetEquipBagSlot(equip)) as GamePropsEquip;
        }
        
        bool res = false;
        // Position of the next row in AttrItemGroup, advanced in both branches and used afterwards
        // to hide the rows that were not written.
        int index = 0;
        //判断身上还有没有该装备，没有的话说明身上该部位没有装备，将该道具加入tips显示中
        //显示时，要统一为"+"属性值
        if (bodyEquip == null)
        {
            //没有装备
            bodyEquip = equip;

            // The four attack ids come first, and attrValue holds the matching value at the same
            // position in its list.
            List<int> arrrtId = new List<int>();
            arrrtId.Add((int)ATTR_ID.ATTR_ID_PHYSIC_ATTACK_BEGIN);
            arrrtId.Add((int)ATTR_ID.ATTR_ID_PHYSIC_ATTACK_END);
            arrrtId.Add((int)ATTR_ID.ATTR_ID_MAGIC_ATTACK_BEGIN);
            arrrtId.Add((int)ATTR_ID.ATTR_ID_MAGIC_ATTACK_END);

            List<long> attrValue = new List<long>();
            attrValue.Add(bodyEquip.MinPhysicAttack);
            attrValue.Add(bodyEquip.MaxPhysicAttack);
            attrValue.Add(bodyEquip.MinMagicAttack);
            attrValue.Add(bodyEquip.MaxMagicAttack);
            // The loop stops at the smaller of the declared count and the array length, e.g.
            // bAttrNum 5 with 3 array entries reads only 3.
            for (int i = 0; i < bodyEquip.m_kEquipBaseAttr.bAttrNum && i < bodyEquip.m_kEquipBaseAttr.astAttr.Length; i++)
            {
                var info = bodyEquip.m_kEquipBaseAttr.astAttr[i];
                if (info == null)
                {
                    continue;
                }
                
                // An id already listed is skipped, so the fixed attack values win over the same id
                // in astAttr and a repeated id keeps its first value; zero values are dropped
                // here.
                if (arrrtId.IndexOf(info.iAttrId) >= 0 || info.iValue == 0)
                {
                    continue;
                }

                arrrtId.Add(info.iAttrId);
                attrValue.Add(info.iValue);
            }

            // The four attack values were added without a zero check, so this check drops them,
            // e.g. a MinMagicAttack of 0 gives no row.
            for (int i = 0; i < arrrtId.Count && i < attrValue.Count; i++)
            {
                if (attrValue[i] == 0)
                {
                    continue;
                }

                // Reuses the existing child at this position; otherwise a new row is cloned below.
                if (AttrItemGroup != null &&
                    AttrItemGroup.childCount > index &&
                    index < arrrtId.Count &&
                    index < attrValue.Count)
                {
                    Transform one = AttrItemGroup.GetChild(index);
                    Transform nameTranObj = one.FindChild("AttrName");
                    if (nameTranObj != null)
                    {
                        Text nameObj = nameTranObj.GetComponent<Text>();
                        if (nameObj != null)
                        {
                            nameObj.text = ActorUtility.GetAttrNameByAttrID(arrrtId[i], true);
                        }
                    }

                    Transform valueTranObj = one.FindChild("AttrValue");
                    if (valueTranObj != null)
                    {
                        Text valueObj = valueTranObj.GetComponent<Text>();
                        if (valueObj != null)
                        {
                            // This branch always prefixes "+", since every value is an addition
                            // over an empty slot; the long is narrowed to int before formatting.
                            valueObj.text = "+" + GamePropsTipsHepler.FormatAttrValue(arrrtId[i], (int)attrValue[i]);
                        }
                    }

                    one.gameObject.SetActive(true);
                }
                else
                {
                    GameObject cloneObj = Object.Instantiate(AttrItemTmp.gameObject) as GameObject;
                    if (cloneObj != null)
                    {
                        Transform transform = cloneObj.transform;
                        Transform nameTranObj = transform.FindChild("AttrName");
                        if (nameTranObj != null)
                        {
                            Text nameObj = nameTranObj.GetComponent<Text>();
                            if (nameObj != null)
                            {
                                nameObj.text = ActorUtility.GetAttrNameByAttrID(arrrtId[i], true);
                            }
                        }

                        Transform valueTranObj = transform.FindChild("AttrValue");
                        if (valueTranObj != null)
                        {
                            Text valueObj = valueTranObj.GetComponent<Text>();
                            if (valueObj != null)
                            {
                                valueObj.text = "+" + GamePropsTipsHepler.FormatAttrValue(arrrtId[i], (int)attrValue[i]);
                            }
                        }

                        // With rows 0 to index-1 already present, the appended clone normally
                        // lands at position index, so a later call can reuse it.
                        transform.SetParent(AttrItemGroup);
                        // SetParent keeps the world transform by default, so local position and
                        // scale are reset to fit the layout.
                        transform.localPosition = Vector3.zero;
                        transform.localScale = Vector3.one;
                        cloneObj.SetActive(true);
                    }
                    else
                    {
                        CyteTia.Debug.Error("Instantiate失败！");
                    }
                }

                // Advances even when Instantiate failed, so the next attribute moves on to the
                // next position.
                index++;
            }

            // This branch reports true even if every value was zero and no row was written.
            res = true;
        }
        else
        {
            //有装备,比较ATTR_ID_PHYSIC_ATTACK_BEGIN,ATTR_ID_PHYSIC_ATTACK_END,ATTR_ID_MAGIC_ATTACK_BEGIN,ATTR_ID_MAGIC_ATTACK_END四种属性
            //和m_kEquipBaseAttr里的属性值，也即被比较装备每一项属性值减去身上该装备属性值
            //大于0显示绿色并带“+”，小于零显示红色
            Dictionary<int, long> bodyinfo = new Dictionary<int, long>();
            Dictionary<int, long> otherInfo = new Dictionary<int, long>();

            // Fixed attack values go in first, so ContainsKey below keeps them over a same-id
            // entry in astAttr, and a repeated astAttr id keeps its first value.
            bodyinfo.Add((int)ATTR_ID.ATTR_ID_PHYSIC_ATTACK_BEGIN, bodyEquip.MinPhysicAttack);
            bodyinfo.Add((int)ATTR_ID.ATTR_ID_PHYSIC_ATTACK_END, bodyEquip.MaxPhysicAttack);
            bodyinfo.Add((int)ATTR_ID.ATTR_ID_MAGIC_ATTACK_BEGIN, bodyEquip.MinMagicAttack);
            bodyinfo.Add((int)ATTR_ID.ATTR_ID_MAGIC_ATTACK_END, bodyEquip.MaxMagicAttack);
            for (int i = 0; i < bodyEquip.m_kEquipBaseAttr.bAttrNum && i < bodyEquip.m_kEquipBaseAttr.astAttr.Length; i++)
            {
                var info = bodyEquip.m_kEquipBaseAttr.astAttr[i];
                if (!bodyinfo.ContainsKey(info.iAttrId))
                {
                    bodyinfo.Add(info.iAttrId, info.iValue);
                }             
            }

            // The candidate's values are gathered by the same rules as the worn item's.
            otherInfo.Add((int)ATTR_ID.ATTR_ID_PHYSIC_ATTACK_BEGIN, equip.MinPhysicAttack);
            otherInfo.Add((int)ATTR_ID.ATTR_ID_PHYSIC_ATTACK_END, equip.MaxPhysicAttack);
            otherInfo.Add((int)ATTR_ID.ATTR_ID_MAGIC_ATTACK_BEGIN, equip.MinMagicAttack);
            otherInfo.Add((int)ATTR_ID.ATTR_ID_MAGIC_ATTACK_END, equip.MaxMagicAttack);
            for (int i = 0; i < equip.m_kEquipBaseAttr.bAttrNum && i < equip.m_kEquipBaseAttr.astAttr.Length; i++)
            {
                var info = equip.m_kEquipBaseAttr.astAttr[i];
                if (!otherInfo.ContainsKey(info.iAttrId))
                {
                    otherInfo.Add(info.iAttrId, info.iValue);
                }
            }

            //统一2边字典的key集合
            // Each side gets the other's missing ids at 0, so an attribute present on only one
            // item shows as a full gain or a full loss. Both key lists are snapshotted before
            // adding because a Dictionary cannot be modified while its Keys are enumerated.
            List<int> bodyInfolistKey = new List<int>(bodyinfo.Keys);
            List<int> otherInfolistKey = new List<int>(otherInfo.Keys);
            for(int i = 0; i < bodyInfolistKey.Count; i++)
            {
                if (!otherInfo.ContainsKey(bodyInfolistKey[i]))
                {
                    otherInfo.Add(bodyInfolistKey[i], 0);
                }
            }

            for (int i = 0; i < otherInfolistKey.Count; i++)
            {
                if (!bodyinfo.ContainsKey(otherInfolistKey[i]))
                {
                    bodyinfo.Add(otherInfolistKey[i], 0);
                }
            }

            // Re-snapshotted after the adds, so both lists now hold the full union of ids.
            bodyInfolistKey = new List<int>(bodyinfo.Keys);
            otherInfolistKey = new List<int>(otherInfo.Keys);

            // After unification every key exists on both sides, so only equal values are skipped
            // and each differing id produces one row.
            for (int i = 0; i < otherInfolistKey.Count; i++)
            {
                int key = otherInfolistKey[i];
                if (bodyinfo.ContainsKey(key))
                {
                    if (bodyinfo[key] == otherInfo[key])
                    {
                        continue;
                    }
                }

                
                // Reuses the child at this position; the colours written here replace those left
                // by an earlier call.
                if (AttrItemGroup != null && AttrItemGroup.childCount > index)
                {
                    Transform one = AttrItemGroup.GetChild(index);
                    Transform nameTranObj = one.FindChild("AttrName");
                    Text nameobj = null;
                    if (nameTranObj != null)
                    {
                        nameobj = nameTranObj.GetComponent<Text>();
                        if (nameobj != null)
                        {
                            nameobj.text = ActorUtility.GetAttrNameByAttrID(key, true);
                        }
                    }

                    Transform valueTranObj = one.FindChild("AttrValue");
                    if (valueTranObj != null)
                    {
                        Text valueObj = valueTranObj.GetComponent<Text>();
                        // E.g. worn MinPhysicAttack 100 and candidate 120 give diff 20, a green
                        // "+" row; an id only on the worn item with value 30 gives candidate 0 and
                        // diff -30, a red row.
                        long diff = otherInfo[key] - bodyinfo[key];
                        // diff cannot be 0 here because equal values were skipped, so the else
                        // branch is always a loss.
                        if (diff > 0)
                        {
                            if (valueObj != null && nameobj != null)
                            {
                                valueObj.text = "+" + GamePropsTipsHepler.FormatAttrValue(key, (int)diff);
                                valueObj.color = Color.green;
                                nameobj.color = Color.green;
                            }
                        }
                        else
                        {
                            if (valueObj != null && nameobj != null)
                            {
                                // No "+" is added for a loss.
                                valueObj.text = GamePropsTipsHepler.FormatAttrValue(key, (int)diff);
                                valueObj.color = Color.red;
                                nameobj.color = Color.red;
                            }
                        }
                    }

                    // Reused rows beyond the count written here are deactivated after the loop, so
                    // rows left from an earlier call are hidden.
                    one.gameObject.SetActive(true);
                }
                else
                {
                    // Clones a new row when no child exists at this position, using the same text
                    // and colour rules as the reuse branch.
                    GameObject cloneObj = Object.Instantiate(AttrItemTmp.gameObject) as GameObject;
                    if (cloneObj != null)
                    {
                        Transform transform = cloneObj.transform;
                        Transform nameTranObj = transform.FindChild("AttrName");
                        Text nameobj = null;
                        if (nameTranObj != null)
                        {
                            nameobj = nameTranObj.GetComponent<Text>();
                            if (nameobj != null)
                            {
                                nameobj.text = ActorUtility.GetAttrNameByAttrID(key, true);
                            }
                        }

                        Transform valueTranObj = transform.FindChild("AttrValue");
                        if (valueTranObj != null)
                        {
                            Text valueObj = valueTranObj.GetComponent<Text>();
                            long diff = otherInfo[key] - bodyinfo[key];
                            if (diff > 0)
                            {
                                if (valueObj != null)
                                {
                                    valueObj.text = "+" + GamePropsTipsHepler.FormatAttrValue(key, (int)diff);
                                    valueObj.color = Color.green;
                                }

                                if (nameobj != null)
                                {
                                    nameobj.color = Color.green;
                                }
                            }
                            else
                            {
                                if (valueObj != null)
                                {
                                    valueObj.text = GamePropsTipsHepler.FormatAttrValue(key, (int)diff);
                                    valueObj.color = Color.red;
                                }

                                if (nameobj != null)
                                {
                                    nameobj.color = Color.red;
                                }
                            }
                        }

                        transform.SetParent(AttrItemGroup);
                        transform.localPosition = Vector3.zero;
                        transform.localScale = Vector3.one;
                        cloneObj.SetActive(true);
                    }
                    else
                    {
                        CyteTia.Debug.Error("Instantiate失败！");
                    }
                }

                // True once at least one attribute differs, so two identical items return false.
                res = true;
                index++;
            }  
        }

        // Reused rows beyond the count written in either branch are hidden.
        for (int i = index; AttrItemGroup != null && i < AttrItemGroup.childCount; i++)
        {
            AttrItemGroup.GetChild(i).gameObject.SetActive(false);
        }

        return res;
    }

    /// <summary>
    /// Like BtnGroup this is not a MonoBehaviour, so the owner must call it; the template and group
    /// are only dereferenced, not destroyed.
    /// </summary>
    public void OnDestroy()
    {
        if (AttrList != null)
        {
            for (int i = 0; i < AttrList.Length; ++i)
            {
                if (AttrList[i] != null)
                {
                    AttrList[i].OnDestroy();
                    AttrList[i] = null;
                }
            }

            AttrList = null;
        }

        AttrItemTmp = null;
        AttrItemGroup = null;
    }
}
