/*
 * Controls a live-broadcast panel through the QGameKitSys service. Awake subscribes to the
 * service's web-view status event and applies the current status at once. Each status update shows
 * or hides a shield image and, for status 1, may destroy the panel through the UI system. Button
 * handlers forward stop, camera and share requests to the service and switch between the minimised
 * and maximised views. CreateCommentObj and GetCommentContent clone label objects and format live
 * comments into text, and OnDestroy unsubscribes and drops references.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// QGK UI 弹出窗口
/// </summary>
public class QGameKitUIPanel : MonoBehaviour
{
    public GameObject mMinObj;
    public GameObject mMaxObj;
    public Image mShieldImg;

    public Text mMinMsg;
    public GameObject mMaxTMsg;
    /// <summary>
    /// Upper bound on the comment labels CreateCommentObj will clone. The list never grows past it.
    /// </summary>
    private readonly int MAX_SHOW_COMMENT_NUM = 10;
    public GameObject mMaxContentsRoot;

    public GameObject mShowCameraObj;
    public GameObject mHideCameraObj;

    public ScrollRect m_scroll;

    /// <summary>
    /// Labels cloned from mMaxTMsg, kept in creation order.
    /// </summary>
    private List<Text> m_lstCommentObjs = new List<Text>();
    /// <summary>
    /// Reused by GetCommentContent, which empties it at the start of each call.
    /// </summary>
    private StringBuilder m_sb = new StringBuilder();

    #region 系统函数

    void Awake()
    {
        // 注册事件监听
        QGameKitSys qGameKitSys = GameKernel.Get<QGameKitSys>(EServiceType.QGameKitSys);
        if(qGameKitSys!=null)
        {
            qGameKitSys.m_LiveWebViewStatusEvent.RegisterHandler(OnLiveWebViewStatusChangedHandler);
            // Applied once at registration, so the shield matches the current status before any
            // event arrives.
            OnLiveWebViewStatusChangedHandler(qGameKitSys.mCurWebViewStatus);

            // Both views start hidden. This and the camera button state are set only when the kit
            // system exists.
            if(this.mMinObj!= null)
            {
                this.mMinObj.SetActive(false);
            }

            if(this.mMaxObj!=null)
            {
                this.mMaxObj.SetActive(false);
            }

            bool isSupportCamera = qGameKitSys.IsSupportCamera();
            // Both camera buttons are greyed when the service reports no camera support.
            UI_Utl.SetButtonGrey(this.mShowCameraObj, !isSupportCamera, null);
            UI_Utl.SetButtonGrey(this.mHideCameraObj, !isSupportCamera, null);
        }
    }

    void OnDestroy()
    {
        QGameKitSys qGameKitSys = GameKernel.Get<QGameKitSys>(EServiceType.QGameKitSys);
        if (qGameKitSys != null)
        {
            // Unregistered so the event stops calling into a destroyed panel, since the handler
            // touches mShieldImg and the UI system.
            qGameKitSys.m_LiveWebViewStatusEvent.UnregisterHandler(this.OnLiveWebViewStatusChangedHandler);
        }

        mMinObj = null;
        mMaxObj = null;
        mMinMsg = null;
        mMaxTMsg = null;
        mMaxContentsRoot = null;

        mShowCameraObj = null;
        mHideCameraObj = null;
        m_scroll = null;

        if (m_lstCommentObjs != null)
        {
            for (int i = 0; i < m_lstCommentObjs.Count; ++i )
            {
                m_lstCommentObjs[i] = null;
            }
            m_lstCommentObjs = null;
        }
    }

    #endregion

    /// <summary>
    /// Clones the template label under mMaxContentsRoot and records it. Returns null when either
    /// object is unassigned, when MAX_SHOW_COMMENT_NUM labels already exist, or when the clone has
    /// no Text component, in which case the clone is destroyed.
    /// </summary>
    Text CreateCommentObj()
    {
        if(this.mMaxTMsg==null || this.mMaxContentsRoot==null)
        {
            return null;
        }
        if (m_lstCommentObjs.Count >= MAX_SHOW_COMMENT_NUM)
        {
            return null;
        }

        GameObject instanceItem = UnityEngine.Object.Instantiate(this.mMaxTMsg) as GameObject;
        if (instanceItem != null)
        {
            Text temInfoLabel = instanceItem.GetComponent<Text>();
            if (temInfoLabel != null)
            {
                instanceItem.SetActive(true);
                // Parented with worldPositionStays false, and the local transform is then reset so
                // the clone sits at the root's origin with unit scale and no rotation.
                instanceItem.transform.SetParent(this.mMaxContentsRoot.transform, false);
                instanceItem.transform.localScale = Vector3.one;
                instanceItem.transform.localRotation = Quaternion.identity;
                instanceItem.transform.localPosition = Vector3.zero;

                m_lstCommentObjs.Add(temInfoLabel);

                return temInfoLabel;
            }
            else
            {
                UnityEngine.Object.Destroy(instanceItem);
            }
        }

        return null;
    }

    void OnCommentReceiveHandler(List<QGameKit.LiveComment> lstComments)
    {
    }

    /// <summary>
    /// Builds one display line: staff types get a title from the game text table, then the nick and
    /// a colon, then the content. System, gift, welcome, VIP and login-visitor types show content
    /// only. Example: an Anchor comment with nick A and content hi gives the anchor title followed
    /// by A:hi, while a System comment with content x gives just x. Types not in the switch get
    /// nick:content with no title, and a null comment gives an empty string.
    /// </summary>
    string GetCommentContent(QGameKit.LiveComment stComment)
    {
        // Clearing first keeps text from the previous call out of the result.
        m_sb.Remove(0, m_sb.Length);

        if (stComment != null)
        {
            bool isSystemMsg = false;

            switch (stComment.type)
            {
                case QGameKit.CommentType.System:
                case QGameKit.CommentType.Gift:
                case QGameKit.CommentType.Welcome:
                case QGameKit.CommentType.Vip:
				case QGameKit.CommentType.LoginVisitor:
                    {
                        isSystemMsg = true;
                    }
                    break;
                case QGameKit.CommentType.Anchor:
                    {
                        m_sb.Append(GameTextManager.ReplaceByGameTextId(801886));
                    }
                    break;
                case QGameKit.CommentType.RoomManager:
                    {
                        m_sb.Append(GameTextManager.ReplaceByGameTextId(801887));
                    }
                    break;
                case QGameKit.CommentType.LiveManager:
                    {
                        m_sb.Append(GameTextManager.ReplaceByGameTextId(801888));
                    }
                    break;
                case QGameKit.CommentType.SuperManager:
                    {
                        m_sb.Append(GameTextManager.ReplaceByGameTextId(801889));
                    }
                    break;
                case QGameKit.CommentType.Edit:
                    {
                        m_sb.Append(GameTextManager.ReplaceByGameTextId(801890));
                    }
                    break;
            }

            // 如果显示头衔的话，则需要进行识别
            if (!isSystemMsg && !string.IsNullOrEmpty(stComment.nick))
            {
                m_sb.Append(stComment.nick);
                m_sb.Append(":");
            }

            if (!string.IsNullOrEmpty(stComment.content))
            {
                m_sb.Append(stComment.content);
            }
        }

        return m_sb.ToString();
    }

    /// <summary>
    /// 房间状态变化回调
    /// </summary>
    void OnLiveStatusChangeHandler(int iNewStatus)
    {

    }

    /// <summary>
    /// 直播界面状态回调
    /// </summary>
    void OnLiveWebViewStatusChangedHandler(int iNewStatus)
    {
        // Statuses 0 and 3 show the shield image and statuses 1 and 2 hide it. Any other value
        // leaves it unchanged.
        switch(iNewStatus)
        {
            case 0:
            case 3:
                {
                    if(this.mShieldImg!=null)
                    {
                        this.mShieldImg.enabled = true;
                    }
                }
                break;
            case 1:
            case 2:
                {
                    if(this.mShieldImg!=null)
                    {
                        this.mShieldImg.enabled = false;
                    }
                }
                break;
        }

        // 自动关闭界面
        if(iNewStatus == 1)
        {
            // Status 1 also closes the panel unless the kit's live status is 3 to 6. Example:
            // web-view status 1 with live status 2 hides the shield and destroys the panel, while
            // with live status 4 the panel stays open.
            QGameKitSys qGameKitSys = GameKernel.Get<QGameKitSys>(EServiceType.QGameKitSys);
            if(qGameKitSys!=null)
            {
                int iCurLiveStatus = qGameKitSys.mCurLiveStatus;
                if(iCurLiveStatus!=3
                    && iCurLiveStatus!=4
                    && iCurLiveStatus!=5
                    && iCurLiveStatus!=6
                    )
                {
                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys != null)
                    {
                        uiSys.DestroyUI(UIID.UIID_QGameKitUIPanel, false);
                    }
                }
            }
        }
    }


    #region 界面按钮响应函数

    /// <summary>
    /// 关闭按钮点击事件
    /// </summary>
    public void OnClickClose()
    {
        // 关闭界面
        QGameKitSys qGameKitSys = GameKernel.Get<QGameKitSys>(EServiceType.QGameKitSys);
        if(qGameKitSys!=null)
        {
            // The broadcast is stopped before the panel is destroyed. Each step is skipped if its
            // service is missing.
            qGameKitSys.StopLiveBroadCast();
        }

        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_QGameKitUIPanel, false);
        }
    }

    /// <summary>
    /// 开启摄像头按钮点击事件
    /// </summary>
    public void OnClickOpenCamera()
    {
        QGameKitSys qGameKitSys = GameKernel.Get<QGameKitSys>(EServiceType.QGameKitSys);
        if (qGameKitSys != null)
        {
            // The buttons swap only when ShowCamera reports success, so a failed open leaves the
            // show button visible.
            if (qGameKitSys.ShowCamera())
            {
                if(this.mShowCameraObj!=null)
                {
                    this.mShowCameraObj.SetActive(false);
                }
                if(this.mHideCameraObj!=null)
                {
                    this.mHideCameraObj.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// 关闭摄像头按钮点击事件
    /// </summary>
    public void OnClickHideCamera()
    {
        // Unlike opening, the buttons swap before HideCamera is called, whatever its outcome.
        if (this.mShowCameraObj != null)
        {
            this.mShowCameraObj.SetActive(true);
        }
        if (this.mHideCameraObj != null)
        {
            this.mHideCameraObj.SetActive(false);
        }

        QGameKitSys qGameKitSys = GameKernel.Get<QGameKitSys>(EServiceType.QGameKitSys);
        if (qGameKitSys != null)
        {
            qGameKitSys.HideCamera();
        }
    }

    /// <summary>
    /// 分享按钮点击事件
    /// </summary>
    public void OnClickShare()
    {
        // 分享当前视频
        QGameKitSys qGameKitSys = GameKernel.Get<QGameKitSys>(EServiceType.QGameKitSys);
        if (qGameKitSys != null)
        {
            qGameKitSys.ShareLiveBroadcast();
        }
    }

    /// <summary>
    /// 最小化
    /// </summary>
    public void OnClickMin()
    {
        // The minimised and maximised views stay mutually exclusive: this handler and OnClickMax
        // each activate one view and deactivate the other.
        if (this.mMinObj != null)
        {
            this.mMinObj.SetActive(true);
        }
        if (this.mMaxObj != null)
        {
            this.mMaxObj.SetActive(false);
        }
    }

    /// <summary>
    /// 最大化
    /// </summary>
    public void OnClickMax()
    {
        if (this.mMinObj != null)
        {
            this.mMinObj.SetActive(false);
        }
        if (this.mMaxObj != null)
        {
            this.mMaxObj.SetActive(true);
        }
    }
    #endregion
}
