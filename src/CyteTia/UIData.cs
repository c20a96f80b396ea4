/*
 * Data types for the UI layer. YLData's Initialize stores the parent IDataCenter and its
 * UnInitialize clears it. NotifyDlgHanderParam bundles what a notify dialog needs: its text, OK
 * and No callbacks, text values, and optional user bytes with their length. UIData describes how
 * one UI resource is loaded, cached, rendered, closed and layered, with iShowStateValue starting
 * at 1.
 */
using System;
using UnityEngine;
using net;
using com.tencent;

namespace CyteTia
{
    public abstract class YLData
    {
        public IDataCenter m_Parent;

        public virtual void Initialize(IDataCenter datacenter)
        {
            m_Parent = datacenter;
        }

        public virtual void UnInitialize()
        {
            m_Parent = null;
        }
    }

    public class NotifyDlgHanderParam
    {
        public UIID m_enmUIID;

        public int m_iDialogType;

        public string m_strNotifyText;

        public MessageboxCallBack m_kOkCallBack;

        public MessageboxCallBack m_kNoCallBack;

        public uint m_uiUserDataLen;

        public byte[] m_aUserData;

        public int m_iValueNum;

        public TextValueNode[] m_astTextValueNode;
    }

    public class UIData
    {
        public string strResPath;
        public EUIReleaseResourcesType releaseType;
        public EUIRenderType renderType;
        public EUICloseType closeType;
        public EUICacheType cacheType;
        public uint iShowStateValue = 1;
        public UnityEngine.GameObject objPrefab;
        public UnityEngine.Object objCacheResource;
        public bool bIsWindows;
        public UILayer uiLayer;
        public UILayer RegLayer;
    }
}
