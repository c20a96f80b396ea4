using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;


namespace CyteTia
{
    public class TitleName : MonoBehaviour, IPointerClickHandler
    {
        public GameObject m_ImageNew;
        public TitleViewUI m_titleViewUI;
        public int m_TitleID = -1;
        public Text m_Text;

        public ScrollRect m_scrollRect;
        public TitleMaskUI m_titleMask;
        //由于所有title都用了同一个命名，故用了这种方式在awake阶段寻找代替直接拖放，避免每个UI都要拖放找text组件
        void Awake()
        {
            // Every title entry has a child named "TitleName"; without it, Find returns null and
            // this throws.
            m_Text = gameObject.transform.Find("TitleName").GetComponent<Text>();
        }

        //while clicked one title button, control TitleViewUI.cs to describe the exact information of this title.
        public void OnPointerClick(PointerEventData eventData)
        {
            m_titleViewUI.OnSelectTitle(m_TitleID);
        }

        //used for the red mark image: when a new title is got, show a red mark image as a tip of "new title".
        public void SetText(string context,bool isNew)
        {
            m_Text.text = context;
            if (isNew)
            {
                // The marker is reparented under the text so it sits right of the text's preferred
                // width, plus half its own width and a 10-unit gap.
                m_ImageNew.SetActive(true);
                // worldPositionStays is false, so the local transform is reset explicitly below.
                m_ImageNew.transform.SetParent(m_Text.transform, false);
                m_ImageNew.transform.localPosition = new Vector3(m_Text.preferredWidth + m_ImageNew.GetComponent<Image>().preferredWidth * 0.5f+10, 0, 0);
                m_ImageNew.transform.localRotation = Quaternion.identity;
                m_ImageNew.transform.localScale = Vector3.one;
                m_ImageNew.name = "imagenew";
            }
            else
            {
                m_ImageNew.SetActive(false);
            }
        }

        void OnDestroy()
        {
            m_titleViewUI = null;
            m_Text = null;
            m_scrollRect = null;
            m_titleMask = null;
        }
    }
}
