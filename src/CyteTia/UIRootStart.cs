/*
 * Keeps the GameObject carrying this component alive across scene loads; Start and
 * OnApplicationPause are empty, so Awake does all of the work.
 */
using UnityEngine;

namespace CyteTia
{
    public class UIRootStart : MonoBehaviour
    {
        #region 外部初始段
        // Use this for initialization
        void Start()
        {

        }

        void Awake()
        {
            // Passing the component keeps its whole GameObject, and Unity applies this only to
            // root objects, so any UI nested under it survives scene changes too.
            DontDestroyOnLoad(this);
        }
        #endregion

        #region 数据初始段
        #endregion

        #region 状态控制
        #region 每帧做的操作
        #endregion
        #endregion

        #region 消息处理
        void OnApplicationPause(bool isPause)
        {

        }
        #endregion

        #region 释放资源段
        #endregion

        #region 外部访问段
        #endregion
    }
}
