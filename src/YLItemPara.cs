/*
 * Holds an integer index on an item's GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class YLItemPara : MonoBehaviour
{
    /// <summary>
    /// 索引，用于在对应的循环列表中查找对应的数据
    /// </summary>
    public int index;
}
