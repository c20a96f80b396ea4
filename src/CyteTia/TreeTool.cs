/*
 * Finds descendants of a GameObject by exact name, by a list of names, or by a caller-supplied
 * predicate. Each search uses GetComponentsInChildren, which also returns the object's own
 * Transform, so the root can match too. Results come back in the order Unity returns them. A
 * child's name has trailing whitespace trimmed before comparing, but the searched name is not
 * trimmed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace CyteTia
{
    public class TreeTool
    {
        #region 某对象下的所有子对象，条件符合后的回调函数的参数类型
        /// <summary>
        /// 某对象下的所有子对象，条件符合后的回调函数的参数类型
        /// </summary>
        /// <param name="child">条件符合的子对象</param>
        /// <returns>回调函数中的处理结果</returns>
        public delegate bool DelCondition(Transform child);
        #endregion 某对象下的所有子对象，条件符合后的回调函数的参数类型

        #region 根据所给的对象父节点，找到该节点下指定的子节点
        /// <summary>
        ///  根据所给的对象父节点，通过名字找到该节点下指定的子节点
        /// </summary>
        /// <param name="mobj">某对象父节点</param>
        /// <param name="name">指定的子节点名</param>
        /// <param name="includeInactive">是否寻找未激活的对象，true：包含寻找</param>
        /// <returns>若有此对象返回所要找的对象，若无此对象返回null</returns>
        public static Transform GetChildByName(GameObject mobj, string name, bool includeInactive = true)
        {
            // A null root gives null straight away, with no search.
            if (mobj != null)
            {
                Transform[] Allchild = mobj.GetComponentsInChildren<Transform>(includeInactive);
                if (Allchild != null)
                {
                    for(int i = 0; i < Allchild.Length; ++i)
                    {
                        // Only the child's name is TrimEnd-ed, so "Btn " matches "Btn" but "Btn"
                        // never matches "Btn ".
                        if(Allchild[i].gameObject.name.TrimEnd() == name)
                        {
                            // Returns the first match, so when two descendants share a name the
                            // one returned earlier by GetComponentsInChildren wins.
                            return Allchild[i];
                        }
                    }
                }                
            }
            return null;	
        }
        #endregion 根据所给的对象父节点，通过名字找到该节点下指定的子节点


        #region 获取某对象下，符合条件的子对象并返回
        /// <summary>
        /// 获取某对象下，符合条件的子对象并返回
        /// </summary> 
        /// <param name="mobj">某对象</param>
        /// <param name="delCondition">所判断的条件的返回委托(执行判断条件)</param>
        /// <param name="findChildren">填充符合条件的所有对象的list信息</param>   
        /// <param name="includeInactive">是否包含未激活的,true:包含</param>
        /// <returns>是否有符合条件的子对象</returns>
        public static bool GetChildrenByCondition(GameObject mobj,DelCondition delCondition, ref List<Transform> findChildren, bool includeInactive = true)
        {
            bool isHaveTarget = false;
            // If any argument is null, the method returns false and leaves the caller's list as it
            // was, not cleared.
            if(mobj != null && delCondition != null && findChildren != null)
            {
                //清空list数据
                findChildren.Clear();
                Transform[] Allchild = mobj.GetComponentsInChildren<Transform>(includeInactive);
                if(Allchild != null)
                {
                    for(int i = 0; i < Allchild.Length; ++i)
                    {
                        // The predicate runs once per Transform, including the root, and the
                        // result is true as soon as one Transform passes.
                        if (delCondition(Allchild[i]))
                        {
                            isHaveTarget = true;
                            findChildren.Add(Allchild[i]);
                        }
                    }
                }      
            }
            return isHaveTarget;           
        }
        #endregion 获取某对象下，符合条件的子对象并返回


        #region 根据一个名字的数据，获取所有与之匹配的子对象
        /// <summary>
        /// 根据一个名字的数据，获取所有与之匹配的子对象 (不采用反射处理GetChildByName)
        /// </summary>
        /// <param name="mobj">某对象</param>
        /// <param name="names">名字的数据</param>
        /// <param name="includeInactive">是否包含未激活的子对象</param>
        /// <returns>符合条件的子对象</returns>
        public static List<Transform> GetChildrenByNames(GameObject mobj, string[] names, bool includeInactive = true)
        {
            // A null root gives null, while a valid root with no matches gives an empty list, so
            // callers must handle both.
            if (mobj != null)            
            {
                List<Transform> retList = new List<Transform>();
                Transform[] children = mobj.GetComponentsInChildren<Transform>(includeInactive);
                if (children != null)
                {
                    for(int i = 0; i < children.Length; ++i)
                    {
                        string nameStr = children[i].gameObject.name.TrimEnd();
                        // The Linq Contains uses case-sensitive string equality. Each Transform is
                        // tested once, so duplicate entries in names never add a Transform twice.
                        if(names.Contains(nameStr))
                        {
                            retList.Add(children[i]);
                        }
                    }
                }
                return retList;
            }
            return null;
        }
        #endregion 根据一个名字的数据，获取所有与之匹配的子对象

    }//end TreeTool

}//end CyteTia
