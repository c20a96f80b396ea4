/*
 * Declares the mail system. Void requests list, read, delete and collect attachments either by
 * UInt64 mail id or by EnmClientDisplayType. Cached mail is read back as a dictionary, an id list
 * or a single detail. Further members cover a new-mail event, flags and queries keyed by uint mail
 * config id.
 */
using System;
using System.Collections.Generic;
using net;
using CyteTia.Framework;
using UnityEngine;
using DataCenter;
using pelnelix;

namespace CyteTia
{
    public interface IMailSys
    {
        event Action<UInt64> OnNewMailNotify;   //新的邮件到来
        void OnReqMailList();   //获取列表
        void OnReqDelMail(UInt64 ullMailID);    //删除邮件,参数为邮件id
        void OnReqDelAllMail(EnmClientDisplayType eType);  //传入邮件类型删除邮件
        void OnReqGetMailAppendix(UInt64 ullMailID);    //获取附件, 传入单个ID
        void OnReqGetMailAppendixList(EnmClientDisplayType eType);  //传入邮件类型
        void OnReqReadMail(UInt64 ullMailID);       //阅读邮件

        Dictionary<UInt64, CSMailDetail> GetMailList(); //获取邮件详细列表，即缓存着的邮件列表
        List<UInt64> GetMailIDlst();                    //获取邮件id列表
        bool IsHaveAppendix();//只要邮件附件包括物品和钱
        bool IsHaveAppendixAndNeedNotRead();
        CSMailDetail GetMailDetail(UInt64 ullMailID);    //根据id获取邮件详情
        /////////////邀请相关
        void NotifyRecruitInvite(MailFunctionFamily kInfo);

        bool GetNewMailNotify();
        void SetNewMailNotify(bool bNew);

        //邮箱最大数量byte MAIL_MAX_NUMBER
        bool IsMailBoxFull();
        /// <summary>
        /// MailCount is a byte, so it can represent at most 255.
        /// </summary>
        byte MailCount
        {
            get;
        }
        bool HaveAppendixNotify
        {
            get;
            set;
        }
        void ShowOrHideMailRedPoint(bool bShow);
        /// <summary>
        /// These lookups take a uint mail config id, while the request methods take a UInt64 mail
        /// instance id.
        /// </summary>
        EnmMailType GetMailViewTypeByMailID(uint uiMailID);
        string GetWebURLByMailID(uint uiMailID);
        uint GetUIIDByMailID(uint uiMailID);
        bool bMailNeedRead(uint uiMailConfigID, UInt64 ullMailID);//每条邮件是否需要弹出(包括获取物品的和接收邀请的)
        bool bAllMailNeedRead();//点击所有邮件时 检查是否还有没读的邮件,并确定是否改变mainUI邮件角标的状态
    }
}
