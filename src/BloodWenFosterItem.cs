/*
 * Holds the UI references for one attribute row: name, value and progress texts, a slider, an
 * effect and indicator objects. Each time the row is enabled, the effect, go_Up, go_Baoji and
 * tx_Up are hidden.
 */
using CyteTia;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using net;
public class BloodWenFosterItem : MonoBehaviour
{
    public Text tx_foster_name;
    public Text tx_value;
    public Text tx_proc;
    public Slider slider_attr;
    public GameObject m_effect;
    public int attrKey;
    public int attrVal;
    public GameObject go_Up;
    public GameObject go_Baoji;
    public Text tx_Up;
    /// 初始化
    private void OnEnable()
    {
        m_effect.SetActive(false);
        go_Baoji.SetActive(false);
        go_Up.SetActive(false);
        tx_Up.gameObject.SetActive(false);
    }
}
