using UnityEngine;

/// <summary>
/// 复活UI的数据类
/// </summary>
[System.Serializable]
public class UIReviveData
{
    /// <summary>
    /// This field is skipped when serialized, so its value is never stored with the others.
    /// </summary>
    [System.NonSerialized]
	public byte m_bReviveType; //复活类型 1立即复活 2原地复活 3送回城市
	/// <summary>
	/// Picks which currency m_silver is charged in when reviving at once.
	/// </summary>
	public uint m_moneyType;//立即复活方式，1--金币，2--元宝
	public uint m_silver;//立即复活所花的银币数
    public UnityEngine.UI.Button m_BtnRevive;
    public UnityEngine.UI.Text m_Revive_ButtonText;  //复活按钮上文字
    public UnityEngine.UI.Text m_Revive_MapText;     //复活地图上的文本
    public UnityEngine.UI.Text m_Revive_CostText;     //复活需要花费的文本
    public UnityEngine.UI.Text m_Revive_TimeLeft;		//剩余复活时间文本
	public UnityEngine.GameObject m_bg;		//背景图片
}
