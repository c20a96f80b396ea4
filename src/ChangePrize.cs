/*
 * Drives a prize-exchange panel that cycles a highlight across five prize icons until the server
 * answers, then shows the result for a while and closes itself. Start picks the title, the icon
 * IDs and the first slot of the cycle from eType, and loads the icons asynchronously. Update runs
 * the timers: after m_fTotalShiningTime it sends the exchange request once, and after ShowReuslt
 * stops the cycle it counts down m_fStayTime and destroys the UI. The Book type skips the request
 * and the cycle, shows one icon and closes after the stay time.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using pelnelix;
using CyteTia;
using CyteTia.Framework;
using Debug = CyteTia.Debug;

public class ChangePrize : MonoBehaviour
{
    /// <summary>
    /// 换奖界面类型
    /// </summary>
    public EChangePrizeType eType { get; set; }
    /// <summary>
    /// Passed to SendJiMaoMsg when the request goes out; Start reads eType, so the caller must set
    /// these properties before Start runs.
    /// </summary>
    public int iJiMaoType { get; set; }
    /// <summary>
    /// One-based book color. ShowBook decrements it in place and indexes m_arrBookID with the
    /// result, so 1 selects the first entry and values outside 1..5 only log an error.
    /// </summary>
    public int iBookColor { get; set; }
    //界面标题
    public Text m_textTitle;
    //金苹果界面失败
    public Text m_textFail;
    //图片数组
    public Image[] m_imageIcon;
    //选中状态的图片
    public Image[] m_imageSel;

    //奖品名字ID
    string[] m_arrJiMaoID = { "100001", "100002", "100003", "100004", "100005" };
    /// <summary>
    /// Each ID array is indexed by slot, the same index used for m_imageIcon and m_imageSel.
    /// </summary>
    string[] m_arrCarID = { "100325", "100326", "100327", "100328", "100329" };
    string[] m_arrBookID = { "100330", "100331", "100332", "100333", "100334" };
    
    //时间控制; 画面位置
    float m_fLastMoveTime = 0;
    /// <summary>
    /// Next slot to highlight; it starts at m_iCurStartColor and wraps back to it, not to zero.
    /// </summary>
    int m_iLastSelPos = 0;

    //移动至下一个的时间;总共的闪烁时间;
    float m_fMoveImageDuration = 0.05f;
    /// <summary>
    /// Both timers count down from 2 seconds. m_fStayTime is used only once cycling has stopped, or
    /// right away for the Book type.
    /// </summary>
    float m_fTotalShiningTime = 2.0f;
    float m_fStayTime = 2.0f;

    //时间到就发送消息
    bool m_bTimeToSendMsg = false;
    //闪烁的颜色位置
    int m_iCurStartColor = 0;

    //是否让画面闪烁
    [HideInInspector]
    public bool m_bIsShining = true;

    /// <summary>
    /// Sound event handle from PlayEvent; zero means ShowReuslt has nothing to stop.
    /// </summary>
    uint m_uiPlayingSoundID = 0;
    
    void Start()
    {
        string[] arrID = new string[5];
        switch (eType)
        {
            case EChangePrizeType.JiMao:
                m_textTitle.text = "換雞毛";
                arrID = m_arrJiMaoID;
                SceneActor mainActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                // Quality is one-based, so quality 3 starts the cycle at slot 2; values below 1
                // are clamped to slot 0 further down.
                m_iCurStartColor = (int)mainActor.Attribute.GetByteAttribute((int)EActorProperty.EAP_AwardQuality) - 1;
                m_uiPlayingSoundID = AudioManager.Instance.PlayEvent(57);
                break;
            case EChangePrizeType.Car:
                m_textTitle.text = "換鏢車";
                arrID = m_arrCarID;
                m_iCurStartColor = GameKernel.Get<IActivitySystem>(EServiceType.ActivitySystem).GetCountryConvey().GetNPCQuality() - 1;
                m_uiPlayingSoundID = AudioManager.Instance.PlayEvent(57);
                break;
            case EChangePrizeType.Book:
                m_textTitle.text = "獲得經書";
                // Returns early, so the Book type neither loads the five prize icons nor sets the
                // cycle start; Update handles it in its own branch.
                ShowBook();
                return;
        }

        if (m_iCurStartColor < 0)
            m_iCurStartColor = 0;
        m_iLastSelPos = m_iCurStartColor;

        ISpriteManager sm = GameKernel.Get(EServiceType.SpriteManager) as ISpriteManager;
        if (sm != null)
        {
            for (int i = 0; i < arrID.Length; i++)
            {
                // The slot index travels as the custom parameter, so OnSpriteResourceLoaded fills
                // the right image whatever order the loads finish in.
                sm.LoadSpriteAsync(arrID[i], OnSpriteResourceLoaded, i);
            }
        }

        // NPCHint 界面要屏蔽掉，否则会挡住当前界面的小眼睛
        if (eType == EChangePrizeType.JiMao)
        {
            // Re-enabled in Update once the result has arrived.
            NPCHintUI.DisableHPCHint(true);
        }
    }
	private void OnSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
	{
		// A failed load only logs, and the slot keeps the sprite it already had.
		if( sprite == null )
		{
			Debug.Error("加載" + resourcePath + "資源失敗!! error=" + error);
			return;
		}
		int type = (int)customParam;
		if( (type >=0 ) && (type < m_imageIcon.Length) )
			m_imageIcon[type].sprite = sprite;
	}
    /// <summary>
    /// Turns on only the selection image at iIndex and turns off the rest; an index outside the
    /// array hides all of them.
    /// </summary>
    void ShowEffect(int iIndex)
    {
        for( int i = 0; i < m_imageSel.Length; i++)
        {
            if( iIndex == i)
                m_imageSel[i].gameObject.SetActive(true);
            else
                m_imageSel[i].gameObject.SetActive(false);
        }
    }

    //每一帧检查是否要画面移动，到了发送协议时间就发送
    void Update()
    {
        //如果类型为经书，单纯显示画面，不请求服务器。
        if (eType == EChangePrizeType.Book)
        {
            // The Book view never waits for the server, so it only counts down the stay time and
            // closes.
            m_fStayTime -= Time.deltaTime;
            if (m_fStayTime <= 0)
                GameKernel.Get<IUISys>(EServiceType.UISys).DestroyUI(UIID.UIID_ChangePrizeUI, false);
            return;
        }


        //时间到发送协议
        if (!m_bTimeToSendMsg)
        {
            m_fTotalShiningTime -= Time.deltaTime;
            if (m_fTotalShiningTime <= 0)
            {
                // The flag makes the request go out exactly once, even though the cycle keeps
                // running until ShowReuslt arrives.
                m_bTimeToSendMsg = true;
                switch (eType)
                {
                    case EChangePrizeType.JiMao:
                        GameKernel.Get<IChangePrizeSys>(EServiceType.ChangePrizeSys).SendJiMaoMsg(iJiMaoType);
                        break;
                    case EChangePrizeType.Car:
                        GameKernel.Get<IChangePrizeSys>(EServiceType.ChangePrizeSys).SendCarMsg();
                        break;
                }
            }
        }

        //如果还在闪烁中，每隔指定时间切换闪烁图片
        if (m_bIsShining)
        {
            m_fLastMoveTime += Time.deltaTime;
            if (m_fLastMoveTime > m_fMoveImageDuration)
            {
                m_fLastMoveTime = 0;
                ShowEffect(m_iLastSelPos);
                // Worked example with five slots and start slot 2: the highlight goes 2, 3, 4, 2,
                // 3, 4, one step per 0.05 seconds, so slots below the start are never lit.
                m_iLastSelPos++;
                if (m_iLastSelPos >= m_imageIcon.Length)
                {
                    m_iLastSelPos = m_iCurStartColor;
                }
            }
        }
        else
        {
            // NPCHint 界面要屏蔽掉，否则会挡住当前界面的小眼睛
            if (eType == EChangePrizeType.JiMao)
            {
                // Runs on every frame after the result, not just once.
                NPCHintUI.DisableHPCHint(false);
            }

            //收到返回消息后,显示一段时间图片才消失
            m_fStayTime -= Time.deltaTime;
            if (m_fStayTime <= 0)
                GameKernel.Get<IUISys>(EServiceType.UISys).DestroyUI(UIID.UIID_ChangePrizeUI, false);
        }
    }

    /// <summary>
    /// 收到协议返回值显示服务器结果
    /// </summary>
    /// <param name="iResult">result</param>
    ///	<param name="iColor">misc2</param>
    public void ShowReuslt(int iResult, int iColor)
    {
        // Stopping the cycle hands Update over to the stay countdown, which then destroys the
        // panel.
        m_bIsShining = false;
        if (m_uiPlayingSoundID != 0)
            AudioManager.Instance.StopEvent(m_uiPlayingSoundID, 0);

        //STR_MSG数组成员，0是结果，1是颜色
        if (iResult == 0 && iColor >= 1 && iColor <= 5)
        {
            // The server color is one-based, so color 4 lights slot 3. A nonzero result or a color
            // outside 1..5 takes the failure branch instead.
            iColor--;
            if (iColor >= 0 && iColor < m_imageIcon.Length)
            {
                ShowEffect(iColor);
            }
            else
                Debug.Error("iColor Out of Range!!!!!!");
        }
        else//失败
        {
            // Failure hides every icon and highlight and shows only the failure text.
            for (int i = 0; i < m_imageIcon.Length; i++)
			{
				m_imageIcon[i].gameObject.SetActive(false);
			}
            for (int i = 0; i < m_imageSel.Length; i++)
			{
				m_imageSel[i].gameObject.SetActive(false);
			}
            
			m_textFail.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows only the third slot (index 2) with its highlight, and loads the book sprite into that
    /// slot through the same callback used for the prize icons.
    /// </summary>
    void ShowBook()
    {
        for (int i = 0; i < m_imageIcon.Length; i++)
        {
            if (i == 2)
            {
                m_imageIcon[i].gameObject.SetActive(true);
                m_imageSel[i].gameObject.SetActive(true);
            }
            else
            {
                m_imageIcon[i].gameObject.SetActive(false);
                m_imageSel[i].gameObject.SetActive(false);
            }
         }

        ISpriteManager sm = GameKernel.Get(EServiceType.SpriteManager) as ISpriteManager;
        if (sm != null)
        {
            iBookColor--;
            if (iBookColor >= 0 && iBookColor < m_arrBookID.Length)
            {
                sm.LoadSpriteAsync(m_arrBookID[iBookColor], OnSpriteResourceLoaded, 2);
            }
            else
                Debug.Error("iBookColor out of range!");
        }
    }
}
